/*
 * Shows the rows of one database table with a Latin-name and a common-name column, lets the user
 * add, edit and remove rows, and copies the chosen pair into two text boxes owned by the caller.
 * LoadData must run after construction and before the form is shown, because it supplies the table
 * name, the field names and the target boxes that every handler reads. Add, Edit and Remove each
 * go through SpeciesListDAL, and on success RefreshTable rebinds the grid and enables buttons by
 * row count. GetRow turns the grid's current position into a DataRow for Edit, Remove and Select.
 * Clicking a column header sorts by switching the grid's source to a DataView.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Data;

using DBLibrary;


using CommonLibrary;

namespace FormsLibrary
{
	/// <summary>
	/// Summary description for FormSpeciesList.
	/// </summary>
	public class FormSpeciesList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btn_Remove;
		private System.Windows.Forms.Button btn_Add;
		private System.Windows.Forms.Button btn_Edit;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.DataGrid grid;
		private System.Windows.Forms.Button btn_Down;
		private System.Windows.Forms.Button btn_Up;

		/// <summary>
		/// Set only by LoadData and null before it; every DAL call and every row lookup by field
		/// name depends on these three values.
		/// </summary>
		private string table_name;
		private string latin_field;
		private string common_field;

		#region My Definitions
		// Данные
		SpeciesListDAL dal = new SpeciesListDAL();
		// Текущие значения на момент закрытия диалога
		private TextBox latin_box;
		/// <summary>
		/// Not created by this form: btn_Select_Click writes into them, and the caller reads them
		/// after the dialog closes.
		/// </summary>
		private TextBox common_box;
		#endregion My Definitions
		private System.Windows.Forms.Label lab_Empty;
		private System.Windows.Forms.DataGridTableStyle style_List;
		private System.Windows.Forms.Label lab_Title;
		private System.Windows.Forms.DataGridTextBoxColumn col_Latin;
		private System.Windows.Forms.DataGridTextBoxColumn col_Common;
		private System.Windows.Forms.Button btn_Select;
		#region My Methods
		/// <summary>
		/// Initialize (call from calling Form)
		/// </summary>
		/// <param name="LatinBox">Textbox to latin name</param>
		/// <param name="CommonBox">Textbox to common name</param>
		/// <param name="TableName">Table name in DB</param>
		/// <param name="LatinNameField">Field for latin names in DB</param>
		/// <param name="CommonNameField">Field for common names in DB</param>
		public void LoadData(TextBox LatinBox, TextBox CommonBox, string TableName, string LatinNameField, string CommonNameField)
		{
			table_name = TableName;
			latin_field = LatinNameField;
			common_field = CommonNameField;
			latin_box = LatinBox;
			common_box = CommonBox;
			// Mono связывает колонки с полями при смене источника: имена нужны до него.
			col_Latin.MappingName = latin_field;
			col_Common.MappingName = common_field;

			// Without this call the grid stays unbound and Edit, Remove and Select keep their
			// designer state.
			RefreshTable();
		}

		/// <summary>
		/// Add Data
		/// </summary>
		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			FormSpeciesItem form = new FormSpeciesItem();
			string  latin = "", common = "";

			// On any result but OK nothing is saved and the list is left as it was.
			if (form.ShowDialog() == DialogResult.OK)
			{
				latin = form.LatinValue;
				common = form.CommonValue;

				// The last argument is null here, whereas EditItem passes the Latin name the row
				// had before editing; the list is refreshed only when SaveItem returns true.
				if (dal.SaveItem(table_name, latin_field, common_field, latin, common, null))
					RefreshTable();
			}
		}


		#endregion My Methods
		private System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Rebinds the grid to a fresh list and enables Edit, Remove and Select only when at least
		/// one row exists, showing lab_Empty otherwise.
		/// </summary>
		private void RefreshTable()
		{
			// The source becomes a DataTable again here, so any sort made in grid_MouseUp is no
			// longer on the grid's source and the next header click takes the DataTable branch
			// there.
			grid.DataSource = dal.GetList(table_name, latin_field, common_field);
			// Mapping names follow the field names passed to LoadData, so the same form can show
			// any table with two name columns.
			col_Latin.MappingName = latin_field;
			col_Common.MappingName = common_field;

			// The cast holds only because the source was just set from GetList; after a header
			// sort the source is a DataView, so this line must stay right after the assignment.
			int count = ((DataTable)grid.DataSource).Rows.Count;
			// Пустая таблица с колонками падает в Mono при входе в нее (DataGrid.Edit).
			grid.Enabled = count != 0;
			if (count == 0)
			{
				lab_Empty.Visible = true;
				btn_Edit.Enabled = false;
				btn_Remove.Enabled = false;
				btn_Select.Enabled = false;
			}
			else
			{
				lab_Empty.Visible = false;
				btn_Edit.Enabled = true;
				btn_Remove.Enabled = true;
				btn_Select.Enabled = true;
			}
		}

		/// <summary>
		/// The UI culture is set before InitializeComponent so the ResourceManager loads the
		/// localized texts and layout for this form.
		/// </summary>
		public FormSpeciesList()
		{
			Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// 
		/// Clean up any resources being used.
		/// 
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
		#region Windows Form Designer generated code
		/// 
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// 
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSpeciesList));
			this.grid = new System.Windows.Forms.DataGrid();
			this.style_List = new System.Windows.Forms.DataGridTableStyle();
			this.col_Latin = new System.Windows.Forms.DataGridTextBoxColumn();
			this.col_Common = new System.Windows.Forms.DataGridTextBoxColumn();
			this.btn_Remove = new System.Windows.Forms.Button();
			this.btn_Down = new System.Windows.Forms.Button();
			this.btn_Add = new System.Windows.Forms.Button();
			this.btn_Up = new System.Windows.Forms.Button();
			this.btn_Edit = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.lab_Empty = new System.Windows.Forms.Label();
			this.lab_Title = new System.Windows.Forms.Label();
			this.btn_Select = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AccessibleDescription = resources.GetString("grid.AccessibleDescription");
			this.grid.AccessibleName = resources.GetString("grid.AccessibleName");
			this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grid.Anchor")));
			this.grid.BackgroundColor = System.Drawing.Color.DarkGray;
			this.grid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grid.BackgroundImage")));
			this.grid.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grid.CaptionFont")));
			this.grid.CaptionText = resources.GetString("grid.CaptionText");
			this.grid.CaptionVisible = false;
			this.grid.DataMember = "";
			this.grid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grid.Dock")));
			this.grid.Enabled = ((bool)(resources.GetObject("grid.Enabled")));
			this.grid.Font = ((System.Drawing.Font)(resources.GetObject("grid.Font")));
			this.grid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grid.ImeMode")));
			this.grid.Location = ((System.Drawing.Point)(resources.GetObject("grid.Location")));
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grid.RightToLeft")));
			this.grid.RowHeaderWidth = 15;
			this.grid.Size = ((System.Drawing.Size)(resources.GetObject("grid.Size")));
			this.grid.TabIndex = ((int)(resources.GetObject("grid.TabIndex")));
			this.grid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																							 this.style_List});
			this.grid.Visible = ((bool)(resources.GetObject("grid.Visible")));
			this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
			this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
			this.grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_MouseUp);
			// 
			// style_List
			// 
			this.style_List.ColumnHeadersVisible = false;
			this.style_List.DataGrid = this.grid;
			this.style_List.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																										 this.col_Latin,
																										 this.col_Common});
			this.style_List.HeaderFont = ((System.Drawing.Font)(resources.GetObject("style_List.HeaderFont")));
			this.style_List.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.style_List.MappingName = "species_table";
			this.style_List.PreferredColumnWidth = ((int)(resources.GetObject("style_List.PreferredColumnWidth")));
			this.style_List.PreferredRowHeight = ((int)(resources.GetObject("style_List.PreferredRowHeight")));
			this.style_List.ReadOnly = true;
			this.style_List.RowHeaderWidth = ((int)(resources.GetObject("style_List.RowHeaderWidth")));
			// 
			// col_Latin
			// 
			this.col_Latin.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("col_Latin.Alignment")));
			this.col_Latin.Format = "";
			this.col_Latin.FormatInfo = null;
			this.col_Latin.HeaderText = resources.GetString("col_Latin.HeaderText");
			this.col_Latin.MappingName = resources.GetString("col_Latin.MappingName");
			this.col_Latin.NullText = resources.GetString("col_Latin.NullText");
			this.col_Latin.ReadOnly = true;
			this.col_Latin.Width = ((int)(resources.GetObject("col_Latin.Width")));
			// 
			// col_Common
			// 
			this.col_Common.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("col_Common.Alignment")));
			this.col_Common.Format = "";
			this.col_Common.FormatInfo = null;
			this.col_Common.HeaderText = resources.GetString("col_Common.HeaderText");
			this.col_Common.MappingName = resources.GetString("col_Common.MappingName");
			this.col_Common.NullText = resources.GetString("col_Common.NullText");
			this.col_Common.Width = ((int)(resources.GetObject("col_Common.Width")));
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
			this.btn_Remove.Visible = ((bool)(resources.GetObject("btn_Remove.Visible")));
			this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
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
			this.btn_Down.Visible = ((bool)(resources.GetObject("btn_Down.Visible")));
			// 
			// btn_Add
			// 
			this.btn_Add.AccessibleDescription = resources.GetString("btn_Add.AccessibleDescription");
			this.btn_Add.AccessibleName = resources.GetString("btn_Add.AccessibleName");
			this.btn_Add.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Add.Anchor")));
			this.btn_Add.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Add.BackgroundImage")));
			this.btn_Add.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Add.Dock")));
			this.btn_Add.Enabled = ((bool)(resources.GetObject("btn_Add.Enabled")));
			this.btn_Add.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Add.FlatStyle")));
			this.btn_Add.Font = ((System.Drawing.Font)(resources.GetObject("btn_Add.Font")));
			this.btn_Add.Image = ((System.Drawing.Image)(resources.GetObject("btn_Add.Image")));
			this.btn_Add.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Add.ImageAlign")));
			this.btn_Add.ImageIndex = ((int)(resources.GetObject("btn_Add.ImageIndex")));
			this.btn_Add.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Add.ImeMode")));
			this.btn_Add.Location = ((System.Drawing.Point)(resources.GetObject("btn_Add.Location")));
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Add.RightToLeft")));
			this.btn_Add.Size = ((System.Drawing.Size)(resources.GetObject("btn_Add.Size")));
			this.btn_Add.TabIndex = ((int)(resources.GetObject("btn_Add.TabIndex")));
			this.btn_Add.Text = resources.GetString("btn_Add.Text");
			this.btn_Add.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Add.TextAlign")));
			this.btn_Add.Visible = ((bool)(resources.GetObject("btn_Add.Visible")));
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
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
			this.btn_Up.Visible = ((bool)(resources.GetObject("btn_Up.Visible")));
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
			this.btn_Edit.Visible = ((bool)(resources.GetObject("btn_Edit.Visible")));
			this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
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
			this.btn_Close.Visible = ((bool)(resources.GetObject("btn_Close.Visible")));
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
			this.lab_Empty.Visible = ((bool)(resources.GetObject("lab_Empty.Visible")));
			// 
			// lab_Title
			// 
			this.lab_Title.AccessibleDescription = resources.GetString("lab_Title.AccessibleDescription");
			this.lab_Title.AccessibleName = resources.GetString("lab_Title.AccessibleName");
			this.lab_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lab_Title.Anchor")));
			this.lab_Title.AutoSize = ((bool)(resources.GetObject("lab_Title.AutoSize")));
			this.lab_Title.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lab_Title.Dock")));
			this.lab_Title.Enabled = ((bool)(resources.GetObject("lab_Title.Enabled")));
			this.lab_Title.Font = ((System.Drawing.Font)(resources.GetObject("lab_Title.Font")));
			this.lab_Title.Image = ((System.Drawing.Image)(resources.GetObject("lab_Title.Image")));
			this.lab_Title.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Title.ImageAlign")));
			this.lab_Title.ImageIndex = ((int)(resources.GetObject("lab_Title.ImageIndex")));
			this.lab_Title.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lab_Title.ImeMode")));
			this.lab_Title.Location = ((System.Drawing.Point)(resources.GetObject("lab_Title.Location")));
			this.lab_Title.Name = "lab_Title";
			this.lab_Title.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lab_Title.RightToLeft")));
			this.lab_Title.Size = ((System.Drawing.Size)(resources.GetObject("lab_Title.Size")));
			this.lab_Title.TabIndex = ((int)(resources.GetObject("lab_Title.TabIndex")));
			this.lab_Title.Text = resources.GetString("lab_Title.Text");
			this.lab_Title.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Title.TextAlign")));
			this.lab_Title.Visible = ((bool)(resources.GetObject("lab_Title.Visible")));
			// 
			// btn_Select
			// 
			this.btn_Select.AccessibleDescription = resources.GetString("btn_Select.AccessibleDescription");
			this.btn_Select.AccessibleName = resources.GetString("btn_Select.AccessibleName");
			this.btn_Select.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Select.Anchor")));
			this.btn_Select.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Select.BackgroundImage")));
			this.btn_Select.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_Select.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Select.Dock")));
			this.btn_Select.Enabled = ((bool)(resources.GetObject("btn_Select.Enabled")));
			this.btn_Select.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Select.FlatStyle")));
			this.btn_Select.Font = ((System.Drawing.Font)(resources.GetObject("btn_Select.Font")));
			this.btn_Select.Image = ((System.Drawing.Image)(resources.GetObject("btn_Select.Image")));
			this.btn_Select.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Select.ImageAlign")));
			this.btn_Select.ImageIndex = ((int)(resources.GetObject("btn_Select.ImageIndex")));
			this.btn_Select.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Select.ImeMode")));
			this.btn_Select.Location = ((System.Drawing.Point)(resources.GetObject("btn_Select.Location")));
			this.btn_Select.Name = "btn_Select";
			this.btn_Select.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Select.RightToLeft")));
			this.btn_Select.Size = ((System.Drawing.Size)(resources.GetObject("btn_Select.Size")));
			this.btn_Select.TabIndex = ((int)(resources.GetObject("btn_Select.TabIndex")));
			this.btn_Select.Text = resources.GetString("btn_Select.Text");
			this.btn_Select.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Select.TextAlign")));
			this.btn_Select.Visible = ((bool)(resources.GetObject("btn_Select.Visible")));
			this.btn_Select.Click += new System.EventHandler(this.btn_Select_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.lab_Empty);
			this.groupBox1.Controls.Add(this.grid);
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
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// FormSpeciesList
			// 
			this.AcceptButton = this.btn_Select;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btn_Close;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btn_Select);
			this.Controls.Add(this.lab_Title);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_Remove);
			this.Controls.Add(this.btn_Down);
			this.Controls.Add(this.btn_Add);
			this.Controls.Add(this.btn_Up);
			this.Controls.Add(this.btn_Edit);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormSpeciesList";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region My Methods
		private void btn_Remove_Click(object sender, System.EventArgs e)
		{
			DataRow row = GetRow();
			if (row == null) return;
			// Both casts need string values in the row, so a null field would make them throw
			// before any question is shown.
			string latin = (string)row[latin_field];
			string common = (string)row[common_field];
			// For example, "Parus major" and "Great tit" give "Parus major Great tit" in the
			// messages.
			string val = latin + " " + common;

			// Button2 is the default, so pressing Enter answers No.
			DialogResult result = ShowMessage.Question(
				string.Format(LocalManager.GetString("DeleteItem"), val),
				MessageBoxButtons.YesNo,
				MessageBoxDefaultButton.Button2);

			if (result == DialogResult.No)
				return;

			// The row is found by its Latin name only.
			if (dal.DeleteItem(table_name, latin_field, common_field, latin))
			{
				ShowMessage.SimpleInfo(string.Format(LocalManager.GetString("ItemDeleted"), val));
				RefreshTable();
			}
			else
				ShowMessage.SimpleError(LocalManager.GetString("UnknownError"));
		}
		#endregion

		private void btn_Edit_Click(object sender, System.EventArgs e)
		{
			EditItem();
		}

		/// <summary>
		/// Shared by the Edit button and a double click on the grid. The Latin name read here,
		/// before editing, is passed to SaveItem next to the edited values, so SaveItem gets both
		/// the old and the new Latin name.
		/// </summary>
		private void EditItem()
		{
			// Get current row
			DataRow row = GetRow();
			if (row == null) return;
			string latin = (string)row[latin_field];
			string common = (string)row[common_field];
			// Edit current row

			FormSpeciesItem form = new FormSpeciesItem();
			form.LatinValue = latin;
			form.CommonValue = common;
			if (form.ShowDialog() == DialogResult.OK)
			{
				// save
				if (dal.SaveItem(table_name, latin_field, common_field, form.LatinValue, form.CommonValue, latin))
					RefreshTable();
			}
		}

		/// <summary>
		/// Returns null when the grid has no source, no current item or no current row.
		/// </summary>
		private DataRow GetRow()
		{
			// The key matches the grid's own source and member, so this CurrencyManager follows
			// the row the grid has selected.
			CurrencyManager cm = (CurrencyManager)BindingContext[grid.DataSource, grid.DataMember];
			if ((grid.DataSource == null) || (cm.Current == null) || (grid.CurrentRowIndex == -1))
			{
				return null;
			}

			// Both a DataTable and its DataView expose rows as DataRowView, so this cast holds
			// before and after sorting, and after a sort the position refers to the sorted order
			// the user sees.
			DataRowView view = (DataRowView)cm.Current;
			DataRow row = view.Row;
			return row;
		}

		private void grid_DoubleClick(object sender, System.EventArgs e)
		{
			EditItem();
		}

		private void btn_Select_Click(object sender, System.EventArgs e)
		{
			DataRow row = GetRow();
			if (row == null)
			{
				// Error - no value selected
				ShowMessage.SimpleWarning(LocalManager.GetString("ValueNotSelected"));
				// btn_Select has DialogResult OK, so without resetting to None the dialog would
				// close even though nothing was chosen.
				DialogResult = DialogResult.None;
				return;
			}

			// After these writes the form closes with OK through btn_Select's DialogResult; it is
			// also the AcceptButton, so Enter goes through this same check.
			latin_box.Text = (string)row[latin_field];
			common_box.Text = (string)row[common_field];
		}

		private void grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		private void grid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The click is tested in grid coordinates, so only releases on a column header change
			// the sort.
			DataGrid.HitTestInfo hitInfo = grid.HitTest(e.X, e.Y);

			// The first header click swaps the DataTable for its DefaultView, so later clicks take
			// the DataView branch; hitInfo.Column is the index of the clicked column.
			if (hitInfo.Type == DataGrid.HitTestType.ColumnHeader)
				if (grid.DataSource is DataTable)
				{
					((DataTable)grid.DataSource).DefaultView.Sort = 
						((DataTable)grid.DataSource).Columns[hitInfo.Column].ColumnName;
					grid.DataSource = ((DataTable)grid.DataSource).DefaultView;
				}
				else ((DataView)grid.DataSource).Sort =
						 ((DataView)grid.DataSource).Table.Columns[hitInfo.Column].ColumnName;
		}
	}
}
