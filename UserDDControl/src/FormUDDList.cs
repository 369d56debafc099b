/*
 * Shows the field records that udd_dal returns for class_name in a read-only grid, and lets the
 * user add, edit, delete and reorder them and edit a title. The caller sets the owner guid, class
 * name and title through Init or the properties before the form loads. Load fills the grid only
 * when the owner guid is not empty. Field changes go through udd_dal or AbstractField.Save, after
 * which SetSource reloads the whole table and RefreshView sets the label and button states again.
 * New and Edit open FormUDDEdit and wrap the object it returns in an AbstractField. Title edits
 * are tracked in was_changed and written by Save or Close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserDDControl
{
	/// <summary>
	/// Структура доп. атрибутов вызывающего объекта (представления).
	/// </summary>
	public class FormUDDList : Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		
		private System.Windows.Forms.DataGrid grid_Fields;
		private System.Windows.Forms.DataGridTableStyle style_Fields;
		private System.Windows.Forms.DataGridTextBoxColumn col_FieldNumber;
		private System.Windows.Forms.DataGridTextBoxColumn col_FieldName;
		private System.Windows.Forms.DataGridTextBoxColumn col_FieldType;

		private System.Windows.Forms.Button btn_Edit;
		private System.Windows.Forms.Button btn_New;
		private System.Windows.Forms.Button btn_Remove;
		private System.Windows.Forms.Button btn_Preview;
		private System.Windows.Forms.Button btn_Up;
		private System.Windows.Forms.Label lab_Empty;

		/// <summary>
		/// The single data-access object that every load, move, delete and title write in this form
		/// goes through.
		/// </summary>
		private DBLibrary.DAL.UDDDal udd_dal = new DBLibrary.DAL.UDDDal();

		/// <summary>
		/// Only checked in Load, where an empty guid skips loading. The data calls use class_name
		/// instead.
		/// </summary>
		private Guid	owner_guid;
		/// <summary>
		/// Keys every udd_dal call and becomes OwnerClass of each new field.
		/// </summary>
		private string	class_name;
		private int		current_row;
		/// <summary>
		/// Copied into txt_Title on Load. The title that gets saved is read from the text box, not
		/// from this field.
		/// </summary>
		private string  udd_title;
		/// <summary>
		/// Set by any title edit after Load. It is cleared only by a successful Save.
		/// </summary>
		private bool	was_changed = false;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip tt_UDD;
		private System.Windows.Forms.Button btn_Down;
		private System.Windows.Forms.Button btn_Save;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_Title;
		private System.Windows.Forms.Button btn_Escape;
		private System.Windows.Forms.Button btn_Close;

		public FormUDDList()
		{
			// Set before InitializeComponent so that every resource lookup in it reads strings for
			// the chosen UI culture.
			System.Threading.Thread.CurrentThread.CurrentUICulture = CommonLibrary.LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// <summary>
		/// Load reads these values once, so call this before the form is shown. The title can only
		/// be supplied here.
		/// </summary>
		public void Init(Guid OwnerGuid, string ClassName, string UddTitle)
		{
			owner_guid = OwnerGuid;
			class_name = ClassName;
			udd_title  = UddTitle;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormUDDList));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lab_Empty = new System.Windows.Forms.Label();
			this.btn_Down = new System.Windows.Forms.Button();
			this.btn_Up = new System.Windows.Forms.Button();
			this.grid_Fields = new System.Windows.Forms.DataGrid();
			this.style_Fields = new System.Windows.Forms.DataGridTableStyle();
			this.col_FieldNumber = new System.Windows.Forms.DataGridTextBoxColumn();
			this.col_FieldName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.col_FieldType = new System.Windows.Forms.DataGridTextBoxColumn();
			this.btn_Edit = new System.Windows.Forms.Button();
			this.btn_New = new System.Windows.Forms.Button();
			this.btn_Remove = new System.Windows.Forms.Button();
			this.btn_Preview = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.tt_UDD = new System.Windows.Forms.ToolTip(this.components);
			this.btn_Save = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_Title = new System.Windows.Forms.TextBox();
			this.btn_Escape = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_Fields)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.lab_Empty);
			this.groupBox1.Controls.Add(this.btn_Down);
			this.groupBox1.Controls.Add(this.btn_Up);
			this.groupBox1.Controls.Add(this.grid_Fields);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.tt_UDD.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// lab_Empty
			// 
			this.lab_Empty.AccessibleDescription = resources.GetString("lab_Empty.AccessibleDescription");
			this.lab_Empty.AccessibleName = resources.GetString("lab_Empty.AccessibleName");
			this.lab_Empty.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lab_Empty.Anchor")));
			this.lab_Empty.AutoSize = ((bool)(resources.GetObject("lab_Empty.AutoSize")));
			this.lab_Empty.BackColor = System.Drawing.Color.White;
			this.lab_Empty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lab_Empty.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lab_Empty.Dock")));
			this.lab_Empty.Enabled = ((bool)(resources.GetObject("lab_Empty.Enabled")));
			this.lab_Empty.Font = ((System.Drawing.Font)(resources.GetObject("lab_Empty.Font")));
			this.lab_Empty.Image = ((System.Drawing.Image)(resources.GetObject("lab_Empty.Image")));
			this.lab_Empty.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Empty.ImageAlign")));
			this.lab_Empty.ImageIndex = ((int)(resources.GetObject("lab_Empty.ImageIndex")));
			this.lab_Empty.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lab_Empty.ImeMode")));
			this.lab_Empty.Location = ((System.Drawing.Point)(resources.GetObject("lab_Empty.Location")));
			this.lab_Empty.Name = "lab_Empty";
			this.lab_Empty.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lab_Empty.RightToLeft")));
			this.lab_Empty.Size = ((System.Drawing.Size)(resources.GetObject("lab_Empty.Size")));
			this.lab_Empty.TabIndex = ((int)(resources.GetObject("lab_Empty.TabIndex")));
			this.lab_Empty.Text = resources.GetString("lab_Empty.Text");
			this.lab_Empty.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Empty.TextAlign")));
			this.tt_UDD.SetToolTip(this.lab_Empty, resources.GetString("lab_Empty.ToolTip"));
			this.lab_Empty.Visible = ((bool)(resources.GetObject("lab_Empty.Visible")));
			// 
			// btn_Down
			// 
			this.btn_Down.AccessibleDescription = resources.GetString("btn_Down.AccessibleDescription");
			this.btn_Down.AccessibleName = resources.GetString("btn_Down.AccessibleName");
			this.btn_Down.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Down.Anchor")));
			this.btn_Down.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Down.BackgroundImage")));
			this.btn_Down.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Down.Dock")));
			this.btn_Down.Enabled = ((bool)(resources.GetObject("btn_Down.Enabled")));
			this.btn_Down.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Down.FlatStyle")));
			this.btn_Down.Font = ((System.Drawing.Font)(resources.GetObject("btn_Down.Font")));
			this.btn_Down.Image = ((System.Drawing.Image)(resources.GetObject("btn_Down.Image")));
			this.btn_Down.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Down.ImageAlign")));
			this.btn_Down.ImageIndex = ((int)(resources.GetObject("btn_Down.ImageIndex")));
			this.btn_Down.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Down.ImeMode")));
			this.btn_Down.Location = ((System.Drawing.Point)(resources.GetObject("btn_Down.Location")));
			this.btn_Down.Name = "btn_Down";
			this.btn_Down.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Down.RightToLeft")));
			this.btn_Down.Size = ((System.Drawing.Size)(resources.GetObject("btn_Down.Size")));
			this.btn_Down.TabIndex = ((int)(resources.GetObject("btn_Down.TabIndex")));
			this.btn_Down.Text = resources.GetString("btn_Down.Text");
			this.btn_Down.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Down.TextAlign")));
			this.tt_UDD.SetToolTip(this.btn_Down, resources.GetString("btn_Down.ToolTip"));
			this.btn_Down.Visible = ((bool)(resources.GetObject("btn_Down.Visible")));
			this.btn_Down.Click += new System.EventHandler(this.btn_Down_Click);
			// 
			// btn_Up
			// 
			this.btn_Up.AccessibleDescription = resources.GetString("btn_Up.AccessibleDescription");
			this.btn_Up.AccessibleName = resources.GetString("btn_Up.AccessibleName");
			this.btn_Up.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Up.Anchor")));
			this.btn_Up.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Up.BackgroundImage")));
			this.btn_Up.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Up.Dock")));
			this.btn_Up.Enabled = ((bool)(resources.GetObject("btn_Up.Enabled")));
			this.btn_Up.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Up.FlatStyle")));
			this.btn_Up.Font = ((System.Drawing.Font)(resources.GetObject("btn_Up.Font")));
			this.btn_Up.Image = ((System.Drawing.Image)(resources.GetObject("btn_Up.Image")));
			this.btn_Up.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Up.ImageAlign")));
			this.btn_Up.ImageIndex = ((int)(resources.GetObject("btn_Up.ImageIndex")));
			this.btn_Up.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Up.ImeMode")));
			this.btn_Up.Location = ((System.Drawing.Point)(resources.GetObject("btn_Up.Location")));
			this.btn_Up.Name = "btn_Up";
			this.btn_Up.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Up.RightToLeft")));
			this.btn_Up.Size = ((System.Drawing.Size)(resources.GetObject("btn_Up.Size")));
			this.btn_Up.TabIndex = ((int)(resources.GetObject("btn_Up.TabIndex")));
			this.btn_Up.Text = resources.GetString("btn_Up.Text");
			this.btn_Up.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Up.TextAlign")));
			this.tt_UDD.SetToolTip(this.btn_Up, resources.GetString("btn_Up.ToolTip"));
			this.btn_Up.Visible = ((bool)(resources.GetObject("btn_Up.Visible")));
			this.btn_Up.Click += new System.EventHandler(this.btn_Up_Click);
			// 
			// grid_Fields
			// 
			this.grid_Fields.AccessibleDescription = resources.GetString("grid_Fields.AccessibleDescription");
			this.grid_Fields.AccessibleName = resources.GetString("grid_Fields.AccessibleName");
			this.grid_Fields.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grid_Fields.Anchor")));
			this.grid_Fields.BackgroundColor = System.Drawing.Color.DarkGray;
			this.grid_Fields.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grid_Fields.BackgroundImage")));
			this.grid_Fields.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grid_Fields.CaptionFont")));
			this.grid_Fields.CaptionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.grid_Fields.CaptionText = resources.GetString("grid_Fields.CaptionText");
			this.grid_Fields.CaptionVisible = false;
			this.grid_Fields.DataMember = "";
			this.grid_Fields.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grid_Fields.Dock")));
			this.grid_Fields.Enabled = ((bool)(resources.GetObject("grid_Fields.Enabled")));
			this.grid_Fields.Font = ((System.Drawing.Font)(resources.GetObject("grid_Fields.Font")));
			this.grid_Fields.GridLineColor = System.Drawing.Color.DarkGray;
			this.grid_Fields.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.grid_Fields.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grid_Fields.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grid_Fields.ImeMode")));
			this.grid_Fields.Location = ((System.Drawing.Point)(resources.GetObject("grid_Fields.Location")));
			this.grid_Fields.Name = "grid_Fields";
			this.grid_Fields.ReadOnly = true;
			this.grid_Fields.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grid_Fields.RightToLeft")));
			this.grid_Fields.RowHeaderWidth = 15;
			this.grid_Fields.SelectionBackColor = System.Drawing.Color.SteelBlue;
			this.grid_Fields.Size = ((System.Drawing.Size)(resources.GetObject("grid_Fields.Size")));
			this.grid_Fields.TabIndex = ((int)(resources.GetObject("grid_Fields.TabIndex")));
			this.grid_Fields.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									 this.style_Fields});
			this.tt_UDD.SetToolTip(this.grid_Fields, resources.GetString("grid_Fields.ToolTip"));
			this.grid_Fields.Visible = ((bool)(resources.GetObject("grid_Fields.Visible")));
			this.grid_Fields.CurrentCellChanged += new System.EventHandler(this.grid_Fields_CurrentCellChanged);
			this.grid_Fields.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_Fields_MouseDown);
			this.grid_Fields.Click += new System.EventHandler(this.grid_Fields_Click);
			this.grid_Fields.DoubleClick += new System.EventHandler(this.grid_Fields_DoubleClick);
			// 
			// style_Fields
			// 
			this.style_Fields.AllowSorting = false;
			this.style_Fields.DataGrid = this.grid_Fields;
			this.style_Fields.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																											this.col_FieldNumber,
																											this.col_FieldName,
																											this.col_FieldType});
			this.style_Fields.GridLineColor = System.Drawing.Color.Silver;
			this.style_Fields.HeaderFont = ((System.Drawing.Font)(resources.GetObject("style_Fields.HeaderFont")));
			this.style_Fields.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.style_Fields.MappingName = "Metadata";
			this.style_Fields.PreferredColumnWidth = ((int)(resources.GetObject("style_Fields.PreferredColumnWidth")));
			this.style_Fields.PreferredRowHeight = ((int)(resources.GetObject("style_Fields.PreferredRowHeight")));
			this.style_Fields.ReadOnly = true;
			this.style_Fields.RowHeaderWidth = ((int)(resources.GetObject("style_Fields.RowHeaderWidth")));
			this.style_Fields.SelectionBackColor = System.Drawing.Color.SteelBlue;
			// 
			// col_FieldNumber
			// 
			this.col_FieldNumber.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("col_FieldNumber.Alignment")));
			this.col_FieldNumber.Format = "";
			this.col_FieldNumber.FormatInfo = null;
			this.col_FieldNumber.HeaderText = resources.GetString("col_FieldNumber.HeaderText");
			this.col_FieldNumber.MappingName = resources.GetString("col_FieldNumber.MappingName");
			this.col_FieldNumber.NullText = resources.GetString("col_FieldNumber.NullText");
			this.col_FieldNumber.ReadOnly = true;
			this.col_FieldNumber.Width = ((int)(resources.GetObject("col_FieldNumber.Width")));
			// 
			// col_FieldName
			// 
			this.col_FieldName.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("col_FieldName.Alignment")));
			this.col_FieldName.Format = "";
			this.col_FieldName.FormatInfo = null;
			this.col_FieldName.HeaderText = resources.GetString("col_FieldName.HeaderText");
			this.col_FieldName.MappingName = resources.GetString("col_FieldName.MappingName");
			this.col_FieldName.NullText = resources.GetString("col_FieldName.NullText");
			this.col_FieldName.Width = ((int)(resources.GetObject("col_FieldName.Width")));
			// 
			// col_FieldType
			// 
			this.col_FieldType.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("col_FieldType.Alignment")));
			this.col_FieldType.Format = "";
			this.col_FieldType.FormatInfo = null;
			this.col_FieldType.HeaderText = resources.GetString("col_FieldType.HeaderText");
			this.col_FieldType.MappingName = resources.GetString("col_FieldType.MappingName");
			this.col_FieldType.NullText = resources.GetString("col_FieldType.NullText");
			this.col_FieldType.Width = ((int)(resources.GetObject("col_FieldType.Width")));
			// 
			// btn_Edit
			// 
			this.btn_Edit.AccessibleDescription = resources.GetString("btn_Edit.AccessibleDescription");
			this.btn_Edit.AccessibleName = resources.GetString("btn_Edit.AccessibleName");
			this.btn_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Edit.Anchor")));
			this.btn_Edit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Edit.BackgroundImage")));
			this.btn_Edit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Edit.Dock")));
			this.btn_Edit.Enabled = ((bool)(resources.GetObject("btn_Edit.Enabled")));
			this.btn_Edit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Edit.FlatStyle")));
			this.btn_Edit.Font = ((System.Drawing.Font)(resources.GetObject("btn_Edit.Font")));
			this.btn_Edit.Image = ((System.Drawing.Image)(resources.GetObject("btn_Edit.Image")));
			this.btn_Edit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Edit.ImageAlign")));
			this.btn_Edit.ImageIndex = ((int)(resources.GetObject("btn_Edit.ImageIndex")));
			this.btn_Edit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Edit.ImeMode")));
			this.btn_Edit.Location = ((System.Drawing.Point)(resources.GetObject("btn_Edit.Location")));
			this.btn_Edit.Name = "btn_Edit";
			this.btn_Edit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Edit.RightToLeft")));
			this.btn_Edit.Size = ((System.Drawing.Size)(resources.GetObject("btn_Edit.Size")));
			this.btn_Edit.TabIndex = ((int)(resources.GetObject("btn_Edit.TabIndex")));
			this.btn_Edit.Text = resources.GetString("btn_Edit.Text");
			this.btn_Edit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Edit.TextAlign")));
			this.tt_UDD.SetToolTip(this.btn_Edit, resources.GetString("btn_Edit.ToolTip"));
			this.btn_Edit.Visible = ((bool)(resources.GetObject("btn_Edit.Visible")));
			this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
			// 
			// btn_New
			// 
			this.btn_New.AccessibleDescription = resources.GetString("btn_New.AccessibleDescription");
			this.btn_New.AccessibleName = resources.GetString("btn_New.AccessibleName");
			this.btn_New.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_New.Anchor")));
			this.btn_New.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_New.BackgroundImage")));
			this.btn_New.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_New.Dock")));
			this.btn_New.Enabled = ((bool)(resources.GetObject("btn_New.Enabled")));
			this.btn_New.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_New.FlatStyle")));
			this.btn_New.Font = ((System.Drawing.Font)(resources.GetObject("btn_New.Font")));
			this.btn_New.Image = ((System.Drawing.Image)(resources.GetObject("btn_New.Image")));
			this.btn_New.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_New.ImageAlign")));
			this.btn_New.ImageIndex = ((int)(resources.GetObject("btn_New.ImageIndex")));
			this.btn_New.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_New.ImeMode")));
			this.btn_New.Location = ((System.Drawing.Point)(resources.GetObject("btn_New.Location")));
			this.btn_New.Name = "btn_New";
			this.btn_New.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_New.RightToLeft")));
			this.btn_New.Size = ((System.Drawing.Size)(resources.GetObject("btn_New.Size")));
			this.btn_New.TabIndex = ((int)(resources.GetObject("btn_New.TabIndex")));
			this.btn_New.Text = resources.GetString("btn_New.Text");
			this.btn_New.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_New.TextAlign")));
			this.tt_UDD.SetToolTip(this.btn_New, resources.GetString("btn_New.ToolTip"));
			this.btn_New.Visible = ((bool)(resources.GetObject("btn_New.Visible")));
			this.btn_New.Click += new System.EventHandler(this.btn_New_Click);
			// 
			// btn_Remove
			// 
			this.btn_Remove.AccessibleDescription = resources.GetString("btn_Remove.AccessibleDescription");
			this.btn_Remove.AccessibleName = resources.GetString("btn_Remove.AccessibleName");
			this.btn_Remove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Remove.Anchor")));
			this.btn_Remove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Remove.BackgroundImage")));
			this.btn_Remove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Remove.Dock")));
			this.btn_Remove.Enabled = ((bool)(resources.GetObject("btn_Remove.Enabled")));
			this.btn_Remove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Remove.FlatStyle")));
			this.btn_Remove.Font = ((System.Drawing.Font)(resources.GetObject("btn_Remove.Font")));
			this.btn_Remove.Image = ((System.Drawing.Image)(resources.GetObject("btn_Remove.Image")));
			this.btn_Remove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Remove.ImageAlign")));
			this.btn_Remove.ImageIndex = ((int)(resources.GetObject("btn_Remove.ImageIndex")));
			this.btn_Remove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Remove.ImeMode")));
			this.btn_Remove.Location = ((System.Drawing.Point)(resources.GetObject("btn_Remove.Location")));
			this.btn_Remove.Name = "btn_Remove";
			this.btn_Remove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Remove.RightToLeft")));
			this.btn_Remove.Size = ((System.Drawing.Size)(resources.GetObject("btn_Remove.Size")));
			this.btn_Remove.TabIndex = ((int)(resources.GetObject("btn_Remove.TabIndex")));
			this.btn_Remove.Text = resources.GetString("btn_Remove.Text");
			this.btn_Remove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Remove.TextAlign")));
			this.tt_UDD.SetToolTip(this.btn_Remove, resources.GetString("btn_Remove.ToolTip"));
			this.btn_Remove.Visible = ((bool)(resources.GetObject("btn_Remove.Visible")));
			this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
			// 
			// btn_Preview
			// 
			this.btn_Preview.AccessibleDescription = resources.GetString("btn_Preview.AccessibleDescription");
			this.btn_Preview.AccessibleName = resources.GetString("btn_Preview.AccessibleName");
			this.btn_Preview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Preview.Anchor")));
			this.btn_Preview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Preview.BackgroundImage")));
			this.btn_Preview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Preview.Dock")));
			this.btn_Preview.Enabled = ((bool)(resources.GetObject("btn_Preview.Enabled")));
			this.btn_Preview.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Preview.FlatStyle")));
			this.btn_Preview.Font = ((System.Drawing.Font)(resources.GetObject("btn_Preview.Font")));
			this.btn_Preview.Image = ((System.Drawing.Image)(resources.GetObject("btn_Preview.Image")));
			this.btn_Preview.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Preview.ImageAlign")));
			this.btn_Preview.ImageIndex = ((int)(resources.GetObject("btn_Preview.ImageIndex")));
			this.btn_Preview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Preview.ImeMode")));
			this.btn_Preview.Location = ((System.Drawing.Point)(resources.GetObject("btn_Preview.Location")));
			this.btn_Preview.Name = "btn_Preview";
			this.btn_Preview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Preview.RightToLeft")));
			this.btn_Preview.Size = ((System.Drawing.Size)(resources.GetObject("btn_Preview.Size")));
			this.btn_Preview.TabIndex = ((int)(resources.GetObject("btn_Preview.TabIndex")));
			this.btn_Preview.Text = resources.GetString("btn_Preview.Text");
			this.btn_Preview.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Preview.TextAlign")));
			this.tt_UDD.SetToolTip(this.btn_Preview, resources.GetString("btn_Preview.ToolTip"));
			this.btn_Preview.Visible = ((bool)(resources.GetObject("btn_Preview.Visible")));
			this.btn_Preview.Click += new System.EventHandler(this.btn_Preview_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.AccessibleDescription = resources.GetString("btn_Close.AccessibleDescription");
			this.btn_Close.AccessibleName = resources.GetString("btn_Close.AccessibleName");
			this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Close.Anchor")));
			this.btn_Close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Close.BackgroundImage")));
			this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_Close.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Close.Dock")));
			this.btn_Close.Enabled = ((bool)(resources.GetObject("btn_Close.Enabled")));
			this.btn_Close.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Close.FlatStyle")));
			this.btn_Close.Font = ((System.Drawing.Font)(resources.GetObject("btn_Close.Font")));
			this.btn_Close.Image = ((System.Drawing.Image)(resources.GetObject("btn_Close.Image")));
			this.btn_Close.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Close.ImageAlign")));
			this.btn_Close.ImageIndex = ((int)(resources.GetObject("btn_Close.ImageIndex")));
			this.btn_Close.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Close.ImeMode")));
			this.btn_Close.Location = ((System.Drawing.Point)(resources.GetObject("btn_Close.Location")));
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Close.RightToLeft")));
			this.btn_Close.Size = ((System.Drawing.Size)(resources.GetObject("btn_Close.Size")));
			this.btn_Close.TabIndex = ((int)(resources.GetObject("btn_Close.TabIndex")));
			this.btn_Close.Text = resources.GetString("btn_Close.Text");
			this.btn_Close.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Close.TextAlign")));
			this.tt_UDD.SetToolTip(this.btn_Close, resources.GetString("btn_Close.ToolTip"));
			this.btn_Close.Visible = ((bool)(resources.GetObject("btn_Close.Visible")));
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// btn_Save
			// 
			this.btn_Save.AccessibleDescription = resources.GetString("btn_Save.AccessibleDescription");
			this.btn_Save.AccessibleName = resources.GetString("btn_Save.AccessibleName");
			this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Save.Anchor")));
			this.btn_Save.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Save.BackgroundImage")));
			this.btn_Save.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Save.Dock")));
			this.btn_Save.Enabled = ((bool)(resources.GetObject("btn_Save.Enabled")));
			this.btn_Save.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Save.FlatStyle")));
			this.btn_Save.Font = ((System.Drawing.Font)(resources.GetObject("btn_Save.Font")));
			this.btn_Save.Image = ((System.Drawing.Image)(resources.GetObject("btn_Save.Image")));
			this.btn_Save.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Save.ImageAlign")));
			this.btn_Save.ImageIndex = ((int)(resources.GetObject("btn_Save.ImageIndex")));
			this.btn_Save.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Save.ImeMode")));
			this.btn_Save.Location = ((System.Drawing.Point)(resources.GetObject("btn_Save.Location")));
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Save.RightToLeft")));
			this.btn_Save.Size = ((System.Drawing.Size)(resources.GetObject("btn_Save.Size")));
			this.btn_Save.TabIndex = ((int)(resources.GetObject("btn_Save.TabIndex")));
			this.btn_Save.Text = resources.GetString("btn_Save.Text");
			this.btn_Save.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Save.TextAlign")));
			this.tt_UDD.SetToolTip(this.btn_Save, resources.GetString("btn_Save.ToolTip"));
			this.btn_Save.Visible = ((bool)(resources.GetObject("btn_Save.Visible")));
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.tt_UDD.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// txt_Title
			// 
			this.txt_Title.AccessibleDescription = resources.GetString("txt_Title.AccessibleDescription");
			this.txt_Title.AccessibleName = resources.GetString("txt_Title.AccessibleName");
			this.txt_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txt_Title.Anchor")));
			this.txt_Title.AutoSize = ((bool)(resources.GetObject("txt_Title.AutoSize")));
			this.txt_Title.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_Title.BackgroundImage")));
			this.txt_Title.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txt_Title.Dock")));
			this.txt_Title.Enabled = ((bool)(resources.GetObject("txt_Title.Enabled")));
			this.txt_Title.Font = ((System.Drawing.Font)(resources.GetObject("txt_Title.Font")));
			this.txt_Title.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txt_Title.ImeMode")));
			this.txt_Title.Location = ((System.Drawing.Point)(resources.GetObject("txt_Title.Location")));
			this.txt_Title.MaxLength = ((int)(resources.GetObject("txt_Title.MaxLength")));
			this.txt_Title.Multiline = ((bool)(resources.GetObject("txt_Title.Multiline")));
			this.txt_Title.Name = "txt_Title";
			this.txt_Title.PasswordChar = ((char)(resources.GetObject("txt_Title.PasswordChar")));
			this.txt_Title.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txt_Title.RightToLeft")));
			this.txt_Title.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txt_Title.ScrollBars")));
			this.txt_Title.Size = ((System.Drawing.Size)(resources.GetObject("txt_Title.Size")));
			this.txt_Title.TabIndex = ((int)(resources.GetObject("txt_Title.TabIndex")));
			this.txt_Title.Text = resources.GetString("txt_Title.Text");
			this.txt_Title.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txt_Title.TextAlign")));
			this.tt_UDD.SetToolTip(this.txt_Title, resources.GetString("txt_Title.ToolTip"));
			this.txt_Title.Visible = ((bool)(resources.GetObject("txt_Title.Visible")));
			this.txt_Title.WordWrap = ((bool)(resources.GetObject("txt_Title.WordWrap")));
			// 
			// btn_Escape
			// 
			this.btn_Escape.AccessibleDescription = resources.GetString("btn_Escape.AccessibleDescription");
			this.btn_Escape.AccessibleName = resources.GetString("btn_Escape.AccessibleName");
			this.btn_Escape.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Escape.Anchor")));
			this.btn_Escape.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Escape.BackgroundImage")));
			this.btn_Escape.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Escape.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Escape.Dock")));
			this.btn_Escape.Enabled = ((bool)(resources.GetObject("btn_Escape.Enabled")));
			this.btn_Escape.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Escape.FlatStyle")));
			this.btn_Escape.Font = ((System.Drawing.Font)(resources.GetObject("btn_Escape.Font")));
			this.btn_Escape.Image = ((System.Drawing.Image)(resources.GetObject("btn_Escape.Image")));
			this.btn_Escape.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Escape.ImageAlign")));
			this.btn_Escape.ImageIndex = ((int)(resources.GetObject("btn_Escape.ImageIndex")));
			this.btn_Escape.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Escape.ImeMode")));
			this.btn_Escape.Location = ((System.Drawing.Point)(resources.GetObject("btn_Escape.Location")));
			this.btn_Escape.Name = "btn_Escape";
			this.btn_Escape.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Escape.RightToLeft")));
			this.btn_Escape.Size = ((System.Drawing.Size)(resources.GetObject("btn_Escape.Size")));
			this.btn_Escape.TabIndex = ((int)(resources.GetObject("btn_Escape.TabIndex")));
			this.btn_Escape.Text = resources.GetString("btn_Escape.Text");
			this.btn_Escape.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Escape.TextAlign")));
			this.tt_UDD.SetToolTip(this.btn_Escape, resources.GetString("btn_Escape.ToolTip"));
			this.btn_Escape.Visible = ((bool)(resources.GetObject("btn_Escape.Visible")));
			this.btn_Escape.Click += new System.EventHandler(this.btn_Escape_Click);
			// 
			// FormUDDList
			// 
			this.AcceptButton = this.btn_Close;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btn_Escape;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btn_Escape);
			this.Controls.Add(this.txt_Title);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_Preview);
			this.Controls.Add(this.btn_Remove);
			this.Controls.Add(this.btn_New);
			this.Controls.Add(this.btn_Edit);
			this.Controls.Add(this.groupBox1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormUDDList";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.tt_UDD.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.FormUDDList_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUDDList_KeyDown);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_Fields)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FormUDDList_Load(object sender, System.EventArgs e)
		{
			// Init or OwnerGuid must supply a non-empty guid. Otherwise the grid is never bound
			// and the title is not loaded.
			if (owner_guid == Guid.Empty)
				return;

			SetSource();
			this.txt_Title.Text = udd_title;

			// CurrentRowIndex is -1 for an empty table. For a non-empty one this repeats what
			// RefreshView already set.
			if (grid_Fields.CurrentRowIndex >= 0)
			{
				lab_Empty.Visible = false;
				btn_Edit.Enabled = true;
			}

			// Subscribed only after the stored title is put in the box, so loading it does not
			// count as an edit and Close does not rewrite an unchanged title.
			txt_Title.TextChanged +=new EventHandler(txt_Title_TextChanged);
		}

		/// <summary>
		/// Every reload fetches a fresh table for class_name and rebinds it, then updates the empty
		/// label and the buttons.
		/// </summary>
		private void SetSource()
		{
			grid_Fields.DataSource = udd_dal.GetMetaByClass(this.class_name);
			RefreshView();
		}

		/// <summary>
		/// Example: 0 rows shows lab_Empty and disables Edit and Remove. 1 or more rows hides it
		/// and enables both.
		/// </summary>
		private void RefreshView()
		{
			// Expects DataSource to be the DataTable set by SetSource.
			int cnt = ((System.Data.DataTable)grid_Fields.DataSource).Rows.Count;
			
			if (cnt == 0)
			{
				lab_Empty.Visible = true;
				btn_Edit.Enabled = false;
				btn_Remove.Enabled = false;
			}
			else
			{			
				lab_Empty.Visible = false;
				btn_Edit.Enabled = true;
				btn_Remove.Enabled = true;
			}
			RefreshUpDownButtons();
		}

		/// <summary>
		/// Example with 3 rows: row 1 enables both buttons, and row 2 enables Up and disables Down.
		/// </summary>
		private void RefreshUpDownButtons()
		{
			// Row 0 disables Up, and the last row disables Down. With a single row, both are
			// disabled.
			int cur		= grid_Fields.CurrentRowIndex;
			int cnt		= ((System.Data.DataTable)grid_Fields.DataSource).Rows.Count;
			
			if (cur == 0)
			{
				if (cnt > 1)
				{
					btn_Up.Enabled = false;
					btn_Down.Enabled = true;
				}
				else
				{
					btn_Up.Enabled = false;
					btn_Down.Enabled = false;
				}
			}
			else if (cur < (cnt - 1))
			{
				btn_Up.Enabled = true;
				btn_Down.Enabled = true;
			}
			else if (cur == (cnt - 1))
			{
				btn_Up.Enabled = true;
				btn_Down.Enabled = false;
			}			
		
		}

		/// <summary>
		/// Used for both new and edited fields. Save reports failure as false rather than by
		/// throwing here.
		/// </summary>
		private void SaveField(AbstractField f)
		{
			bool ok = f.Save();
			if (!ok)
				CommonLibrary.ShowMessage.Error(CommonLibrary.LocalManager.GetString("UDDNotSaved"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			
			// The grid is reloaded even when the save fails, so it shows what the data layer
			// holds.
			SetSource();
		}

		/// <summary>
		/// Example: with row 2 selected, next_row is 1, the field moves up, and row 1 is selected
		/// after the reload.
		/// </summary>
		private void btn_Up_Click(object sender, System.EventArgs e)
		{
			if (grid_Fields.CurrentRowIndex > 0)
			{						
				// Taken before MoveField, because MoveField reloads the grid and the current row
				// index can no longer be trusted afterwards. The selection then follows the moved
				// field to its new position.
				int next_row	= grid_Fields.CurrentRowIndex - 1;
				MoveField('u');
				grid_Fields.CurrentRowIndex = next_row;
				grid_Fields.Select(grid_Fields.CurrentRowIndex);
			}
		}

		private void btn_Down_Click(object sender, System.EventArgs e)
		{			
			int cnt  = ((System.Data.DataTable)grid_Fields.DataSource).Rows.Count;

			// Guards the last row, which has nothing below it to swap with.
			if (grid_Fields.CurrentRowIndex < (cnt - 1))
			{		
				// Taken before MoveField for the same reason as in btn_Up_Click.
				int next_row = grid_Fields.CurrentRowIndex + 1;
				MoveField('d');
				grid_Fields.CurrentRowIndex	= next_row;
				grid_Fields.Select(grid_Fields.CurrentRowIndex);
			}
		}

		/// <summary>
		/// The direction is passed through unchanged: btn_Up_Click sends 'u' and btn_Down_Click
		/// sends 'd'.
		/// </summary>
		private void MoveField(char direction)
		{
			if (grid_Fields.CurrentRowIndex < 0)
				return;
			
			try
			{
				System.Data.DataRow dr = ((System.Data.DataTable)grid_Fields.DataSource).Rows[grid_Fields.CurrentRowIndex];
				// The data layer finds the field by field_number, not by its position in the grid.
				int num = (int)dr["field_number"];
				udd_dal.MoveField(this.class_name, num, direction);
				SetSource();
			}
			catch( Exception )
			{
				// Any failure is reported with the same generic message, and the grid is not
				// reloaded.
				CommonLibrary.ShowMessage.Error(CommonLibrary.LocalManager.GetString("UnknownError"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Passing null makes FormUDDEdit start with no settings object. If OK is pressed but
		/// GetObject returns null, nothing is saved.
		/// </summary>
		private void btn_New_Click(object sender, System.EventArgs e)
		{
			FormUDDEdit frm = new FormUDDEdit(null);
			if (frm.ShowDialog() == DialogResult.OK)
			{
				object ret = frm.GetObject();
				if (ret != null)
				{
					AbstractField f = new AbstractField();
					f.FieldName		= frm.FieldName;
					// A new guid is made here. Edit keeps the stored one, so the two paths can be
					// told apart by the data layer.
					f.FieldGuid		= System.Guid.NewGuid();
					f.OwnerClass	= class_name;
					// The stored type name comes from the runtime type of the object the editor
					// returns, mapped through TypeNamesTable.
					f.TypeName		= GetTypeForUser(ret);
					// The new field goes after the last row. With 3 rows it gets number 4.
					f.Number		= ((System.Data.DataTable)grid_Fields.DataSource).Rows.Count + 1;
					f.TypeObject	= ret;

					SaveField(f);
				}
			}
			// Undisposed, a dialog owning message boxes is finalized after its fonts and throws at exit.
			frm.Dispose();
		}

		private void btn_Edit_Click(object sender, System.EventArgs e)
		{
			Edit();		
		}

		private void grid_Fields_DoubleClick(object sender, System.EventArgs e)
		{
			Edit();
		}

		/// <summary>
		/// o must not be null, and both callers check this. The runtime type's short name, without
		/// namespace, is looked up in TypeNamesTable.
		/// </summary>
		private string GetTypeForUser(object o)
		{		
			string type = o.GetType().Name;		
			return TypeNamesTable.GetName(type);
		}

		/// <summary>
		/// Keeps Up and Down matched to the selection whenever the user moves between rows or
		/// cells.
		/// </summary>
		private void grid_Fields_CurrentCellChanged(object sender, System.EventArgs e)
		{
			current_row = grid_Fields.CurrentRowIndex;
			RefreshUpDownButtons();
		}

		/// <summary>
		/// Records the row only. Button states are updated by the cell-change handler.
		/// </summary>
		private void grid_Fields_Click(object sender, System.EventArgs e)
		{
			current_row = grid_Fields.CurrentRowIndex;
		}

		/// <summary>
		/// Rebuilds an AbstractField from the selected row, lets the user change it, and saves it
		/// back. FieldGuid, Number and OwnerClass keep their stored values.
		/// </summary>
		private void Edit()
		{
			if (grid_Fields.CurrentRowIndex < 0)
				return;

			AbstractField f = new AbstractField();

			System.Data.DataRow dr = ((System.Data.DataTable)grid_Fields.DataSource).Rows[grid_Fields.CurrentRowIndex];
			
			// field_guid is stored as text and parsed here. A malformed value throws, because
			// nothing in Edit catches it.
			f.FieldGuid		= new Guid( (string)dr["field_guid"] );
			f.FieldName		= (string)dr["field_name"];
			f.Number		= (int)dr["field_number"];
			f.OwnerClass	= (string)dr["owner_class_name"];			
			f.TypeName		= (string)dr["field_type"];
			// When parameters_info is DBNull, UnpackFromBytes gets an empty array, never null.
			byte[] udd_info = new byte[]{};
			
			if (dr["parameters_info"] != System.DBNull.Value)
				udd_info = (byte[])dr["parameters_info"];

			f.UnpackFromBytes(udd_info);

			// The editor starts from the unpacked settings object. For a new field, null is passed
			// instead.
			FormUDDEdit frm = new FormUDDEdit(f.TypeObject);
			frm.FieldName = f.FieldName;

			if (frm.ShowDialog() == DialogResult.OK)
			{
				object ret = frm.GetObject();
				if (ret != null)
				{
					// The type name is worked out again from the returned object, so a different
					// kind of settings object changes the stored type.
					f.TypeName		= GetTypeForUser(ret);
					f.TypeObject	= ret;
					f.FieldName		= frm.FieldName;
					SaveField(f);
				}

			}
			frm.Dispose();
		}

		/// <summary>
		/// Deletes by field_number after a Yes on the prompt. Numbers of the remaining fields are
		/// whatever the data layer leaves.
		/// </summary>
		private void btn_Remove_Click(object sender, System.EventArgs e)
		{
			if (grid_Fields.CurrentRowIndex < 0)
				return;

			try
			{
				System.Data.DataRow dr = ((System.Data.DataTable)grid_Fields.DataSource).Rows[grid_Fields.CurrentRowIndex];
				// A DBNull name is shown in the prompt as empty quotes.
				string tmp	= (dr["field_name"] == System.DBNull.Value) ? "" : (string)dr["field_name"];
				string mes	= CommonLibrary.LocalManager.GetString("DeleteUDDField") + "\"" + tmp + "\" ?";

				if (CommonLibrary.ShowMessage.Warning(mes, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1)== DialogResult.No)
					return;

				int num = (int)dr["field_number"];
				// Any exception here or in the casts above is reported as the generic error, and
				// the grid is not reloaded.
				udd_dal.DeleteRecordFromListTable(this.class_name, num);
				SetSource();
			}
			catch( Exception )
			{
				CommonLibrary.ShowMessage.Error(CommonLibrary.LocalManager.GetString("UnknownError"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			}
		}

		private void grid_Fields_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			// The title is written only if it was edited since the form loaded or since the last
			// successful Save. The button's DialogResult still closes the form as OK.
			if (was_changed)
				udd_dal.SetUDDTitleByClass(this.class_name, this.txt_Title.Text);
			this.DialogResult = DialogResult.OK;
		}
		
		/// <summary>
		/// Writes the title at once, whether or not was_changed is set.
		/// </summary>
		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			//Сохранить форму
			int i = udd_dal.SetUDDTitleByClass(this.class_name, this.txt_Title.Text);
			
			// Only a return value of 1 counts as success. Any other value is reported as an error.
			if (i == 1)
			{
				// Cleared so that Close does not write the same title again.
				was_changed = false;
				// Keeps the dialog open after saving.
				this.DialogResult = DialogResult.None;
				CommonLibrary.ShowMessage.SimpleInfo(CommonLibrary.LocalManager.GetString("UDDListSaved"));
			}
			else
			{
				CommonLibrary.ShowMessage.SimpleError(CommonLibrary.LocalManager.GetString("UnknownError"));
				this.DialogResult = DialogResult.None;
			}
				
		}
		
		/// <summary>
		/// Closes without writing the title, even if it was edited.
		/// </summary>
		private void btn_Escape_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void btn_Preview_Click(object sender, System.EventArgs e)
		{
		}

		private void FormUDDList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape closes as Cancel, the same as btn_Escape, so title edits are not written.
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
		
		/// <summary>
		/// Идентификатор владельца (представления).
		/// </summary>
		public Guid OwnerGuid
		{
			// An alternative to Init for the guid that Load checks.
			set { owner_guid = value; }
			get { return owner_guid; }
		}
		
		/// <summary>
		/// Класс вызывающего представления.
		/// </summary>
		public string ClassName
		{
			// An alternative to Init for the class name that keys all data calls.
			set { class_name = value; }
			get { return this.class_name; }
		}

		private void txt_Title_TextChanged(object sender, System.EventArgs e)
		{
			// Set on any change, even if the text is typed back to what it was.
			was_changed = true;
		}
	}
}
