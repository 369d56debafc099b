/*
 * Shows an owner's user-defined fields for one class, edits their list and saves their values. The
 * class name and owner guid come from Init, the properties or the two-argument LoadData, or else
 * from the parent as IOwnerForm. LoadData builds a UDDView over panel_Inner, loads it and sets the
 * title label. The edit button opens FormUDDList and reloads on OK. Save and the save button hand
 * off to the view, so LoadData must run before either.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Threading;

using DBLibrary;
using DBLibrary.DAL;
using CommonLibrary;

namespace UserDDControl
{
	/// <summary>
	/// Элемент управления пользователя для отображения и редактирования его
	/// программной части.
	/// </summary>
	public class UDDControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel_Outer;
		private System.Windows.Forms.Button btn_Edit;

		#region Переменные
		/// <summary>
		/// Null means the class is not yet known. LoadData then takes it from the parent, and the
		/// edit button does nothing.
		/// </summary>
		private string class_name;
		/// <summary>
		/// Null until the first LoadData, then set from the view on each load and passed to
		/// FormUDDList when editing.
		/// </summary>
		private string udd_title;
		/// <summary>
		/// Guid.Empty is treated as unset and is replaced by the parent's OwnerGuid in LoadData.
		/// </summary>
		private Guid owner_guid;
		#endregion

		/// <summary>
		/// Null until LoadData. Each load replaces it, so Save always works on the latest loaded
		/// fields.
		/// </summary>
		private UDDView view;
		/// <summary>
		/// The view gets this panel to place the field controls in.
		/// </summary>
		private System.Windows.Forms.Panel panel_Inner;
		private System.Windows.Forms.Button btn_Save;
		private System.Windows.Forms.ToolTip tt_Control;
		private System.Windows.Forms.Label lab_Title;
		private System.ComponentModel.IContainer components;

		public UDDControl()
		{
			// The UI culture is set before InitializeComponent so the localized resources read
			// there match LocalManager's culture.
			Thread.CurrentThread.CurrentUICulture=LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UDDControl));
			this.panel_Outer = new System.Windows.Forms.Panel();
			this.panel_Inner = new System.Windows.Forms.Panel();
			this.btn_Edit = new System.Windows.Forms.Button();
			this.btn_Save = new System.Windows.Forms.Button();
			this.tt_Control = new System.Windows.Forms.ToolTip(this.components);
			this.lab_Title = new System.Windows.Forms.Label();
			this.panel_Outer.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_Outer
			// 
			this.panel_Outer.AccessibleDescription = resources.GetString("panel_Outer.AccessibleDescription");
			this.panel_Outer.AccessibleName = resources.GetString("panel_Outer.AccessibleName");
			this.panel_Outer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_Outer.Anchor")));
			this.panel_Outer.AutoScroll = ((bool)(resources.GetObject("panel_Outer.AutoScroll")));
			this.panel_Outer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_Outer.AutoScrollMargin")));
			this.panel_Outer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_Outer.AutoScrollMinSize")));
			this.panel_Outer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Outer.BackgroundImage")));
			this.panel_Outer.Controls.Add(this.panel_Inner);
			this.panel_Outer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_Outer.Dock")));
			this.panel_Outer.Enabled = ((bool)(resources.GetObject("panel_Outer.Enabled")));
			this.panel_Outer.Font = ((System.Drawing.Font)(resources.GetObject("panel_Outer.Font")));
			this.panel_Outer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_Outer.ImeMode")));
			this.panel_Outer.Location = ((System.Drawing.Point)(resources.GetObject("panel_Outer.Location")));
			this.panel_Outer.Name = "panel_Outer";
			this.panel_Outer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_Outer.RightToLeft")));
			this.panel_Outer.Size = ((System.Drawing.Size)(resources.GetObject("panel_Outer.Size")));
			this.panel_Outer.TabIndex = ((int)(resources.GetObject("panel_Outer.TabIndex")));
			this.panel_Outer.Text = resources.GetString("panel_Outer.Text");
			this.tt_Control.SetToolTip(this.panel_Outer, resources.GetString("panel_Outer.ToolTip"));
			this.panel_Outer.Visible = ((bool)(resources.GetObject("panel_Outer.Visible")));
			// 
			// panel_Inner
			// 
			this.panel_Inner.AccessibleDescription = resources.GetString("panel_Inner.AccessibleDescription");
			this.panel_Inner.AccessibleName = resources.GetString("panel_Inner.AccessibleName");
			this.panel_Inner.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_Inner.Anchor")));
			this.panel_Inner.AutoScroll = ((bool)(resources.GetObject("panel_Inner.AutoScroll")));
			this.panel_Inner.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_Inner.AutoScrollMargin")));
			this.panel_Inner.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_Inner.AutoScrollMinSize")));
			this.panel_Inner.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_Inner.BackgroundImage")));
			this.panel_Inner.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Inner.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_Inner.Dock")));
			this.panel_Inner.Enabled = ((bool)(resources.GetObject("panel_Inner.Enabled")));
			this.panel_Inner.Font = ((System.Drawing.Font)(resources.GetObject("panel_Inner.Font")));
			this.panel_Inner.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_Inner.ImeMode")));
			this.panel_Inner.Location = ((System.Drawing.Point)(resources.GetObject("panel_Inner.Location")));
			this.panel_Inner.Name = "panel_Inner";
			this.panel_Inner.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_Inner.RightToLeft")));
			this.panel_Inner.Size = ((System.Drawing.Size)(resources.GetObject("panel_Inner.Size")));
			this.panel_Inner.TabIndex = ((int)(resources.GetObject("panel_Inner.TabIndex")));
			this.panel_Inner.Text = resources.GetString("panel_Inner.Text");
			this.tt_Control.SetToolTip(this.panel_Inner, resources.GetString("panel_Inner.ToolTip"));
			this.panel_Inner.Visible = ((bool)(resources.GetObject("panel_Inner.Visible")));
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
			this.tt_Control.SetToolTip(this.btn_Edit, resources.GetString("btn_Edit.ToolTip"));
			this.btn_Edit.Visible = ((bool)(resources.GetObject("btn_Edit.Visible")));
			this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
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
			this.tt_Control.SetToolTip(this.btn_Save, resources.GetString("btn_Save.ToolTip"));
			this.btn_Save.Visible = ((bool)(resources.GetObject("btn_Save.Visible")));
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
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
			this.lab_Title.ForeColor = System.Drawing.Color.Navy;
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
			this.tt_Control.SetToolTip(this.lab_Title, resources.GetString("lab_Title.ToolTip"));
			this.lab_Title.Visible = ((bool)(resources.GetObject("lab_Title.Visible")));
			// 
			// UDDControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lab_Title);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.btn_Edit);
			this.Controls.Add(this.panel_Outer);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "UDDControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tt_Control.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.UDDControl_Load);
			this.panel_Outer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Аксессоры
		/// <summary>
		/// Setting this only stores the value. Nothing is reloaded until LoadData is called.
		/// </summary>
		public Guid OwnerGuid
		{
			get
			{
				return owner_guid;
			}
			set
			{
				owner_guid=value;
			}
		}

		public string ClassName
		{
			get
			{
				return class_name;
			}
			set
			{
				class_name=value;
			}
		}
		#endregion

		/// <summary>
		/// Инициализирует данные о том, UDD какого класса будет отображаться и какой
		/// владелец у этого UDD.
		/// Метод необходимо вызывать в случае, если класс владельца и guid владельца неизвестны,
		/// т.е. LoadData/2 вызывать нельзя.
		/// </summary>
		/// <param name="Class_Name">
		/// Имя класса.
		/// </param>
		/// <param name="Owner_Guid">
		/// Guid владельца.
		/// </param>
		public void Init(string Class_Name, Guid Owner_Guid)
		{
			// Only stores the values. Nothing is read from the database until LoadData runs.
			class_name=Class_Name;
			owner_guid=Owner_Guid;
		}

		/// <summary>
		/// Событие жмакания кнопки "Редактировать"
		/// </summary>
		private void btn_Edit_Click(object sender, System.EventArgs e)
		{
			// Before the class name is known there is nothing to edit, so the button does nothing;
			// after an OK in the dialog the field list may have changed and is reloaded.
			if (class_name==null)
				return;

			FormUDDList form=new FormUDDList();
			// udd_title is still null if LoadData has not run, as when the class name was set only
			// through Init.
			form.Init(owner_guid,class_name,udd_title);
			DialogResult res=form.ShowDialog();
			// Undisposed, a dialog owning message boxes is finalized after its fonts and throws at exit.
			form.Dispose();
			if (res==DialogResult.OK)
				LoadData();
		}

		/// <summary>
		/// Событие загрузки элемента управления UDD
		/// </summary>
		private void UDDControl_Load(object sender, System.EventArgs e)
		{		
		}

		/// <summary>
		/// Загружает данные в UDD (class_name и owner_guid должны быть уже заполнены,
		/// или загрузка произойдет с этими параметрами, инициализированными родительским
		/// контейнером)
		/// </summary>
		public void LoadData()
		{
			// A null class name or empty owner guid is taken from the parent, which must then
			// implement IOwnerForm or the cast throws; values set through Init or the two-argument
			// overload take precedence.
			if (class_name==null)
				class_name=((IOwnerForm)this.Parent).ClassName;

			if (owner_guid==Guid.Empty)
				owner_guid=((IOwnerForm)this.Parent).OwnerGuid;

			// A new view is built on every load, so controls and values from an earlier load are
			// dropped.
			view=new UDDView(panel_Inner,class_name,owner_guid);
			view.Load();
			udd_title=view.UDDTitle;

			// An empty or null title from the database falls back to the localized "EmptyUddTitle"
			// text.
			if (udd_title!=null && udd_title!="")
				lab_Title.Text=udd_title;
			else
				lab_Title.Text=LocalManager.GetString("EmptyUddTitle");
		}


		/// <summary>
		/// Загружает данные в UDD и сразу инициализирует параметры Class_Name и
		/// Owner_Guid.
		/// </summary>
		/// <param name="Class_Name">
		/// Имя класса.
		/// </param>
		/// <param name="Owner_Guid">
		/// Guid владельца, UDD которого нужно загрузить.
		/// </param>
		public void LoadData(string Class_Name, Guid Owner_Guid)
		{
			// Values passed here replace any earlier ones. The parent fallback in LoadData still
			// applies when they are null or Guid.Empty.
			class_name=Class_Name;
			owner_guid=Owner_Guid;
			LoadData();
		}

		/// <summary>
		/// Needs a previous LoadData, since view is only created there.
		/// </summary>
		public void Save()
		{
			// The result is ignored here; per-field errors are still shown by the view itself.
			view.Save();
		}

		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			// LoadData must have run first, otherwise view is null.
			if (view.Save())
				ShowMessage.Info(LocalManager.GetString("DataSaved"));
			else
				ShowMessage.Error(LocalManager.GetString("UnknownError"));
		}
	}
}
