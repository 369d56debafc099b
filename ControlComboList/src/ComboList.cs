/*
 * A user control that shows a combo box of items read through ListDAL, with a button that opens
 * FormEditableList to edit that same list. LoadData stores the table, field and title names and
 * fills the combo. It must run before the edit button is used, because both the refill and the
 * dialog reuse those stored names. Bind ties the combo's Text to a data member twice: once through
 * a standard Binding, and again by writing the property through reflection whenever the selected
 * value changes. WasChanged turns true on any selection change after LoadData, and nothing in the
 * control resets it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using CommonLibrary;
using DBLibrary;

namespace ControlComboList
{
	/// <summary>
	/// Summary description for ComboList.
	/// </summary>
	public class ComboList : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ComboBox cmb_List;
		private System.Windows.Forms.Button btn_EditList;
		private System.ComponentModel.IContainer components;

		private DBLibrary.ListDAL dal=new DBLibrary.ListDAL();
		private string table_name;
		private string number_field;
		private string items_field;
		private string form_list_title;
		private string column_title;

		private object bind_object;
		private System.Windows.Forms.ToolTip tt_Cmb;
		private string bind_member;
		private bool was_changed=false;
		public ComboList()
		{
			//язык приложения										
			System.Threading.Thread.CurrentThread.CurrentUICulture=CommonLibrary.LocalManager.CurrentCulture;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ComboList));
			cmb_List = new System.Windows.Forms.ComboBox();
			btn_EditList = new System.Windows.Forms.Button();
			tt_Cmb = new System.Windows.Forms.ToolTip(components);
			this.SuspendLayout();
			// 
			// cmb_List
			// 
			cmb_List.AccessibleDescription = resources.GetString("cmb_List.AccessibleDescription");
			cmb_List.AccessibleName = resources.GetString("cmb_List.AccessibleName");
			cmb_List.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmb_List.Anchor")));
			cmb_List.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmb_List.BackgroundImage")));
			cmb_List.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmb_List.Dock")));
			cmb_List.Enabled = ((bool)(resources.GetObject("cmb_List.Enabled")));
			cmb_List.Font = ((System.Drawing.Font)(resources.GetObject("cmb_List.Font")));
			cmb_List.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmb_List.ImeMode")));
			cmb_List.IntegralHeight = ((bool)(resources.GetObject("cmb_List.IntegralHeight")));
			cmb_List.ItemHeight = ((int)(resources.GetObject("cmb_List.ItemHeight")));
			cmb_List.Location = ((System.Drawing.Point)(resources.GetObject("cmb_List.Location")));
			cmb_List.MaxDropDownItems = ((int)(resources.GetObject("cmb_List.MaxDropDownItems")));
			cmb_List.MaxLength = ((int)(resources.GetObject("cmb_List.MaxLength")));
			cmb_List.Name = "cmb_List";
			cmb_List.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmb_List.RightToLeft")));
			cmb_List.Size = ((System.Drawing.Size)(resources.GetObject("cmb_List.Size")));
			cmb_List.TabIndex = ((int)(resources.GetObject("cmb_List.TabIndex")));
			cmb_List.Text = resources.GetString("cmb_List.Text");
			tt_Cmb.SetToolTip(cmb_List, resources.GetString("cmb_List.ToolTip"));
			cmb_List.Visible = ((bool)(resources.GetObject("cmb_List.Visible")));
			cmb_List.SelectedValueChanged += new System.EventHandler(this.cmb_List_SelectedValueChanged);
			// 
			// btn_EditList
			// 
			btn_EditList.AccessibleDescription = resources.GetString("btn_EditList.AccessibleDescription");
			btn_EditList.AccessibleName = resources.GetString("btn_EditList.AccessibleName");
			btn_EditList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_EditList.Anchor")));
			btn_EditList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_EditList.BackgroundImage")));
			btn_EditList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_EditList.Dock")));
			btn_EditList.Enabled = ((bool)(resources.GetObject("btn_EditList.Enabled")));
			btn_EditList.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_EditList.FlatStyle")));
			btn_EditList.Font = ((System.Drawing.Font)(resources.GetObject("btn_EditList.Font")));
			btn_EditList.Image = ((System.Drawing.Image)(resources.GetObject("btn_EditList.Image")));
			btn_EditList.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_EditList.ImageAlign")));
			btn_EditList.ImageIndex = ((int)(resources.GetObject("btn_EditList.ImageIndex")));
			btn_EditList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_EditList.ImeMode")));
			btn_EditList.Location = ((System.Drawing.Point)(resources.GetObject("btn_EditList.Location")));
			btn_EditList.Name = "btn_EditList";
			btn_EditList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_EditList.RightToLeft")));
			btn_EditList.Size = ((System.Drawing.Size)(resources.GetObject("btn_EditList.Size")));
			btn_EditList.TabIndex = ((int)(resources.GetObject("btn_EditList.TabIndex")));
			btn_EditList.Text = resources.GetString("btn_EditList.Text");
			btn_EditList.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_EditList.TextAlign")));
			tt_Cmb.SetToolTip(btn_EditList, resources.GetString("btn_EditList.ToolTip"));
			btn_EditList.Visible = ((bool)(resources.GetObject("btn_EditList.Visible")));
			btn_EditList.Click += new System.EventHandler(this.btn_EditList_Click);
			// 
			// ComboList
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.cmb_List);
			this.Controls.Add(this.btn_EditList);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ComboList";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			tt_Cmb.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}
		#endregion
		

		#region LoadData
		/// <summary>
		/// The selection handler is attached only after FillCombo, so index changes raised while
		/// the list is first filled do not set WasChanged.
		/// </summary>
		public void LoadData(string TableName,string NumberField,string ItemsField,string Title,string ItemsTitle)
		{
			this.table_name=TableName;
			this.number_field=NumberField;
			this.items_field=ItemsField;
			this.form_list_title=Title;
			this.column_title=ItemsTitle;

			//загрузка данных в список
			FillCombo();
			//установка обработчика события выбора
			cmb_List.SelectedIndexChanged+=new EventHandler(cmb_List_SelectedIndexChanged);
		}

		private void FillCombo()
		{
			DataTable dt=dal.GetList(this.table_name,this.number_field,this.items_field);
			// The combo binds through the table's default view, so this sort orders the shown
			// items by their text.
			dt.DefaultView.Sort=this.items_field;
			cmb_List.DataSource=dt;
			// Display and value both use the items column, so Text and SelectedValue carry the
			// item text and the number field is never exposed.
			cmb_List.DisplayMember=this.items_field.ToUpper();
			cmb_List.ValueMember=this.items_field.ToUpper();
		}
		#endregion

		#region Bind
		//метод, для связывания с источником данных
		public void Bind(object BindObject,string DataMember)
		{
			// The object and member are also kept so cmb_List_SelectedValueChanged can write the
			// value directly.
			Binding bind=new Binding("Text",BindObject,DataMember);
			cmb_List.DataBindings.Add(bind);

			bind_object=BindObject;
			bind_member=DataMember;
		}
		public string Value
		{
			get{return cmb_List.Text;}
			set{this.cmb_List.Text=value;}
		}
		public bool WasChanged
		{
			get{return was_changed;}
			set{was_changed=value;}
		}
		#endregion
		
		#region events
		private void btn_EditList_Click(object sender, System.EventArgs e)
		{
			FormEditableList frmEditableList  = new FormEditableList();
			frmEditableList.LoadData(this.table_name,this.number_field,this.items_field,this.form_list_title,this.column_title);
			if (frmEditableList.ShowDialog() == DialogResult.OK)
			{
				// Resetting DataSource moves the selection, so the text is saved first and
				// restored afterwards to reselect the same item if it survived the edit.
				string val=cmb_List.Text;
				FillCombo();
				cmb_List.Text=val;
			}						
		}

		private void cmb_List_SelectedValueChanged(object sender, System.EventArgs e)
		{
			//если существует биндинг, прямая передача значения
			try
			{
				// Sets the bound property by reflection as soon as the selection changes. Any
				// exception, such as a missing or read-only member, is swallowed.
				if (bind_object!=null)
					bind_object.GetType().InvokeMember(bind_member,BindingFlags.SetProperty,
						null,bind_object,new object[]{cmb_List.Text});
			}
			catch(Exception){}
		}

		private void cmb_List_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			was_changed=true;
		}
		#endregion
	}

}
