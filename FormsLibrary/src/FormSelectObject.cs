/*
 * Shows a dialog where the user picks what kind of object to record for an entry: animal, nest,
 * sign, or a user class chosen from a combo list. LoadData must run first to store the entry's
 * identifiers and fill the combo. Clicking OK opens the matching sighting form with those
 * identifiers. WasCreated reports whether such a form closed with OK and said it created
 * something.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using DBLibrary;
using CommonLibrary;

namespace FormsLibrary
{
	public class FormSelectObject : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rad_Animal;
		private System.Windows.Forms.RadioButton rad_Nest;
		private System.Windows.Forms.RadioButton rad_Sign;
		private System.Windows.Forms.RadioButton rad_User;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		private ControlComboList.ComboList cmb_UserObjects;
        private bool was_created = false;
        private System.Guid entry_guid;
        private DateTime entry_datetime;
        private System.Guid entry_placeguid;
        private string entry_placetype;
		private System.ComponentModel.Container components = null;

		public FormSelectObject()
		{
			// The UI culture is set before InitializeComponent so that its resource lookups load
			// the localized text and layout.
			System.Threading.Thread.CurrentThread.CurrentUICulture=LocalManager.CurrentCulture;
			InitializeComponent();

		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		public void LoadData(Guid EntryGuid, DateTime EntryDateTime, Guid EntryPlaceGuid, string EntryPlaceType)
		{
            // These values are only read by btn_OK_Click; if LoadData was never called, they stay
            // at their default values.
            entry_guid = EntryGuid;
            entry_datetime = EntryDateTime;
            entry_placeguid = EntryPlaceGuid;
            entry_placetype = EntryPlaceType;
            this.cmb_UserObjects.LoadData("TBL_USER_CLASSES", "USER_CLASS_NUMBER", "USER_CLASS_NAME", LocalManager.GetString("UserTypeTitle"), LocalManager.GetString("UserTypeColumn"));

		}

        public bool WasCreated
        {
            get
            {
                return was_created;
            }
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSelectObject));
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmb_UserObjects = new ControlComboList.ComboList();
			this.rad_User = new System.Windows.Forms.RadioButton();
			this.rad_Sign = new System.Windows.Forms.RadioButton();
			this.rad_Nest = new System.Windows.Forms.RadioButton();
			this.rad_Animal = new System.Windows.Forms.RadioButton();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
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
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.cmb_UserObjects);
			this.groupBox1.Controls.Add(this.rad_User);
			this.groupBox1.Controls.Add(this.rad_Sign);
			this.groupBox1.Controls.Add(this.rad_Nest);
			this.groupBox1.Controls.Add(this.rad_Animal);
			this.groupBox1.Controls.Add(this.label1);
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
			// cmb_UserObjects
			// 
			this.cmb_UserObjects.AccessibleDescription = resources.GetString("cmb_UserObjects.AccessibleDescription");
			this.cmb_UserObjects.AccessibleName = resources.GetString("cmb_UserObjects.AccessibleName");
			this.cmb_UserObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmb_UserObjects.Anchor")));
			this.cmb_UserObjects.AutoScroll = ((bool)(resources.GetObject("cmb_UserObjects.AutoScroll")));
			this.cmb_UserObjects.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cmb_UserObjects.AutoScrollMargin")));
			this.cmb_UserObjects.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cmb_UserObjects.AutoScrollMinSize")));
			this.cmb_UserObjects.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmb_UserObjects.BackgroundImage")));
			this.cmb_UserObjects.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmb_UserObjects.Dock")));
			this.cmb_UserObjects.Enabled = ((bool)(resources.GetObject("cmb_UserObjects.Enabled")));
			this.cmb_UserObjects.Font = ((System.Drawing.Font)(resources.GetObject("cmb_UserObjects.Font")));
			this.cmb_UserObjects.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmb_UserObjects.ImeMode")));
			this.cmb_UserObjects.Location = ((System.Drawing.Point)(resources.GetObject("cmb_UserObjects.Location")));
			this.cmb_UserObjects.Name = "cmb_UserObjects";
			this.cmb_UserObjects.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmb_UserObjects.RightToLeft")));
			this.cmb_UserObjects.Size = ((System.Drawing.Size)(resources.GetObject("cmb_UserObjects.Size")));
			this.cmb_UserObjects.TabIndex = ((int)(resources.GetObject("cmb_UserObjects.TabIndex")));
			this.cmb_UserObjects.Value = "";
			this.cmb_UserObjects.Visible = ((bool)(resources.GetObject("cmb_UserObjects.Visible")));
			// 
			// rad_User
			// 
			this.rad_User.AccessibleDescription = resources.GetString("rad_User.AccessibleDescription");
			this.rad_User.AccessibleName = resources.GetString("rad_User.AccessibleName");
			this.rad_User.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_User.Anchor")));
			this.rad_User.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_User.Appearance")));
			this.rad_User.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_User.BackgroundImage")));
			this.rad_User.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_User.CheckAlign")));
			this.rad_User.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_User.Dock")));
			this.rad_User.Enabled = ((bool)(resources.GetObject("rad_User.Enabled")));
			this.rad_User.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_User.FlatStyle")));
			this.rad_User.Font = ((System.Drawing.Font)(resources.GetObject("rad_User.Font")));
			this.rad_User.Image = ((System.Drawing.Image)(resources.GetObject("rad_User.Image")));
			this.rad_User.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_User.ImageAlign")));
			this.rad_User.ImageIndex = ((int)(resources.GetObject("rad_User.ImageIndex")));
			this.rad_User.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_User.ImeMode")));
			this.rad_User.Location = ((System.Drawing.Point)(resources.GetObject("rad_User.Location")));
			this.rad_User.Name = "rad_User";
			this.rad_User.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_User.RightToLeft")));
			this.rad_User.Size = ((System.Drawing.Size)(resources.GetObject("rad_User.Size")));
			this.rad_User.TabIndex = ((int)(resources.GetObject("rad_User.TabIndex")));
			this.rad_User.Text = resources.GetString("rad_User.Text");
			this.rad_User.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_User.TextAlign")));
			this.rad_User.Visible = ((bool)(resources.GetObject("rad_User.Visible")));
			this.rad_User.CheckedChanged += new System.EventHandler(this.rad_User_CheckedChanged);
			// 
			// rad_Sign
			// 
			this.rad_Sign.AccessibleDescription = resources.GetString("rad_Sign.AccessibleDescription");
			this.rad_Sign.AccessibleName = resources.GetString("rad_Sign.AccessibleName");
			this.rad_Sign.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_Sign.Anchor")));
			this.rad_Sign.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_Sign.Appearance")));
			this.rad_Sign.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_Sign.BackgroundImage")));
			this.rad_Sign.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Sign.CheckAlign")));
			this.rad_Sign.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_Sign.Dock")));
			this.rad_Sign.Enabled = ((bool)(resources.GetObject("rad_Sign.Enabled")));
			this.rad_Sign.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_Sign.FlatStyle")));
			this.rad_Sign.Font = ((System.Drawing.Font)(resources.GetObject("rad_Sign.Font")));
			this.rad_Sign.Image = ((System.Drawing.Image)(resources.GetObject("rad_Sign.Image")));
			this.rad_Sign.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Sign.ImageAlign")));
			this.rad_Sign.ImageIndex = ((int)(resources.GetObject("rad_Sign.ImageIndex")));
			this.rad_Sign.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_Sign.ImeMode")));
			this.rad_Sign.Location = ((System.Drawing.Point)(resources.GetObject("rad_Sign.Location")));
			this.rad_Sign.Name = "rad_Sign";
			this.rad_Sign.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_Sign.RightToLeft")));
			this.rad_Sign.Size = ((System.Drawing.Size)(resources.GetObject("rad_Sign.Size")));
			this.rad_Sign.TabIndex = ((int)(resources.GetObject("rad_Sign.TabIndex")));
			this.rad_Sign.Text = resources.GetString("rad_Sign.Text");
			this.rad_Sign.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Sign.TextAlign")));
			this.rad_Sign.Visible = ((bool)(resources.GetObject("rad_Sign.Visible")));
			// 
			// rad_Nest
			// 
			this.rad_Nest.AccessibleDescription = resources.GetString("rad_Nest.AccessibleDescription");
			this.rad_Nest.AccessibleName = resources.GetString("rad_Nest.AccessibleName");
			this.rad_Nest.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_Nest.Anchor")));
			this.rad_Nest.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_Nest.Appearance")));
			this.rad_Nest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_Nest.BackgroundImage")));
			this.rad_Nest.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Nest.CheckAlign")));
			this.rad_Nest.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_Nest.Dock")));
			this.rad_Nest.Enabled = ((bool)(resources.GetObject("rad_Nest.Enabled")));
			this.rad_Nest.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_Nest.FlatStyle")));
			this.rad_Nest.Font = ((System.Drawing.Font)(resources.GetObject("rad_Nest.Font")));
			this.rad_Nest.Image = ((System.Drawing.Image)(resources.GetObject("rad_Nest.Image")));
			this.rad_Nest.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Nest.ImageAlign")));
			this.rad_Nest.ImageIndex = ((int)(resources.GetObject("rad_Nest.ImageIndex")));
			this.rad_Nest.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_Nest.ImeMode")));
			this.rad_Nest.Location = ((System.Drawing.Point)(resources.GetObject("rad_Nest.Location")));
			this.rad_Nest.Name = "rad_Nest";
			this.rad_Nest.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_Nest.RightToLeft")));
			this.rad_Nest.Size = ((System.Drawing.Size)(resources.GetObject("rad_Nest.Size")));
			this.rad_Nest.TabIndex = ((int)(resources.GetObject("rad_Nest.TabIndex")));
			this.rad_Nest.Text = resources.GetString("rad_Nest.Text");
			this.rad_Nest.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Nest.TextAlign")));
			this.rad_Nest.Visible = ((bool)(resources.GetObject("rad_Nest.Visible")));
			// 
			// rad_Animal
			// 
			this.rad_Animal.AccessibleDescription = resources.GetString("rad_Animal.AccessibleDescription");
			this.rad_Animal.AccessibleName = resources.GetString("rad_Animal.AccessibleName");
			this.rad_Animal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_Animal.Anchor")));
			this.rad_Animal.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_Animal.Appearance")));
			this.rad_Animal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_Animal.BackgroundImage")));
			this.rad_Animal.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Animal.CheckAlign")));
			this.rad_Animal.Checked = true;
			this.rad_Animal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_Animal.Dock")));
			this.rad_Animal.Enabled = ((bool)(resources.GetObject("rad_Animal.Enabled")));
			this.rad_Animal.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_Animal.FlatStyle")));
			this.rad_Animal.Font = ((System.Drawing.Font)(resources.GetObject("rad_Animal.Font")));
			this.rad_Animal.Image = ((System.Drawing.Image)(resources.GetObject("rad_Animal.Image")));
			this.rad_Animal.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Animal.ImageAlign")));
			this.rad_Animal.ImageIndex = ((int)(resources.GetObject("rad_Animal.ImageIndex")));
			this.rad_Animal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_Animal.ImeMode")));
			this.rad_Animal.Location = ((System.Drawing.Point)(resources.GetObject("rad_Animal.Location")));
			this.rad_Animal.Name = "rad_Animal";
			this.rad_Animal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_Animal.RightToLeft")));
			this.rad_Animal.Size = ((System.Drawing.Size)(resources.GetObject("rad_Animal.Size")));
			this.rad_Animal.TabIndex = ((int)(resources.GetObject("rad_Animal.TabIndex")));
			this.rad_Animal.TabStop = true;
			this.rad_Animal.Text = resources.GetString("rad_Animal.Text");
			this.rad_Animal.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Animal.TextAlign")));
			this.rad_Animal.Visible = ((bool)(resources.GetObject("rad_Animal.Visible")));
			// 
			// btn_OK
			// 
			this.btn_OK.AccessibleDescription = resources.GetString("btn_OK.AccessibleDescription");
			this.btn_OK.AccessibleName = resources.GetString("btn_OK.AccessibleName");
			this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_OK.Anchor")));
			this.btn_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_OK.BackgroundImage")));
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_OK.Dock")));
			this.btn_OK.Enabled = ((bool)(resources.GetObject("btn_OK.Enabled")));
			this.btn_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_OK.FlatStyle")));
			this.btn_OK.Font = ((System.Drawing.Font)(resources.GetObject("btn_OK.Font")));
			this.btn_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_OK.Image")));
			this.btn_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_OK.ImageAlign")));
			this.btn_OK.ImageIndex = ((int)(resources.GetObject("btn_OK.ImageIndex")));
			this.btn_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_OK.ImeMode")));
			this.btn_OK.Location = ((System.Drawing.Point)(resources.GetObject("btn_OK.Location")));
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_OK.RightToLeft")));
			this.btn_OK.Size = ((System.Drawing.Size)(resources.GetObject("btn_OK.Size")));
			this.btn_OK.TabIndex = ((int)(resources.GetObject("btn_OK.TabIndex")));
			this.btn_OK.Text = resources.GetString("btn_OK.Text");
			this.btn_OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_OK.TextAlign")));
			this.btn_OK.Visible = ((bool)(resources.GetObject("btn_OK.Visible")));
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.AccessibleDescription = resources.GetString("btn_Cancel.AccessibleDescription");
			this.btn_Cancel.AccessibleName = resources.GetString("btn_Cancel.AccessibleName");
			this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Cancel.Anchor")));
			this.btn_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.BackgroundImage")));
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Cancel.Dock")));
			this.btn_Cancel.Enabled = ((bool)(resources.GetObject("btn_Cancel.Enabled")));
			this.btn_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Cancel.FlatStyle")));
			this.btn_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("btn_Cancel.Font")));
			this.btn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.Image")));
			this.btn_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Cancel.ImageAlign")));
			this.btn_Cancel.ImageIndex = ((int)(resources.GetObject("btn_Cancel.ImageIndex")));
			this.btn_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Cancel.ImeMode")));
			this.btn_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("btn_Cancel.Location")));
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Cancel.RightToLeft")));
			this.btn_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("btn_Cancel.Size")));
			this.btn_Cancel.TabIndex = ((int)(resources.GetObject("btn_Cancel.TabIndex")));
			this.btn_Cancel.Text = resources.GetString("btn_Cancel.Text");
			this.btn_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Cancel.TextAlign")));
			this.btn_Cancel.Visible = ((bool)(resources.GetObject("btn_Cancel.Visible")));
			// 
			// FormSelectObject
			// 
			this.AcceptButton = this.btn_OK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.groupBox1);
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
			this.Name = "FormSelectObject";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void rad_User_CheckedChanged(object sender, System.EventArgs e)
		{
			// The user-class combo is shown only while the user-object option is checked.
			if (rad_User.Checked)
                this.cmb_UserObjects.Visible = true;
			else
                this.cmb_UserObjects.Visible = false;
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
            ISightingForms foo = null;

			// Radio buttons in one container are mutually exclusive, so at most one branch runs;
			// rad_Animal starts checked.
			if (rad_Animal.Checked)
                foo = new FormSpecies();
			else if (rad_Nest.Checked)
                foo = new FormNest();
			else if (rad_Sign.Checked)
                foo = new FormSign();
			else if (rad_User.Checked)
			{
                string class_name = this.cmb_UserObjects.Value;
                foo = new FormUserObject();
                ((FormUserObject)foo).InitClassName(class_name);

			}
			if(foo!=null)
			{
                // Guid.Empty goes in the first argument, followed by the entry values stored by
                // LoadData.
                foo.LoadData(Guid.Empty, entry_guid, entry_datetime, entry_placeguid, entry_placetype);
                if (((Form)foo).ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // was_created is only ever set to true, so once any child form reports a
                    // creation, it stays true for this dialog.
                    if(foo.WasCreated)
                        this.was_created = true;
                }
			}

		}
	}
}
