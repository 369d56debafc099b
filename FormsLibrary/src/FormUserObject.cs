/*
 * Edits one user object of a given class in a fixed dialog, with tabs for custom fields, notes and
 * attached files, and an embedded form for its date and place. Callers first call InitClassName,
 * then LoadData, then show the form. LoadData either fetches the object or builds a new one, then
 * binds the notes and the embedded form to it so edits flow into that one shared object. The Save
 * button and every close both go through SaveData, which saves the object and then its custom
 * fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace FormsLibrary
{
	/// <summary>
	/// Summary description for FormUserObject.
	/// </summary>
	public class FormUserObject : System.Windows.Forms.Form, ISightingForms
	{
		public FormUserObject()
		{
            // The culture is set before InitializeComponent so the localized resources are read in
            // the chosen UI culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = CommonLibrary.LocalManager.CurrentCulture;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		#region Windows Form Designer generated code
		private System.Windows.Forms.TabControl tabControl_Nest;
		private System.Windows.Forms.TabPage tab_General;
		private System.Windows.Forms.TabPage tab_Notes;
		private System.Windows.Forms.TabPage tab_Files;
		private System.Windows.Forms.GroupBox group_UDD;
		private UserDDControl.UDDControl ctrl_UDD;
		private System.Windows.Forms.Button btn_Escape;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.Button btn_Save;
		private Controls_Notes.ControlNotes_v2 ctrl_Notes;
		private ControlFiles.Control_Files ctrl_Files;
		/// <summary>
		/// Set to true by the first successful SaveData and never reset.
		/// </summary>
		private bool was_created=false;
		private string class_name="";
		/// <summary>
		/// Replaced by LoadData; until then this empty object is what the form would save.
		/// </summary>
		private FieldDiaryData.UserObject uo=new FieldDiaryData.UserObject();
		private bool was_changed=false;
		/// <summary>
		/// Stays null until LoadData runs, so the Load handler and WasChanged depend on LoadData
		/// having been called.
		/// </summary>
		private FormObjectEmbedded frm_emb=null;
	
		/// <summary>
		/// Initializes control values
		/// from DB
		/// </summary>
		public void LoadData(Guid UserObjectGuid,Guid EntryGuid,DateTime EntryDate,Guid EntryPlaceGuid,
			string EntryPlaceType)
		{
			// Even when an object is found, an empty UserObjectGuid still leads to a new object
			// below.
			uo=FieldDiaryData.UserObject.GetObjectByGuid(UserObjectGuid);
			// A missing object or an empty Guid starts a new object; a non-empty Guid is kept so
			// the new record is saved under it.
			if(uo==null || UserObjectGuid==Guid.Empty)
			{
				uo=new FieldDiaryData.UserObject();
				if(UserObjectGuid!=Guid.Empty)uo.UserObjectGuid=UserObjectGuid;
				uo.EntryGuid=EntryGuid;
				uo.ObjectDateTime=DateTime.Now;
				uo.PlaceGuid=EntryPlaceGuid;
				uo.PlaceType=EntryPlaceType;
				// InitClassName must run before LoadData, or a new object gets an empty class
				// name.
				uo.UserClassName=class_name;
			}
			Text=" "+uo.UserClassName;
			group_UDD.Text=uo.UserClassName;
			// The custom-field control keys its fields by class name and owner Guid; they are
			// written later by ctrl_UDD.Save in SaveData.
			ctrl_UDD.LoadData(uo.UserClassName,uo.UserObjectGuid);

			// Binding must wait until uo is settled, since the binding holds the object it is
			// given. A second LoadData call would add a second RTFText binding, which the binding
			// collection refuses.
			InitializeData();
			ctrl_Files.LoadData(uo.UserObjectGuid);
			frm_emb=new FormObjectEmbedded();
			// This must come before the Controls.Add call, because Windows Forms refuses to add a
			// top-level form as a child control.
			frm_emb.TopLevel=false;
			tab_General.Controls.Add(frm_emb);
			frm_emb.Location=new Point(8,8);
			// Binding by property name writes date and place edits straight into uo, so SaveObject
			// sees them.
			frm_emb.BindDateTime(uo,"ObjectDateTime");
			frm_emb.BindPlace(uo,"PlaceGuid","PlaceType");
			frm_emb.Show();
		}
		/// <summary>
		/// Class name is used to create
		/// initial empty user object
		/// </summary>
		public void InitClassName(string ClassName)
		{
			class_name=ClassName;
		}
		/// <summary>
		/// Can be used for refreshing data.
		/// </summary>
		public bool WasCreated
		{
			get {return was_created;}
		}


		/// <summary>
		/// DataBindings
		/// </summary>
		private void InitializeData()
		{
			// Format runs when the value moves from uo to the control, so rtf_Format sees the
			// stored notes bytes.
			Binding b=new Binding("RTFText",uo,"UserObjectNotes");
			b.Format+= new ConvertEventHandler(rtf_Format);
			ctrl_Notes.DataBindings.Add(b);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormUserObject));
			this.tabControl_Nest = new System.Windows.Forms.TabControl();
			this.tab_General = new System.Windows.Forms.TabPage();
			this.group_UDD = new System.Windows.Forms.GroupBox();
			this.ctrl_UDD = new UserDDControl.UDDControl();
			this.tab_Notes = new System.Windows.Forms.TabPage();
			this.ctrl_Notes = new Controls_Notes.ControlNotes_v2();
			this.tab_Files = new System.Windows.Forms.TabPage();
			this.ctrl_Files = new ControlFiles.Control_Files();
			this.btn_Escape = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.btn_Save = new System.Windows.Forms.Button();
			this.tabControl_Nest.SuspendLayout();
			this.tab_General.SuspendLayout();
			this.group_UDD.SuspendLayout();
			this.tab_Notes.SuspendLayout();
			this.tab_Files.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl_Nest
			// 
			this.tabControl_Nest.AccessibleDescription = resources.GetString("tabControl_Nest.AccessibleDescription");
			this.tabControl_Nest.AccessibleName = resources.GetString("tabControl_Nest.AccessibleName");
			this.tabControl_Nest.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl_Nest.Alignment")));
			this.tabControl_Nest.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl_Nest.Anchor")));
			this.tabControl_Nest.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl_Nest.Appearance")));
			this.tabControl_Nest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl_Nest.BackgroundImage")));
			this.tabControl_Nest.Controls.Add(this.tab_General);
			this.tabControl_Nest.Controls.Add(this.tab_Notes);
			this.tabControl_Nest.Controls.Add(this.tab_Files);
			this.tabControl_Nest.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl_Nest.Dock")));
			this.tabControl_Nest.Enabled = ((bool)(resources.GetObject("tabControl_Nest.Enabled")));
			this.tabControl_Nest.Font = ((System.Drawing.Font)(resources.GetObject("tabControl_Nest.Font")));
			this.tabControl_Nest.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl_Nest.ImeMode")));
			this.tabControl_Nest.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl_Nest.ItemSize")));
			this.tabControl_Nest.Location = ((System.Drawing.Point)(resources.GetObject("tabControl_Nest.Location")));
			this.tabControl_Nest.Name = "tabControl_Nest";
			this.tabControl_Nest.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl_Nest.Padding")));
			this.tabControl_Nest.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl_Nest.RightToLeft")));
			this.tabControl_Nest.SelectedIndex = 0;
			this.tabControl_Nest.ShowToolTips = ((bool)(resources.GetObject("tabControl_Nest.ShowToolTips")));
			this.tabControl_Nest.Size = ((System.Drawing.Size)(resources.GetObject("tabControl_Nest.Size")));
			this.tabControl_Nest.TabIndex = ((int)(resources.GetObject("tabControl_Nest.TabIndex")));
			this.tabControl_Nest.Text = resources.GetString("tabControl_Nest.Text");
			this.tabControl_Nest.Visible = ((bool)(resources.GetObject("tabControl_Nest.Visible")));
			// 
			// tab_General
			// 
			this.tab_General.AccessibleDescription = resources.GetString("tab_General.AccessibleDescription");
			this.tab_General.AccessibleName = resources.GetString("tab_General.AccessibleName");
			this.tab_General.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tab_General.Anchor")));
			this.tab_General.AutoScroll = ((bool)(resources.GetObject("tab_General.AutoScroll")));
			this.tab_General.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tab_General.AutoScrollMargin")));
			this.tab_General.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tab_General.AutoScrollMinSize")));
			this.tab_General.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tab_General.BackgroundImage")));
			this.tab_General.Controls.Add(this.group_UDD);
			this.tab_General.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tab_General.Dock")));
			this.tab_General.Enabled = ((bool)(resources.GetObject("tab_General.Enabled")));
			this.tab_General.Font = ((System.Drawing.Font)(resources.GetObject("tab_General.Font")));
			this.tab_General.ImageIndex = ((int)(resources.GetObject("tab_General.ImageIndex")));
			this.tab_General.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tab_General.ImeMode")));
			this.tab_General.Location = ((System.Drawing.Point)(resources.GetObject("tab_General.Location")));
			this.tab_General.Name = "tab_General";
			this.tab_General.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tab_General.RightToLeft")));
			this.tab_General.Size = ((System.Drawing.Size)(resources.GetObject("tab_General.Size")));
			this.tab_General.TabIndex = ((int)(resources.GetObject("tab_General.TabIndex")));
			this.tab_General.Text = resources.GetString("tab_General.Text");
			this.tab_General.ToolTipText = resources.GetString("tab_General.ToolTipText");
			this.tab_General.Visible = ((bool)(resources.GetObject("tab_General.Visible")));
			// 
			// group_UDD
			// 
			this.group_UDD.AccessibleDescription = resources.GetString("group_UDD.AccessibleDescription");
			this.group_UDD.AccessibleName = resources.GetString("group_UDD.AccessibleName");
			this.group_UDD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("group_UDD.Anchor")));
			this.group_UDD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("group_UDD.BackgroundImage")));
			this.group_UDD.Controls.Add(this.ctrl_UDD);
			this.group_UDD.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("group_UDD.Dock")));
			this.group_UDD.Enabled = ((bool)(resources.GetObject("group_UDD.Enabled")));
			this.group_UDD.Font = ((System.Drawing.Font)(resources.GetObject("group_UDD.Font")));
			this.group_UDD.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("group_UDD.ImeMode")));
			this.group_UDD.Location = ((System.Drawing.Point)(resources.GetObject("group_UDD.Location")));
			this.group_UDD.Name = "group_UDD";
			this.group_UDD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("group_UDD.RightToLeft")));
			this.group_UDD.Size = ((System.Drawing.Size)(resources.GetObject("group_UDD.Size")));
			this.group_UDD.TabIndex = ((int)(resources.GetObject("group_UDD.TabIndex")));
			this.group_UDD.TabStop = false;
			this.group_UDD.Text = resources.GetString("group_UDD.Text");
			this.group_UDD.Visible = ((bool)(resources.GetObject("group_UDD.Visible")));
			// 
			// ctrl_UDD
			// 
			this.ctrl_UDD.AccessibleDescription = resources.GetString("ctrl_UDD.AccessibleDescription");
			this.ctrl_UDD.AccessibleName = resources.GetString("ctrl_UDD.AccessibleName");
			this.ctrl_UDD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ctrl_UDD.Anchor")));
			this.ctrl_UDD.AutoScroll = ((bool)(resources.GetObject("ctrl_UDD.AutoScroll")));
			this.ctrl_UDD.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ctrl_UDD.AutoScrollMargin")));
			this.ctrl_UDD.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ctrl_UDD.AutoScrollMinSize")));
			this.ctrl_UDD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrl_UDD.BackgroundImage")));
			this.ctrl_UDD.ClassName = null;
			this.ctrl_UDD.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ctrl_UDD.Dock")));
			this.ctrl_UDD.Enabled = ((bool)(resources.GetObject("ctrl_UDD.Enabled")));
			this.ctrl_UDD.Font = ((System.Drawing.Font)(resources.GetObject("ctrl_UDD.Font")));
			this.ctrl_UDD.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ctrl_UDD.ImeMode")));
			this.ctrl_UDD.Location = ((System.Drawing.Point)(resources.GetObject("ctrl_UDD.Location")));
			this.ctrl_UDD.Name = "ctrl_UDD";
			this.ctrl_UDD.OwnerGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.ctrl_UDD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctrl_UDD.RightToLeft")));
			this.ctrl_UDD.Size = ((System.Drawing.Size)(resources.GetObject("ctrl_UDD.Size")));
			this.ctrl_UDD.TabIndex = ((int)(resources.GetObject("ctrl_UDD.TabIndex")));
			this.ctrl_UDD.Visible = ((bool)(resources.GetObject("ctrl_UDD.Visible")));
			// 
			// tab_Notes
			// 
			this.tab_Notes.AccessibleDescription = resources.GetString("tab_Notes.AccessibleDescription");
			this.tab_Notes.AccessibleName = resources.GetString("tab_Notes.AccessibleName");
			this.tab_Notes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tab_Notes.Anchor")));
			this.tab_Notes.AutoScroll = ((bool)(resources.GetObject("tab_Notes.AutoScroll")));
			this.tab_Notes.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tab_Notes.AutoScrollMargin")));
			this.tab_Notes.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tab_Notes.AutoScrollMinSize")));
			this.tab_Notes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tab_Notes.BackgroundImage")));
			this.tab_Notes.Controls.Add(this.ctrl_Notes);
			this.tab_Notes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tab_Notes.Dock")));
			this.tab_Notes.Enabled = ((bool)(resources.GetObject("tab_Notes.Enabled")));
			this.tab_Notes.Font = ((System.Drawing.Font)(resources.GetObject("tab_Notes.Font")));
			this.tab_Notes.ImageIndex = ((int)(resources.GetObject("tab_Notes.ImageIndex")));
			this.tab_Notes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tab_Notes.ImeMode")));
			this.tab_Notes.Location = ((System.Drawing.Point)(resources.GetObject("tab_Notes.Location")));
			this.tab_Notes.Name = "tab_Notes";
			this.tab_Notes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tab_Notes.RightToLeft")));
			this.tab_Notes.Size = ((System.Drawing.Size)(resources.GetObject("tab_Notes.Size")));
			this.tab_Notes.TabIndex = ((int)(resources.GetObject("tab_Notes.TabIndex")));
			this.tab_Notes.Text = resources.GetString("tab_Notes.Text");
			this.tab_Notes.ToolTipText = resources.GetString("tab_Notes.ToolTipText");
			this.tab_Notes.Visible = ((bool)(resources.GetObject("tab_Notes.Visible")));
			// 
			// ctrl_Notes
			// 
			this.ctrl_Notes.AccessibleDescription = resources.GetString("ctrl_Notes.AccessibleDescription");
			this.ctrl_Notes.AccessibleName = resources.GetString("ctrl_Notes.AccessibleName");
			this.ctrl_Notes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ctrl_Notes.Anchor")));
			this.ctrl_Notes.AutoScroll = ((bool)(resources.GetObject("ctrl_Notes.AutoScroll")));
			this.ctrl_Notes.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ctrl_Notes.AutoScrollMargin")));
			this.ctrl_Notes.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ctrl_Notes.AutoScrollMinSize")));
			this.ctrl_Notes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrl_Notes.BackgroundImage")));
			this.ctrl_Notes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ctrl_Notes.Dock")));
			this.ctrl_Notes.Enabled = ((bool)(resources.GetObject("ctrl_Notes.Enabled")));
			this.ctrl_Notes.Font = ((System.Drawing.Font)(resources.GetObject("ctrl_Notes.Font")));
			this.ctrl_Notes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ctrl_Notes.ImeMode")));
			this.ctrl_Notes.Location = ((System.Drawing.Point)(resources.GetObject("ctrl_Notes.Location")));
			this.ctrl_Notes.Name = "ctrl_Notes";
			this.ctrl_Notes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctrl_Notes.RightToLeft")));
			this.ctrl_Notes.RTFText = new byte[] {
													 123,
													 92,
													 114,
													 116,
													 102,
													 49,
													 92,
													 97,
													 110,
													 115,
													 105,
													 92,
													 97,
													 110,
													 115,
													 105,
													 99,
													 112,
													 103,
													 49,
													 50,
													 53,
													 49,
													 92,
													 100,
													 101,
													 102,
													 102,
													 48,
													 92,
													 100,
													 101,
													 102,
													 108,
													 97,
													 110,
													 103,
													 49,
													 48,
													 52,
													 57,
													 123,
													 92,
													 102,
													 111,
													 110,
													 116,
													 116,
													 98,
													 108,
													 123,
													 92,
													 102,
													 48,
													 92,
													 102,
													 110,
													 105,
													 108,
													 92,
													 102,
													 99,
													 104,
													 97,
													 114,
													 115,
													 101,
													 116,
													 50,
													 48,
													 52,
													 32,
													 77,
													 105,
													 99,
													 114,
													 111,
													 115,
													 111,
													 102,
													 116,
													 32,
													 83,
													 97,
													 110,
													 115,
													 32,
													 83,
													 101,
													 114,
													 105,
													 102,
													 59,
													 125,
													 125,
													 13,
													 10,
													 92,
													 118,
													 105,
													 101,
													 119,
													 107,
													 105,
													 110,
													 100,
													 52,
													 92,
													 117,
													 99,
													 49,
													 92,
													 112,
													 97,
													 114,
													 100,
													 92,
													 102,
													 48,
													 92,
													 102,
													 115,
													 49,
													 55,
													 92,
													 112,
													 97,
													 114,
													 13,
													 10,
													 125,
													 13,
													 10,
													 0};
			this.ctrl_Notes.Size = ((System.Drawing.Size)(resources.GetObject("ctrl_Notes.Size")));
			this.ctrl_Notes.TabIndex = ((int)(resources.GetObject("ctrl_Notes.TabIndex")));
			this.ctrl_Notes.TextWasChanged = false;
			this.ctrl_Notes.Visible = ((bool)(resources.GetObject("ctrl_Notes.Visible")));
			// 
			// tab_Files
			// 
			this.tab_Files.AccessibleDescription = resources.GetString("tab_Files.AccessibleDescription");
			this.tab_Files.AccessibleName = resources.GetString("tab_Files.AccessibleName");
			this.tab_Files.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tab_Files.Anchor")));
			this.tab_Files.AutoScroll = ((bool)(resources.GetObject("tab_Files.AutoScroll")));
			this.tab_Files.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tab_Files.AutoScrollMargin")));
			this.tab_Files.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tab_Files.AutoScrollMinSize")));
			this.tab_Files.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tab_Files.BackgroundImage")));
			this.tab_Files.Controls.Add(this.ctrl_Files);
			this.tab_Files.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tab_Files.Dock")));
			this.tab_Files.Enabled = ((bool)(resources.GetObject("tab_Files.Enabled")));
			this.tab_Files.Font = ((System.Drawing.Font)(resources.GetObject("tab_Files.Font")));
			this.tab_Files.ImageIndex = ((int)(resources.GetObject("tab_Files.ImageIndex")));
			this.tab_Files.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tab_Files.ImeMode")));
			this.tab_Files.Location = ((System.Drawing.Point)(resources.GetObject("tab_Files.Location")));
			this.tab_Files.Name = "tab_Files";
			this.tab_Files.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tab_Files.RightToLeft")));
			this.tab_Files.Size = ((System.Drawing.Size)(resources.GetObject("tab_Files.Size")));
			this.tab_Files.TabIndex = ((int)(resources.GetObject("tab_Files.TabIndex")));
			this.tab_Files.Text = resources.GetString("tab_Files.Text");
			this.tab_Files.ToolTipText = resources.GetString("tab_Files.ToolTipText");
			this.tab_Files.Visible = ((bool)(resources.GetObject("tab_Files.Visible")));
			// 
			// ctrl_Files
			// 
			this.ctrl_Files.AccessibleDescription = resources.GetString("ctrl_Files.AccessibleDescription");
			this.ctrl_Files.AccessibleName = resources.GetString("ctrl_Files.AccessibleName");
			this.ctrl_Files.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ctrl_Files.Anchor")));
			this.ctrl_Files.AutoScroll = ((bool)(resources.GetObject("ctrl_Files.AutoScroll")));
			this.ctrl_Files.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ctrl_Files.AutoScrollMargin")));
			this.ctrl_Files.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ctrl_Files.AutoScrollMinSize")));
			this.ctrl_Files.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrl_Files.BackgroundImage")));
			this.ctrl_Files.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ctrl_Files.Dock")));
			this.ctrl_Files.Enabled = ((bool)(resources.GetObject("ctrl_Files.Enabled")));
			this.ctrl_Files.Font = ((System.Drawing.Font)(resources.GetObject("ctrl_Files.Font")));
			this.ctrl_Files.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ctrl_Files.ImeMode")));
			this.ctrl_Files.Location = ((System.Drawing.Point)(resources.GetObject("ctrl_Files.Location")));
			this.ctrl_Files.Name = "ctrl_Files";
			this.ctrl_Files.OwnerGuid = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.ctrl_Files.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctrl_Files.RightToLeft")));
			this.ctrl_Files.Size = ((System.Drawing.Size)(resources.GetObject("ctrl_Files.Size")));
			this.ctrl_Files.TabIndex = ((int)(resources.GetObject("ctrl_Files.TabIndex")));
			this.ctrl_Files.ViewState = System.Windows.Forms.View.Details;
			this.ctrl_Files.Visible = ((bool)(resources.GetObject("ctrl_Files.Visible")));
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
			this.btn_Escape.Visible = ((bool)(resources.GetObject("btn_Escape.Visible")));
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
			this.btn_Save.Visible = ((bool)(resources.GetObject("btn_Save.Visible")));
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// FormUserObject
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
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.tabControl_Nest);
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
			this.Name = "FormUserObject";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closed += new System.EventHandler(this.FormUserObject_Closed);
			this.Load += new System.EventHandler(this.FormUserObject_Load);
			this.tabControl_Nest.ResumeLayout(false);
			this.tab_General.ResumeLayout(false);
			this.group_UDD.ResumeLayout(false);
			this.tab_Notes.ResumeLayout(false);
			this.tab_Files.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			if(SaveData())CommonLibrary.ShowMessage.SimpleInfo(string.Format(CommonLibrary.LocalManager.GetString("UserObjectSaved"),uo.UserClassName));
			else
			{
				CommonLibrary.ShowMessage.SimpleError(CommonLibrary.LocalManager.GetString("UnknownError"));
				// None keeps the dialog open after a failed save.
				DialogResult=DialogResult.None;
			}
		}

		/// <summary>
		/// On failure, the custom fields are not saved and was_created keeps its old value.
		/// </summary>
		private bool SaveData()
		{
			if(uo.SaveObject())
			{
				// Custom fields are saved only after the object itself has been saved.
				ctrl_UDD.Save();
				was_created=true;
				return true;
			}
			return false;
		}

		private void FormUserObject_Load(object sender, System.EventArgs e)
		{
			// Mono запрещает все открытые формы на время диалога, и встроенную тоже.
			frm_emb.Enabled=true;
		}

		private void FormUserObject_Closed(object sender, System.EventArgs e)
		{
			// Every close, including Escape, saves the object and reports OK.
			SaveData();
			DialogResult=DialogResult.OK;
			// List view layout and sort are stored under the control's list view class name, so
			// the next form restores them.
			FieldDiaryData.ObjectState.SaveListViewState(ctrl_Files.LisViewClassName,ctrl_Files.ViewState,
				ctrl_Files.SortType);
		}

		/// <summary>
		/// When the cast or the assignment throws, both the control and the bound value end up with
		/// empty notes.
		/// </summary>
		private void rtf_Format(object sender,System.Windows.Forms.ConvertEventArgs e)
		{
			// Null notes are shown as an empty byte array.
			if(e.Value==null)e.Value=new byte[]{};
			else
			{
				try
				{
					ctrl_Notes.RTFText=(byte[])e.Value;
				}
				catch
				{
					// Notes that the control rejects are shown as empty.
					e.Value=new byte[]{};
				}
			}
		}

		public bool WasChanged
		{
			// This needs LoadData to have run first, since frm_emb is null until then.
			get { return was_changed||ctrl_Notes.TextWasChanged||frm_emb.WasChanged; }
			// Setting false clears all three change flags; it needs LoadData for the same reason
			// as the getter.
			set 
			{ 
				was_changed = value; 
				ctrl_Notes.TextWasChanged=value;
				frm_emb.WasChanged=value;
			}
		}
	}
}
