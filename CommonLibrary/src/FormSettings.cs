/*
 * Dialog that shows and edits the stored settings in Settings.Doc: what a file double-click does,
 * whether backups are user-driven or scheduled by days, weeks or months, and an optional password.
 * FormSettings_Load copies Settings.Doc into the controls and only then hooks the spin-box
 * ValueChanged handlers, so applying stored values does not overwrite the saved next date. Some
 * radio handlers write Settings.Doc at once, while btn_OK_Click writes the period, next date and
 * password and then calls Settings.SaveSettings. The next-date label is recomputed from today
 * whenever the schedule, unit or value changes, and that label text is what gets saved.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Resources;

namespace CommonLibrary
{
	/// <summary>
	/// Enter triggers btn_Close, which closes with DialogResult.OK, and Escape triggers btn_Cancel;
	/// neither of them saves anything.
	/// </summary>
	public class FormSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tab_Control;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.TabPage tab_Files;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rad_Info;
		private System.Windows.Forms.RadioButton rad_Open;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tab_Backup;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rad_User;
		private System.Windows.Forms.RadioButton rad_Schedule;
		private System.Windows.Forms.RadioButton rad_Days;
		private System.Windows.Forms.RadioButton rad_Weeks;
		private System.Windows.Forms.RadioButton rad_Months;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Holds the unit radios, spin boxes and next-date label; rad_User_CheckedChanged disables
		/// it while user mode is chosen.
		/// </summary>
		private System.Windows.Forms.GroupBox gr_Schedule;
		private System.Windows.Forms.NumericUpDown num_Days;
		private System.Windows.Forms.NumericUpDown num_Weeks;
		private System.Windows.Forms.NumericUpDown num_Months;
		/// <summary>
		/// Its text is the only place the next backup date lives while the dialog is open.
		/// </summary>
		private System.Windows.Forms.Label lab_NextDate;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.TabPage tab_General;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton rad_NoPassword;
		private System.Windows.Forms.RadioButton rad_Password;
		private System.Windows.Forms.Label lab_Pas;
		private System.Windows.Forms.TextBox txt_Password;
		private System.Windows.Forms.TextBox txt_Password2;
		private System.Windows.Forms.Label lab_Pas2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormSettings()
		{
			// Set before InitializeComponent so the ResourceManager there loads the resources for
			// this culture.
			Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container only when called explicitly; the base class is disposed
		/// in both cases.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSettings));
			this.tab_Control = new System.Windows.Forms.TabControl();
			this.tab_General = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txt_Password2 = new System.Windows.Forms.TextBox();
			this.lab_Pas2 = new System.Windows.Forms.Label();
			this.txt_Password = new System.Windows.Forms.TextBox();
			this.lab_Pas = new System.Windows.Forms.Label();
			this.rad_Password = new System.Windows.Forms.RadioButton();
			this.rad_NoPassword = new System.Windows.Forms.RadioButton();
			this.tab_Files = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rad_Info = new System.Windows.Forms.RadioButton();
			this.rad_Open = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.tab_Backup = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.gr_Schedule = new System.Windows.Forms.GroupBox();
			this.lab_NextDate = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.num_Months = new System.Windows.Forms.NumericUpDown();
			this.rad_Months = new System.Windows.Forms.RadioButton();
			this.num_Weeks = new System.Windows.Forms.NumericUpDown();
			this.rad_Weeks = new System.Windows.Forms.RadioButton();
			this.num_Days = new System.Windows.Forms.NumericUpDown();
			this.rad_Days = new System.Windows.Forms.RadioButton();
			this.rad_Schedule = new System.Windows.Forms.RadioButton();
			this.rad_User = new System.Windows.Forms.RadioButton();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.tab_Control.SuspendLayout();
			this.tab_General.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tab_Files.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tab_Backup.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.gr_Schedule.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_Months)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_Weeks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_Days)).BeginInit();
			this.SuspendLayout();
			// 
			// tab_Control
			// 
			this.tab_Control.AccessibleDescription = resources.GetString("tab_Control.AccessibleDescription");
			this.tab_Control.AccessibleName = resources.GetString("tab_Control.AccessibleName");
			this.tab_Control.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tab_Control.Alignment")));
			this.tab_Control.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tab_Control.Anchor")));
			this.tab_Control.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tab_Control.Appearance")));
			this.tab_Control.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tab_Control.BackgroundImage")));
			this.tab_Control.Controls.Add(this.tab_General);
			this.tab_Control.Controls.Add(this.tab_Files);
			this.tab_Control.Controls.Add(this.tab_Backup);
			this.tab_Control.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tab_Control.Dock")));
			this.tab_Control.Enabled = ((bool)(resources.GetObject("tab_Control.Enabled")));
			this.tab_Control.Font = ((System.Drawing.Font)(resources.GetObject("tab_Control.Font")));
			this.tab_Control.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tab_Control.ImeMode")));
			this.tab_Control.ItemSize = ((System.Drawing.Size)(resources.GetObject("tab_Control.ItemSize")));
			this.tab_Control.Location = ((System.Drawing.Point)(resources.GetObject("tab_Control.Location")));
			this.tab_Control.Name = "tab_Control";
			this.tab_Control.Padding = ((System.Drawing.Point)(resources.GetObject("tab_Control.Padding")));
			this.tab_Control.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tab_Control.RightToLeft")));
			this.tab_Control.SelectedIndex = 0;
			this.tab_Control.ShowToolTips = ((bool)(resources.GetObject("tab_Control.ShowToolTips")));
			this.tab_Control.Size = ((System.Drawing.Size)(resources.GetObject("tab_Control.Size")));
			this.tab_Control.TabIndex = ((int)(resources.GetObject("tab_Control.TabIndex")));
			this.tab_Control.Text = resources.GetString("tab_Control.Text");
			this.tab_Control.Visible = ((bool)(resources.GetObject("tab_Control.Visible")));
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
			this.tab_General.Controls.Add(this.groupBox3);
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
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = resources.GetString("groupBox3.AccessibleDescription");
			this.groupBox3.AccessibleName = resources.GetString("groupBox3.AccessibleName");
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox3.Anchor")));
			this.groupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox3.BackgroundImage")));
			this.groupBox3.Controls.Add(this.txt_Password2);
			this.groupBox3.Controls.Add(this.lab_Pas2);
			this.groupBox3.Controls.Add(this.txt_Password);
			this.groupBox3.Controls.Add(this.lab_Pas);
			this.groupBox3.Controls.Add(this.rad_Password);
			this.groupBox3.Controls.Add(this.rad_NoPassword);
			this.groupBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox3.Dock")));
			this.groupBox3.Enabled = ((bool)(resources.GetObject("groupBox3.Enabled")));
			this.groupBox3.Font = ((System.Drawing.Font)(resources.GetObject("groupBox3.Font")));
			this.groupBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox3.ImeMode")));
			this.groupBox3.Location = ((System.Drawing.Point)(resources.GetObject("groupBox3.Location")));
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox3.RightToLeft")));
			this.groupBox3.Size = ((System.Drawing.Size)(resources.GetObject("groupBox3.Size")));
			this.groupBox3.TabIndex = ((int)(resources.GetObject("groupBox3.TabIndex")));
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = resources.GetString("groupBox3.Text");
			this.groupBox3.Visible = ((bool)(resources.GetObject("groupBox3.Visible")));
			// 
			// txt_Password2
			// 
			this.txt_Password2.AccessibleDescription = resources.GetString("txt_Password2.AccessibleDescription");
			this.txt_Password2.AccessibleName = resources.GetString("txt_Password2.AccessibleName");
			this.txt_Password2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txt_Password2.Anchor")));
			this.txt_Password2.AutoSize = ((bool)(resources.GetObject("txt_Password2.AutoSize")));
			this.txt_Password2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_Password2.BackgroundImage")));
			this.txt_Password2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txt_Password2.Dock")));
			this.txt_Password2.Enabled = ((bool)(resources.GetObject("txt_Password2.Enabled")));
			this.txt_Password2.Font = ((System.Drawing.Font)(resources.GetObject("txt_Password2.Font")));
			this.txt_Password2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txt_Password2.ImeMode")));
			this.txt_Password2.Location = ((System.Drawing.Point)(resources.GetObject("txt_Password2.Location")));
			this.txt_Password2.MaxLength = ((int)(resources.GetObject("txt_Password2.MaxLength")));
			this.txt_Password2.Multiline = ((bool)(resources.GetObject("txt_Password2.Multiline")));
			this.txt_Password2.Name = "txt_Password2";
			this.txt_Password2.PasswordChar = ((char)(resources.GetObject("txt_Password2.PasswordChar")));
			this.txt_Password2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txt_Password2.RightToLeft")));
			this.txt_Password2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txt_Password2.ScrollBars")));
			this.txt_Password2.Size = ((System.Drawing.Size)(resources.GetObject("txt_Password2.Size")));
			this.txt_Password2.TabIndex = ((int)(resources.GetObject("txt_Password2.TabIndex")));
			this.txt_Password2.Text = resources.GetString("txt_Password2.Text");
			this.txt_Password2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txt_Password2.TextAlign")));
			this.txt_Password2.Visible = ((bool)(resources.GetObject("txt_Password2.Visible")));
			this.txt_Password2.WordWrap = ((bool)(resources.GetObject("txt_Password2.WordWrap")));
			// 
			// lab_Pas2
			// 
			this.lab_Pas2.AccessibleDescription = resources.GetString("lab_Pas2.AccessibleDescription");
			this.lab_Pas2.AccessibleName = resources.GetString("lab_Pas2.AccessibleName");
			this.lab_Pas2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lab_Pas2.Anchor")));
			this.lab_Pas2.AutoSize = ((bool)(resources.GetObject("lab_Pas2.AutoSize")));
			this.lab_Pas2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lab_Pas2.Dock")));
			this.lab_Pas2.Enabled = ((bool)(resources.GetObject("lab_Pas2.Enabled")));
			this.lab_Pas2.Font = ((System.Drawing.Font)(resources.GetObject("lab_Pas2.Font")));
			this.lab_Pas2.Image = ((System.Drawing.Image)(resources.GetObject("lab_Pas2.Image")));
			this.lab_Pas2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Pas2.ImageAlign")));
			this.lab_Pas2.ImageIndex = ((int)(resources.GetObject("lab_Pas2.ImageIndex")));
			this.lab_Pas2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lab_Pas2.ImeMode")));
			this.lab_Pas2.Location = ((System.Drawing.Point)(resources.GetObject("lab_Pas2.Location")));
			this.lab_Pas2.Name = "lab_Pas2";
			this.lab_Pas2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lab_Pas2.RightToLeft")));
			this.lab_Pas2.Size = ((System.Drawing.Size)(resources.GetObject("lab_Pas2.Size")));
			this.lab_Pas2.TabIndex = ((int)(resources.GetObject("lab_Pas2.TabIndex")));
			this.lab_Pas2.Text = resources.GetString("lab_Pas2.Text");
			this.lab_Pas2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Pas2.TextAlign")));
			this.lab_Pas2.Visible = ((bool)(resources.GetObject("lab_Pas2.Visible")));
			// 
			// txt_Password
			// 
			this.txt_Password.AccessibleDescription = resources.GetString("txt_Password.AccessibleDescription");
			this.txt_Password.AccessibleName = resources.GetString("txt_Password.AccessibleName");
			this.txt_Password.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txt_Password.Anchor")));
			this.txt_Password.AutoSize = ((bool)(resources.GetObject("txt_Password.AutoSize")));
			this.txt_Password.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_Password.BackgroundImage")));
			this.txt_Password.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txt_Password.Dock")));
			this.txt_Password.Enabled = ((bool)(resources.GetObject("txt_Password.Enabled")));
			this.txt_Password.Font = ((System.Drawing.Font)(resources.GetObject("txt_Password.Font")));
			this.txt_Password.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txt_Password.ImeMode")));
			this.txt_Password.Location = ((System.Drawing.Point)(resources.GetObject("txt_Password.Location")));
			this.txt_Password.MaxLength = ((int)(resources.GetObject("txt_Password.MaxLength")));
			this.txt_Password.Multiline = ((bool)(resources.GetObject("txt_Password.Multiline")));
			this.txt_Password.Name = "txt_Password";
			this.txt_Password.PasswordChar = ((char)(resources.GetObject("txt_Password.PasswordChar")));
			this.txt_Password.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txt_Password.RightToLeft")));
			this.txt_Password.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txt_Password.ScrollBars")));
			this.txt_Password.Size = ((System.Drawing.Size)(resources.GetObject("txt_Password.Size")));
			this.txt_Password.TabIndex = ((int)(resources.GetObject("txt_Password.TabIndex")));
			this.txt_Password.Text = resources.GetString("txt_Password.Text");
			this.txt_Password.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txt_Password.TextAlign")));
			this.txt_Password.Visible = ((bool)(resources.GetObject("txt_Password.Visible")));
			this.txt_Password.WordWrap = ((bool)(resources.GetObject("txt_Password.WordWrap")));
			// 
			// lab_Pas
			// 
			this.lab_Pas.AccessibleDescription = resources.GetString("lab_Pas.AccessibleDescription");
			this.lab_Pas.AccessibleName = resources.GetString("lab_Pas.AccessibleName");
			this.lab_Pas.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lab_Pas.Anchor")));
			this.lab_Pas.AutoSize = ((bool)(resources.GetObject("lab_Pas.AutoSize")));
			this.lab_Pas.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lab_Pas.Dock")));
			this.lab_Pas.Enabled = ((bool)(resources.GetObject("lab_Pas.Enabled")));
			this.lab_Pas.Font = ((System.Drawing.Font)(resources.GetObject("lab_Pas.Font")));
			this.lab_Pas.Image = ((System.Drawing.Image)(resources.GetObject("lab_Pas.Image")));
			this.lab_Pas.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Pas.ImageAlign")));
			this.lab_Pas.ImageIndex = ((int)(resources.GetObject("lab_Pas.ImageIndex")));
			this.lab_Pas.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lab_Pas.ImeMode")));
			this.lab_Pas.Location = ((System.Drawing.Point)(resources.GetObject("lab_Pas.Location")));
			this.lab_Pas.Name = "lab_Pas";
			this.lab_Pas.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lab_Pas.RightToLeft")));
			this.lab_Pas.Size = ((System.Drawing.Size)(resources.GetObject("lab_Pas.Size")));
			this.lab_Pas.TabIndex = ((int)(resources.GetObject("lab_Pas.TabIndex")));
			this.lab_Pas.Text = resources.GetString("lab_Pas.Text");
			this.lab_Pas.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_Pas.TextAlign")));
			this.lab_Pas.Visible = ((bool)(resources.GetObject("lab_Pas.Visible")));
			// 
			// rad_Password
			// 
			this.rad_Password.AccessibleDescription = resources.GetString("rad_Password.AccessibleDescription");
			this.rad_Password.AccessibleName = resources.GetString("rad_Password.AccessibleName");
			this.rad_Password.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_Password.Anchor")));
			this.rad_Password.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_Password.Appearance")));
			this.rad_Password.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_Password.BackgroundImage")));
			this.rad_Password.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Password.CheckAlign")));
			this.rad_Password.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_Password.Dock")));
			this.rad_Password.Enabled = ((bool)(resources.GetObject("rad_Password.Enabled")));
			this.rad_Password.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_Password.FlatStyle")));
			this.rad_Password.Font = ((System.Drawing.Font)(resources.GetObject("rad_Password.Font")));
			this.rad_Password.Image = ((System.Drawing.Image)(resources.GetObject("rad_Password.Image")));
			this.rad_Password.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Password.ImageAlign")));
			this.rad_Password.ImageIndex = ((int)(resources.GetObject("rad_Password.ImageIndex")));
			this.rad_Password.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_Password.ImeMode")));
			this.rad_Password.Location = ((System.Drawing.Point)(resources.GetObject("rad_Password.Location")));
			this.rad_Password.Name = "rad_Password";
			this.rad_Password.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_Password.RightToLeft")));
			this.rad_Password.Size = ((System.Drawing.Size)(resources.GetObject("rad_Password.Size")));
			this.rad_Password.TabIndex = ((int)(resources.GetObject("rad_Password.TabIndex")));
			this.rad_Password.Text = resources.GetString("rad_Password.Text");
			this.rad_Password.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Password.TextAlign")));
			this.rad_Password.Visible = ((bool)(resources.GetObject("rad_Password.Visible")));
			this.rad_Password.CheckedChanged += new System.EventHandler(this.rad_Password_CheckedChanged);
			// 
			// rad_NoPassword
			// 
			this.rad_NoPassword.AccessibleDescription = resources.GetString("rad_NoPassword.AccessibleDescription");
			this.rad_NoPassword.AccessibleName = resources.GetString("rad_NoPassword.AccessibleName");
			this.rad_NoPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_NoPassword.Anchor")));
			this.rad_NoPassword.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_NoPassword.Appearance")));
			this.rad_NoPassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_NoPassword.BackgroundImage")));
			this.rad_NoPassword.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_NoPassword.CheckAlign")));
			this.rad_NoPassword.Checked = true;
			this.rad_NoPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_NoPassword.Dock")));
			this.rad_NoPassword.Enabled = ((bool)(resources.GetObject("rad_NoPassword.Enabled")));
			this.rad_NoPassword.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_NoPassword.FlatStyle")));
			this.rad_NoPassword.Font = ((System.Drawing.Font)(resources.GetObject("rad_NoPassword.Font")));
			this.rad_NoPassword.Image = ((System.Drawing.Image)(resources.GetObject("rad_NoPassword.Image")));
			this.rad_NoPassword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_NoPassword.ImageAlign")));
			this.rad_NoPassword.ImageIndex = ((int)(resources.GetObject("rad_NoPassword.ImageIndex")));
			this.rad_NoPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_NoPassword.ImeMode")));
			this.rad_NoPassword.Location = ((System.Drawing.Point)(resources.GetObject("rad_NoPassword.Location")));
			this.rad_NoPassword.Name = "rad_NoPassword";
			this.rad_NoPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_NoPassword.RightToLeft")));
			this.rad_NoPassword.Size = ((System.Drawing.Size)(resources.GetObject("rad_NoPassword.Size")));
			this.rad_NoPassword.TabIndex = ((int)(resources.GetObject("rad_NoPassword.TabIndex")));
			this.rad_NoPassword.TabStop = true;
			this.rad_NoPassword.Text = resources.GetString("rad_NoPassword.Text");
			this.rad_NoPassword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_NoPassword.TextAlign")));
			this.rad_NoPassword.Visible = ((bool)(resources.GetObject("rad_NoPassword.Visible")));
			this.rad_NoPassword.CheckedChanged += new System.EventHandler(this.rad_NoPassword_CheckedChanged);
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
			this.tab_Files.Controls.Add(this.groupBox1);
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
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.rad_Info);
			this.groupBox1.Controls.Add(this.rad_Open);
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
			// rad_Info
			// 
			this.rad_Info.AccessibleDescription = resources.GetString("rad_Info.AccessibleDescription");
			this.rad_Info.AccessibleName = resources.GetString("rad_Info.AccessibleName");
			this.rad_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_Info.Anchor")));
			this.rad_Info.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_Info.Appearance")));
			this.rad_Info.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_Info.BackgroundImage")));
			this.rad_Info.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Info.CheckAlign")));
			this.rad_Info.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_Info.Dock")));
			this.rad_Info.Enabled = ((bool)(resources.GetObject("rad_Info.Enabled")));
			this.rad_Info.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_Info.FlatStyle")));
			this.rad_Info.Font = ((System.Drawing.Font)(resources.GetObject("rad_Info.Font")));
			this.rad_Info.Image = ((System.Drawing.Image)(resources.GetObject("rad_Info.Image")));
			this.rad_Info.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Info.ImageAlign")));
			this.rad_Info.ImageIndex = ((int)(resources.GetObject("rad_Info.ImageIndex")));
			this.rad_Info.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_Info.ImeMode")));
			this.rad_Info.Location = ((System.Drawing.Point)(resources.GetObject("rad_Info.Location")));
			this.rad_Info.Name = "rad_Info";
			this.rad_Info.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_Info.RightToLeft")));
			this.rad_Info.Size = ((System.Drawing.Size)(resources.GetObject("rad_Info.Size")));
			this.rad_Info.TabIndex = ((int)(resources.GetObject("rad_Info.TabIndex")));
			this.rad_Info.Text = resources.GetString("rad_Info.Text");
			this.rad_Info.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Info.TextAlign")));
			this.rad_Info.Visible = ((bool)(resources.GetObject("rad_Info.Visible")));
			this.rad_Info.Click += new System.EventHandler(this.rad_Info_Click);
			// 
			// rad_Open
			// 
			this.rad_Open.AccessibleDescription = resources.GetString("rad_Open.AccessibleDescription");
			this.rad_Open.AccessibleName = resources.GetString("rad_Open.AccessibleName");
			this.rad_Open.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_Open.Anchor")));
			this.rad_Open.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_Open.Appearance")));
			this.rad_Open.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_Open.BackgroundImage")));
			this.rad_Open.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Open.CheckAlign")));
			this.rad_Open.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_Open.Dock")));
			this.rad_Open.Enabled = ((bool)(resources.GetObject("rad_Open.Enabled")));
			this.rad_Open.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_Open.FlatStyle")));
			this.rad_Open.Font = ((System.Drawing.Font)(resources.GetObject("rad_Open.Font")));
			this.rad_Open.Image = ((System.Drawing.Image)(resources.GetObject("rad_Open.Image")));
			this.rad_Open.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Open.ImageAlign")));
			this.rad_Open.ImageIndex = ((int)(resources.GetObject("rad_Open.ImageIndex")));
			this.rad_Open.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_Open.ImeMode")));
			this.rad_Open.Location = ((System.Drawing.Point)(resources.GetObject("rad_Open.Location")));
			this.rad_Open.Name = "rad_Open";
			this.rad_Open.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_Open.RightToLeft")));
			this.rad_Open.Size = ((System.Drawing.Size)(resources.GetObject("rad_Open.Size")));
			this.rad_Open.TabIndex = ((int)(resources.GetObject("rad_Open.TabIndex")));
			this.rad_Open.Text = resources.GetString("rad_Open.Text");
			this.rad_Open.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Open.TextAlign")));
			this.rad_Open.Visible = ((bool)(resources.GetObject("rad_Open.Visible")));
			this.rad_Open.Click += new System.EventHandler(this.rad_Open_Click);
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
			// tab_Backup
			// 
			this.tab_Backup.AccessibleDescription = resources.GetString("tab_Backup.AccessibleDescription");
			this.tab_Backup.AccessibleName = resources.GetString("tab_Backup.AccessibleName");
			this.tab_Backup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tab_Backup.Anchor")));
			this.tab_Backup.AutoScroll = ((bool)(resources.GetObject("tab_Backup.AutoScroll")));
			this.tab_Backup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tab_Backup.AutoScrollMargin")));
			this.tab_Backup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tab_Backup.AutoScrollMinSize")));
			this.tab_Backup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tab_Backup.BackgroundImage")));
			this.tab_Backup.Controls.Add(this.groupBox2);
			this.tab_Backup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tab_Backup.Dock")));
			this.tab_Backup.Enabled = ((bool)(resources.GetObject("tab_Backup.Enabled")));
			this.tab_Backup.Font = ((System.Drawing.Font)(resources.GetObject("tab_Backup.Font")));
			this.tab_Backup.ImageIndex = ((int)(resources.GetObject("tab_Backup.ImageIndex")));
			this.tab_Backup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tab_Backup.ImeMode")));
			this.tab_Backup.Location = ((System.Drawing.Point)(resources.GetObject("tab_Backup.Location")));
			this.tab_Backup.Name = "tab_Backup";
			this.tab_Backup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tab_Backup.RightToLeft")));
			this.tab_Backup.Size = ((System.Drawing.Size)(resources.GetObject("tab_Backup.Size")));
			this.tab_Backup.TabIndex = ((int)(resources.GetObject("tab_Backup.TabIndex")));
			this.tab_Backup.Text = resources.GetString("tab_Backup.Text");
			this.tab_Backup.ToolTipText = resources.GetString("tab_Backup.ToolTipText");
			this.tab_Backup.Visible = ((bool)(resources.GetObject("tab_Backup.Visible")));
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
			this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
			this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
			this.groupBox2.Controls.Add(this.gr_Schedule);
			this.groupBox2.Controls.Add(this.rad_Schedule);
			this.groupBox2.Controls.Add(this.rad_User);
			this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
			this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
			this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
			this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
			this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
			this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
			this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = resources.GetString("groupBox2.Text");
			this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
			// 
			// gr_Schedule
			// 
			this.gr_Schedule.AccessibleDescription = resources.GetString("gr_Schedule.AccessibleDescription");
			this.gr_Schedule.AccessibleName = resources.GetString("gr_Schedule.AccessibleName");
			this.gr_Schedule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gr_Schedule.Anchor")));
			this.gr_Schedule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gr_Schedule.BackgroundImage")));
			this.gr_Schedule.Controls.Add(this.lab_NextDate);
			this.gr_Schedule.Controls.Add(this.label2);
			this.gr_Schedule.Controls.Add(this.num_Months);
			this.gr_Schedule.Controls.Add(this.rad_Months);
			this.gr_Schedule.Controls.Add(this.num_Weeks);
			this.gr_Schedule.Controls.Add(this.rad_Weeks);
			this.gr_Schedule.Controls.Add(this.num_Days);
			this.gr_Schedule.Controls.Add(this.rad_Days);
			this.gr_Schedule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gr_Schedule.Dock")));
			this.gr_Schedule.Enabled = ((bool)(resources.GetObject("gr_Schedule.Enabled")));
			this.gr_Schedule.Font = ((System.Drawing.Font)(resources.GetObject("gr_Schedule.Font")));
			this.gr_Schedule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gr_Schedule.ImeMode")));
			this.gr_Schedule.Location = ((System.Drawing.Point)(resources.GetObject("gr_Schedule.Location")));
			this.gr_Schedule.Name = "gr_Schedule";
			this.gr_Schedule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gr_Schedule.RightToLeft")));
			this.gr_Schedule.Size = ((System.Drawing.Size)(resources.GetObject("gr_Schedule.Size")));
			this.gr_Schedule.TabIndex = ((int)(resources.GetObject("gr_Schedule.TabIndex")));
			this.gr_Schedule.TabStop = false;
			this.gr_Schedule.Text = resources.GetString("gr_Schedule.Text");
			this.gr_Schedule.Visible = ((bool)(resources.GetObject("gr_Schedule.Visible")));
			// 
			// lab_NextDate
			// 
			this.lab_NextDate.AccessibleDescription = resources.GetString("lab_NextDate.AccessibleDescription");
			this.lab_NextDate.AccessibleName = resources.GetString("lab_NextDate.AccessibleName");
			this.lab_NextDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lab_NextDate.Anchor")));
			this.lab_NextDate.AutoSize = ((bool)(resources.GetObject("lab_NextDate.AutoSize")));
			this.lab_NextDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lab_NextDate.Dock")));
			this.lab_NextDate.Enabled = ((bool)(resources.GetObject("lab_NextDate.Enabled")));
			this.lab_NextDate.Font = ((System.Drawing.Font)(resources.GetObject("lab_NextDate.Font")));
			this.lab_NextDate.ForeColor = System.Drawing.Color.Navy;
			this.lab_NextDate.Image = ((System.Drawing.Image)(resources.GetObject("lab_NextDate.Image")));
			this.lab_NextDate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_NextDate.ImageAlign")));
			this.lab_NextDate.ImageIndex = ((int)(resources.GetObject("lab_NextDate.ImageIndex")));
			this.lab_NextDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lab_NextDate.ImeMode")));
			this.lab_NextDate.Location = ((System.Drawing.Point)(resources.GetObject("lab_NextDate.Location")));
			this.lab_NextDate.Name = "lab_NextDate";
			this.lab_NextDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lab_NextDate.RightToLeft")));
			this.lab_NextDate.Size = ((System.Drawing.Size)(resources.GetObject("lab_NextDate.Size")));
			this.lab_NextDate.TabIndex = ((int)(resources.GetObject("lab_NextDate.TabIndex")));
			this.lab_NextDate.Text = resources.GetString("lab_NextDate.Text");
			this.lab_NextDate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lab_NextDate.TextAlign")));
			this.lab_NextDate.Visible = ((bool)(resources.GetObject("lab_NextDate.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// num_Months
			// 
			this.num_Months.AccessibleDescription = resources.GetString("num_Months.AccessibleDescription");
			this.num_Months.AccessibleName = resources.GetString("num_Months.AccessibleName");
			this.num_Months.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("num_Months.Anchor")));
			this.num_Months.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("num_Months.Dock")));
			this.num_Months.Enabled = ((bool)(resources.GetObject("num_Months.Enabled")));
			this.num_Months.Font = ((System.Drawing.Font)(resources.GetObject("num_Months.Font")));
			this.num_Months.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("num_Months.ImeMode")));
			this.num_Months.Location = ((System.Drawing.Point)(resources.GetObject("num_Months.Location")));
			this.num_Months.Maximum = new System.Decimal(new int[] {
				12,
				0,
				0,
				0});
			this.num_Months.Minimum = new System.Decimal(new int[] {
				1,
				0,
				0,
				0});
			this.num_Months.Name = "num_Months";
			this.num_Months.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("num_Months.RightToLeft")));
			this.num_Months.Size = ((System.Drawing.Size)(resources.GetObject("num_Months.Size")));
			this.num_Months.TabIndex = ((int)(resources.GetObject("num_Months.TabIndex")));
			this.num_Months.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("num_Months.TextAlign")));
			this.num_Months.ThousandsSeparator = ((bool)(resources.GetObject("num_Months.ThousandsSeparator")));
			this.num_Months.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("num_Months.UpDownAlign")));
			this.num_Months.Value = new System.Decimal(new int[] {
				1,
				0,
				0,
				0});
			this.num_Months.Visible = ((bool)(resources.GetObject("num_Months.Visible")));
			// 
			// rad_Months
			// 
			this.rad_Months.AccessibleDescription = resources.GetString("rad_Months.AccessibleDescription");
			this.rad_Months.AccessibleName = resources.GetString("rad_Months.AccessibleName");
			this.rad_Months.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_Months.Anchor")));
			this.rad_Months.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_Months.Appearance")));
			this.rad_Months.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_Months.BackgroundImage")));
			this.rad_Months.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Months.CheckAlign")));
			this.rad_Months.Checked = true;
			this.rad_Months.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_Months.Dock")));
			this.rad_Months.Enabled = ((bool)(resources.GetObject("rad_Months.Enabled")));
			this.rad_Months.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_Months.FlatStyle")));
			this.rad_Months.Font = ((System.Drawing.Font)(resources.GetObject("rad_Months.Font")));
			this.rad_Months.Image = ((System.Drawing.Image)(resources.GetObject("rad_Months.Image")));
			this.rad_Months.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Months.ImageAlign")));
			this.rad_Months.ImageIndex = ((int)(resources.GetObject("rad_Months.ImageIndex")));
			this.rad_Months.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_Months.ImeMode")));
			this.rad_Months.Location = ((System.Drawing.Point)(resources.GetObject("rad_Months.Location")));
			this.rad_Months.Name = "rad_Months";
			this.rad_Months.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_Months.RightToLeft")));
			this.rad_Months.Size = ((System.Drawing.Size)(resources.GetObject("rad_Months.Size")));
			this.rad_Months.TabIndex = ((int)(resources.GetObject("rad_Months.TabIndex")));
			this.rad_Months.TabStop = true;
			this.rad_Months.Text = resources.GetString("rad_Months.Text");
			this.rad_Months.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Months.TextAlign")));
			this.rad_Months.Visible = ((bool)(resources.GetObject("rad_Months.Visible")));
			this.rad_Months.CheckedChanged += new System.EventHandler(this.rad_Months_CheckedChanged);
			// 
			// num_Weeks
			// 
			this.num_Weeks.AccessibleDescription = resources.GetString("num_Weeks.AccessibleDescription");
			this.num_Weeks.AccessibleName = resources.GetString("num_Weeks.AccessibleName");
			this.num_Weeks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("num_Weeks.Anchor")));
			this.num_Weeks.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("num_Weeks.Dock")));
			this.num_Weeks.Enabled = ((bool)(resources.GetObject("num_Weeks.Enabled")));
			this.num_Weeks.Font = ((System.Drawing.Font)(resources.GetObject("num_Weeks.Font")));
			this.num_Weeks.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("num_Weeks.ImeMode")));
			this.num_Weeks.Location = ((System.Drawing.Point)(resources.GetObject("num_Weeks.Location")));
			this.num_Weeks.Maximum = new System.Decimal(new int[] {
				10,
				0,
				0,
				0});
			this.num_Weeks.Minimum = new System.Decimal(new int[] {
				1,
				0,
				0,
				0});
			this.num_Weeks.Name = "num_Weeks";
			this.num_Weeks.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("num_Weeks.RightToLeft")));
			this.num_Weeks.Size = ((System.Drawing.Size)(resources.GetObject("num_Weeks.Size")));
			this.num_Weeks.TabIndex = ((int)(resources.GetObject("num_Weeks.TabIndex")));
			this.num_Weeks.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("num_Weeks.TextAlign")));
			this.num_Weeks.ThousandsSeparator = ((bool)(resources.GetObject("num_Weeks.ThousandsSeparator")));
			this.num_Weeks.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("num_Weeks.UpDownAlign")));
			this.num_Weeks.Value = new System.Decimal(new int[] {
				1,
				0,
				0,
				0});
			this.num_Weeks.Visible = ((bool)(resources.GetObject("num_Weeks.Visible")));
			// 
			// rad_Weeks
			// 
			this.rad_Weeks.AccessibleDescription = resources.GetString("rad_Weeks.AccessibleDescription");
			this.rad_Weeks.AccessibleName = resources.GetString("rad_Weeks.AccessibleName");
			this.rad_Weeks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_Weeks.Anchor")));
			this.rad_Weeks.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_Weeks.Appearance")));
			this.rad_Weeks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_Weeks.BackgroundImage")));
			this.rad_Weeks.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Weeks.CheckAlign")));
			this.rad_Weeks.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_Weeks.Dock")));
			this.rad_Weeks.Enabled = ((bool)(resources.GetObject("rad_Weeks.Enabled")));
			this.rad_Weeks.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_Weeks.FlatStyle")));
			this.rad_Weeks.Font = ((System.Drawing.Font)(resources.GetObject("rad_Weeks.Font")));
			this.rad_Weeks.Image = ((System.Drawing.Image)(resources.GetObject("rad_Weeks.Image")));
			this.rad_Weeks.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Weeks.ImageAlign")));
			this.rad_Weeks.ImageIndex = ((int)(resources.GetObject("rad_Weeks.ImageIndex")));
			this.rad_Weeks.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_Weeks.ImeMode")));
			this.rad_Weeks.Location = ((System.Drawing.Point)(resources.GetObject("rad_Weeks.Location")));
			this.rad_Weeks.Name = "rad_Weeks";
			this.rad_Weeks.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_Weeks.RightToLeft")));
			this.rad_Weeks.Size = ((System.Drawing.Size)(resources.GetObject("rad_Weeks.Size")));
			this.rad_Weeks.TabIndex = ((int)(resources.GetObject("rad_Weeks.TabIndex")));
			this.rad_Weeks.Text = resources.GetString("rad_Weeks.Text");
			this.rad_Weeks.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Weeks.TextAlign")));
			this.rad_Weeks.Visible = ((bool)(resources.GetObject("rad_Weeks.Visible")));
			this.rad_Weeks.CheckedChanged += new System.EventHandler(this.rad_Weeks_CheckedChanged);
			// 
			// num_Days
			// 
			this.num_Days.AccessibleDescription = resources.GetString("num_Days.AccessibleDescription");
			this.num_Days.AccessibleName = resources.GetString("num_Days.AccessibleName");
			this.num_Days.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("num_Days.Anchor")));
			this.num_Days.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("num_Days.Dock")));
			this.num_Days.Enabled = ((bool)(resources.GetObject("num_Days.Enabled")));
			this.num_Days.Font = ((System.Drawing.Font)(resources.GetObject("num_Days.Font")));
			this.num_Days.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("num_Days.ImeMode")));
			this.num_Days.Location = ((System.Drawing.Point)(resources.GetObject("num_Days.Location")));
			this.num_Days.Minimum = new System.Decimal(new int[] {
				1,
				0,
				0,
				0});
			this.num_Days.Name = "num_Days";
			this.num_Days.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("num_Days.RightToLeft")));
			this.num_Days.Size = ((System.Drawing.Size)(resources.GetObject("num_Days.Size")));
			this.num_Days.TabIndex = ((int)(resources.GetObject("num_Days.TabIndex")));
			this.num_Days.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("num_Days.TextAlign")));
			this.num_Days.ThousandsSeparator = ((bool)(resources.GetObject("num_Days.ThousandsSeparator")));
			this.num_Days.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("num_Days.UpDownAlign")));
			this.num_Days.Value = new System.Decimal(new int[] {
				1,
				0,
				0,
				0});
			this.num_Days.Visible = ((bool)(resources.GetObject("num_Days.Visible")));
			this.num_Days.Click += new System.EventHandler(this.num_Days_Click);
			// 
			// rad_Days
			// 
			this.rad_Days.AccessibleDescription = resources.GetString("rad_Days.AccessibleDescription");
			this.rad_Days.AccessibleName = resources.GetString("rad_Days.AccessibleName");
			this.rad_Days.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_Days.Anchor")));
			this.rad_Days.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_Days.Appearance")));
			this.rad_Days.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_Days.BackgroundImage")));
			this.rad_Days.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Days.CheckAlign")));
			this.rad_Days.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_Days.Dock")));
			this.rad_Days.Enabled = ((bool)(resources.GetObject("rad_Days.Enabled")));
			this.rad_Days.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_Days.FlatStyle")));
			this.rad_Days.Font = ((System.Drawing.Font)(resources.GetObject("rad_Days.Font")));
			this.rad_Days.Image = ((System.Drawing.Image)(resources.GetObject("rad_Days.Image")));
			this.rad_Days.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Days.ImageAlign")));
			this.rad_Days.ImageIndex = ((int)(resources.GetObject("rad_Days.ImageIndex")));
			this.rad_Days.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_Days.ImeMode")));
			this.rad_Days.Location = ((System.Drawing.Point)(resources.GetObject("rad_Days.Location")));
			this.rad_Days.Name = "rad_Days";
			this.rad_Days.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_Days.RightToLeft")));
			this.rad_Days.Size = ((System.Drawing.Size)(resources.GetObject("rad_Days.Size")));
			this.rad_Days.TabIndex = ((int)(resources.GetObject("rad_Days.TabIndex")));
			this.rad_Days.Text = resources.GetString("rad_Days.Text");
			this.rad_Days.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Days.TextAlign")));
			this.rad_Days.Visible = ((bool)(resources.GetObject("rad_Days.Visible")));
			this.rad_Days.CheckedChanged += new System.EventHandler(this.rad_Days_CheckedChanged);
			// 
			// rad_Schedule
			// 
			this.rad_Schedule.AccessibleDescription = resources.GetString("rad_Schedule.AccessibleDescription");
			this.rad_Schedule.AccessibleName = resources.GetString("rad_Schedule.AccessibleName");
			this.rad_Schedule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_Schedule.Anchor")));
			this.rad_Schedule.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_Schedule.Appearance")));
			this.rad_Schedule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_Schedule.BackgroundImage")));
			this.rad_Schedule.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Schedule.CheckAlign")));
			this.rad_Schedule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_Schedule.Dock")));
			this.rad_Schedule.Enabled = ((bool)(resources.GetObject("rad_Schedule.Enabled")));
			this.rad_Schedule.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_Schedule.FlatStyle")));
			this.rad_Schedule.Font = ((System.Drawing.Font)(resources.GetObject("rad_Schedule.Font")));
			this.rad_Schedule.Image = ((System.Drawing.Image)(resources.GetObject("rad_Schedule.Image")));
			this.rad_Schedule.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Schedule.ImageAlign")));
			this.rad_Schedule.ImageIndex = ((int)(resources.GetObject("rad_Schedule.ImageIndex")));
			this.rad_Schedule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_Schedule.ImeMode")));
			this.rad_Schedule.Location = ((System.Drawing.Point)(resources.GetObject("rad_Schedule.Location")));
			this.rad_Schedule.Name = "rad_Schedule";
			this.rad_Schedule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_Schedule.RightToLeft")));
			this.rad_Schedule.Size = ((System.Drawing.Size)(resources.GetObject("rad_Schedule.Size")));
			this.rad_Schedule.TabIndex = ((int)(resources.GetObject("rad_Schedule.TabIndex")));
			this.rad_Schedule.Text = resources.GetString("rad_Schedule.Text");
			this.rad_Schedule.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Schedule.TextAlign")));
			this.rad_Schedule.Visible = ((bool)(resources.GetObject("rad_Schedule.Visible")));
			this.rad_Schedule.CheckedChanged += new System.EventHandler(this.rad_Schedule_CheckedChanged);
			// 
			// rad_User
			// 
			this.rad_User.AccessibleDescription = resources.GetString("rad_User.AccessibleDescription");
			this.rad_User.AccessibleName = resources.GetString("rad_User.AccessibleName");
			this.rad_User.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_User.Anchor")));
			this.rad_User.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_User.Appearance")));
			this.rad_User.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_User.BackgroundImage")));
			this.rad_User.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_User.CheckAlign")));
			this.rad_User.Checked = true;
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
			this.rad_User.TabStop = true;
			this.rad_User.Text = resources.GetString("rad_User.Text");
			this.rad_User.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_User.TextAlign")));
			this.rad_User.Visible = ((bool)(resources.GetObject("rad_User.Visible")));
			this.rad_User.CheckedChanged += new System.EventHandler(this.rad_User_CheckedChanged);
			// 
			// btn_OK
			// 
			this.btn_OK.AccessibleDescription = resources.GetString("btn_OK.AccessibleDescription");
			this.btn_OK.AccessibleName = resources.GetString("btn_OK.AccessibleName");
			this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_OK.Anchor")));
			this.btn_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_OK.BackgroundImage")));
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
			// FormSettings
			// 
			this.AcceptButton = this.btn_Close;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.tab_Control);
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
			this.Name = "FormSettings";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.FormSettings_Load);
			this.tab_Control.ResumeLayout(false);
			this.tab_General.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tab_Files.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tab_Backup.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.gr_Schedule.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.num_Months)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_Weeks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_Days)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		private void FormSettings_Load(object sender, System.EventArgs e)
		{
			// Loads settings on first use so Settings.Doc is filled before it is read.
			if( ! Settings.IsLoaded ) Settings.LoadSettings();
			// Any value other than OpenFileInfo selects rad_Open.
			if( Settings.Doc.FileDoubleClick == DoubleClickAction.OpenFileInfo )
			{rad_Info.Checked = true; rad_Open.Checked = false;}
			else
			{rad_Info.Checked = false; rad_Open.Checked = true;}
		
			if( Settings.Doc.UserBackupMode == BackupMode.UserWants ) rad_User.Checked = true;
			else
			{
				// Checking this unchecks rad_User, which fires both radios' CheckedChanged
				// handlers: gr_Schedule is enabled and UpdateNextDate writes a date counted from
				// today. A stored value outside a spin box's range makes its Value setter throw.
				rad_Schedule.Checked = true;
				// If the stored units match none of these, the designer default of Months stays
				// checked.
				if( Settings.Doc.BackupPeriodUnits == PeriodUnits.Days )
				{rad_Days.Checked = true; num_Days.Value = Settings.Doc.BackupPeriodValue;}
				else if( Settings.Doc.BackupPeriodUnits == PeriodUnits.Weeks )
				{rad_Weeks.Checked = true; num_Weeks.Value = Settings.Doc.BackupPeriodValue;}
				else if( Settings.Doc.BackupPeriodUnits == PeriodUnits.Months )
				{rad_Months.Checked = true; num_Months.Value = Settings.Doc.BackupPeriodValue;}
			}

			// Hooked up only after the stored values are applied, so loading them does not replace
			// the saved next date with one counted from today.
			num_Days.ValueChanged += new EventHandler(num_Days_ValueChanged);
			num_Weeks.ValueChanged += new EventHandler(num_Weeks_ValueChanged);
			num_Months.ValueChanged += new EventHandler(num_Months_ValueChanged);
			// Replaces whatever date the CheckedChanged handlers above computed with the saved
			// one.
			lab_NextDate.Text = Settings.Doc.NextDate;

			// 98 marks a stored password; btn_OK_Click writes 97 when none is chosen.
			if( Settings.Doc.Mark == 98 ) 
			{rad_Password.Checked = true; 
			 // Both boxes get the same text so an unchanged password passes the equality check in
			 // btn_OK_Click.
			 txt_Password.Text = txt_Password2.Text = PHandle.UndoP( Settings.Doc.tip, Settings.Doc.kelt );}
			else rad_NoPassword.Checked = true;
		}

		/// <summary>
		/// The period is written for whichever unit radio is checked, even when user mode is
		/// selected.
		/// </summary>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// Ranges are days 1 to 100 by the NumericUpDown default, weeks 1 to 10, months 1 to
			// 12.
			if(rad_Days.Checked)
			{Settings.Doc.BackupPeriodUnits=PeriodUnits.Days; Settings.Doc.BackupPeriodValue=(int)num_Days.Value;}
			else if(rad_Weeks.Checked)
			{Settings.Doc.BackupPeriodUnits=PeriodUnits.Weeks; Settings.Doc.BackupPeriodValue=(int)num_Weeks.Value;}
			else if(rad_Months.Checked) 
			{Settings.Doc.BackupPeriodUnits=PeriodUnits.Months; Settings.Doc.BackupPeriodValue=(int)num_Months.Value;}
			// Stored as the displayed short-date text, so its format follows the culture current
			// when saved.
			Settings.Doc.NextDate = lab_NextDate.Text;
				
			// Only Mark changes here; tip and kelt keep their previous values.
			if(rad_NoPassword.Checked) Settings.Doc.Mark=97;
			else if(rad_Password.Checked)
			{
				// An ordinal string comparison, so two empty boxes count as equal.
				if(txt_Password.Text!=txt_Password2.Text)
				{
					ShowMessage.SimpleWarning( LocalManager.GetString("PasswordsNotEqual") );
					// The backup period and NextDate were already written to Settings.Doc above;
					// returning here leaves them changed in memory but not saved.
					return;
				}
				Settings.Doc.Mark=98;
				// tip and kelt are stored together; load passes both back to PHandle.UndoP.
				Settings.Doc.tip = PHandle.DoP(txt_Password.Text,out Settings.Doc.kelt);
			}
			// Settings are written even if nothing changed; a false return means the save failed.
			if( Settings.SaveSettings())
				ShowMessage.SimpleInfo( LocalManager.GetString("SettingsSaved"));
			else
			{
				ShowMessage.SimpleError( LocalManager.GetString("UnknownError"));
				// Keeps the dialog open after a failed save so the user can retry or cancel.
				this.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Takes effect in Settings.Doc as soon as it is clicked, not on OK; only SaveSettings
		/// persists it.
		/// </summary>
		private void rad_Open_Click(object sender, System.EventArgs e)
		{
			Settings.Doc.FileDoubleClick = DoubleClickAction.OpenWithDefaultProgram;
		}

		/// <summary>
		/// Like rad_Open_Click, this updates Settings.Doc at once rather than on OK.
		/// </summary>
		private void rad_Info_Click(object sender, System.EventArgs e)
		{
			Settings.Doc.FileDoubleClick = DoubleClickAction.OpenFileInfo;
		}

		private void rad_User_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radios share a group, so unchecking rad_User also fires this and enables the
			// schedule.
			if(rad_User.Checked)
			{gr_Schedule.Enabled = false; Settings.Doc.UserBackupMode = BackupMode.UserWants;}
			else gr_Schedule.Enabled = true;
		}

		/// <summary>
		/// Switching to schedule mode resets the label to a date counted from today with the
		/// current spin value.
		/// </summary>
		private void rad_Schedule_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rad_Schedule.Checked) {Settings.Doc.UserBackupMode=BackupMode.Schedule; UpdateNextDate();}
		}

		/// <summary>
		/// Reuses the checked unit's ValueChanged handler to refresh lab_NextDate; if no unit radio
		/// is checked, the label is left unchanged.
		/// </summary>
		private void UpdateNextDate()
		{
			if(rad_Days.Checked) num_Days_ValueChanged(this, EventArgs.Empty);
			else if(rad_Weeks.Checked) num_Weeks_ValueChanged(this, EventArgs.Empty);
			else if(rad_Months.Checked) num_Months_ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Each unit radio enables only its own spin box, so exactly one period value can be edited
		/// at a time.
		/// </summary>
		private void rad_Days_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rad_Days.Checked)
			{num_Days.Enabled = true;num_Weeks.Enabled=false;num_Months.Enabled=false;UpdateNextDate();}
		}

		private void rad_Weeks_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rad_Weeks.Checked)
			{num_Days.Enabled = false;num_Weeks.Enabled=true;num_Months.Enabled=false;UpdateNextDate();}
		}

		private void rad_Months_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rad_Months.Checked)
			{num_Days.Enabled = false;num_Weeks.Enabled=false;num_Months.Enabled=true;UpdateNextDate();}
		}

		private void num_Days_Click(object sender, System.EventArgs e)
		{}

		/// <summary>
		/// A value of 3 gives today plus 3 days, formatted as a short date in the current culture.
		/// </summary>
		private void num_Days_ValueChanged(object sender, System.EventArgs e)
		{lab_NextDate.Text = DateTime.Today.AddDays((double)num_Days.Value).ToShortDateString();}

		/// <summary>
		/// Two weeks gives today plus 14 days.
		/// </summary>
		private void num_Weeks_ValueChanged(object sender, System.EventArgs e)
		{lab_NextDate.Text = DateTime.Today.AddDays((double)(num_Weeks.Value*7)).ToShortDateString();}

		/// <summary>
		/// AddMonths clamps to the month's last day, so Jan 31 plus one month gives Feb 28 or 29.
		/// </summary>
		private void num_Months_ValueChanged(object sender, System.EventArgs e)
		{lab_NextDate.Text = DateTime.Today.AddMonths((int)num_Months.Value).ToShortDateString();}

		private void label3_Click(object sender, System.EventArgs e)
		{}

		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{}

		private void rad_NoPassword_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the radio that becomes checked acts; the password text is kept, so switching
			// back to rad_Password shows it again.
			if(rad_NoPassword.Checked)
			{
				lab_Pas.Enabled=lab_Pas2.Enabled=txt_Password.Enabled=txt_Password2.Enabled=false;
			}
		}

		private void rad_Password_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rad_Password.Checked)
			{
				// Re-enables both labels and both boxes that rad_NoPassword_CheckedChanged
				// disabled.
				lab_Pas.Enabled=lab_Pas2.Enabled=txt_Password.Enabled=txt_Password2.Enabled=true;
			}
		}
	}
}
