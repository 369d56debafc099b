using System;
using CommonLibrary;
using PreviewFile;
using System.Resources;


namespace Browser
{
	public class FormPreview : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton rad_Now;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton rad_Later;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btn_OK;
		public System.Windows.Forms.Button btn_Exit;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.TextBox txt_k;
		public System.Windows.Forms.TextBox txt_nm;
        private System.Windows.Forms.LinkLabel link_ru;
        private System.Windows.Forms.LinkLabel link_en;
		public bool exit = true;
		
		private System.ComponentModel.Container components = null;

        public FormPreview()
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormPreview));
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            rad_Now = new System.Windows.Forms.RadioButton();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            rad_Later = new System.Windows.Forms.RadioButton();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            txt_k = new System.Windows.Forms.TextBox();
            btn_OK = new System.Windows.Forms.Button();
            btn_Exit = new System.Windows.Forms.Button();
            txt_nm = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            link_ru = new System.Windows.Forms.LinkLabel();
            link_en = new System.Windows.Forms.LinkLabel();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.AccessibleDescription = resources.GetString("pictureBox1.AccessibleDescription");
            pictureBox1.AccessibleName = resources.GetString("pictureBox1.AccessibleName");
            pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox1.Anchor")));
            pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            pictureBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox1.Dock")));
            pictureBox1.Enabled = ((bool)(resources.GetObject("pictureBox1.Enabled")));
            pictureBox1.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox1.Font")));
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox1.ImeMode")));
            pictureBox1.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox1.Location")));
            pictureBox1.Name = "pictureBox1";
            pictureBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox1.RightToLeft")));
            pictureBox1.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox1.Size")));
            pictureBox1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox1.SizeMode")));
            pictureBox1.TabIndex = ((int)(resources.GetObject("pictureBox1.TabIndex")));
            pictureBox1.TabStop = false;
            pictureBox1.Text = resources.GetString("pictureBox1.Text");
            pictureBox1.Visible = ((bool)(resources.GetObject("pictureBox1.Visible")));
            // 
            // label1
            // 
            label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            label1.AccessibleName = resources.GetString("label1.AccessibleName");
            label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
            label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
            label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
            label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
            label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
            label1.ForeColor = System.Drawing.Color.DarkBlue;
            label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
            label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
            label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
            label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
            label1.Name = "label1";
            label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
            label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
            label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
            label1.Text = resources.GetString("label1.Text");
            label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
            label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
            // 
            // label2
            // 
            label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
            label2.AccessibleName = resources.GetString("label2.AccessibleName");
            label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
            label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
            label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
            label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
            label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
            label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
            label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
            label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
            label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
            label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
            label2.Name = "label2";
            label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
            label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
            label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
            label2.Text = resources.GetString("label2.Text");
            label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
            label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
            // 
            // rad_Now
            // 
            rad_Now.AccessibleDescription = resources.GetString("rad_Now.AccessibleDescription");
            rad_Now.AccessibleName = resources.GetString("rad_Now.AccessibleName");
            rad_Now.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_Now.Anchor")));
            rad_Now.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_Now.Appearance")));
            rad_Now.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_Now.BackgroundImage")));
            rad_Now.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Now.CheckAlign")));
            rad_Now.Checked = true;
            rad_Now.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_Now.Dock")));
            rad_Now.Enabled = ((bool)(resources.GetObject("rad_Now.Enabled")));
            rad_Now.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_Now.FlatStyle")));
            rad_Now.Font = ((System.Drawing.Font)(resources.GetObject("rad_Now.Font")));
            rad_Now.Image = ((System.Drawing.Image)(resources.GetObject("rad_Now.Image")));
            rad_Now.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Now.ImageAlign")));
            rad_Now.ImageIndex = ((int)(resources.GetObject("rad_Now.ImageIndex")));
            rad_Now.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_Now.ImeMode")));
            rad_Now.Location = ((System.Drawing.Point)(resources.GetObject("rad_Now.Location")));
            rad_Now.Name = "rad_Now";
            rad_Now.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_Now.RightToLeft")));
            rad_Now.Size = ((System.Drawing.Size)(resources.GetObject("rad_Now.Size")));
            rad_Now.TabIndex = ((int)(resources.GetObject("rad_Now.TabIndex")));
            rad_Now.TabStop = true;
            rad_Now.Text = resources.GetString("rad_Now.Text");
            rad_Now.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Now.TextAlign")));
            rad_Now.Visible = ((bool)(resources.GetObject("rad_Now.Visible")));
            rad_Now.CheckedChanged += new System.EventHandler(this.rad_Now_CheckedChanged);
            // 
            // label3
            // 
            label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
            label3.AccessibleName = resources.GetString("label3.AccessibleName");
            label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
            label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
            label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
            label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
            label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
            label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
            label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
            label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
            label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
            label3.Name = "label3";
            label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
            label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
            label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
            label3.Text = resources.GetString("label3.Text");
            label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
            label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
            // 
            // label4
            // 
            label4.AccessibleDescription = resources.GetString("label4.AccessibleDescription");
            label4.AccessibleName = resources.GetString("label4.AccessibleName");
            label4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label4.Anchor")));
            label4.AutoSize = ((bool)(resources.GetObject("label4.AutoSize")));
            label4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label4.Dock")));
            label4.Enabled = ((bool)(resources.GetObject("label4.Enabled")));
            label4.Font = ((System.Drawing.Font)(resources.GetObject("label4.Font")));
            label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
            label4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.ImageAlign")));
            label4.ImageIndex = ((int)(resources.GetObject("label4.ImageIndex")));
            label4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label4.ImeMode")));
            label4.Location = ((System.Drawing.Point)(resources.GetObject("label4.Location")));
            label4.Name = "label4";
            label4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label4.RightToLeft")));
            label4.Size = ((System.Drawing.Size)(resources.GetObject("label4.Size")));
            label4.TabIndex = ((int)(resources.GetObject("label4.TabIndex")));
            label4.Text = resources.GetString("label4.Text");
            label4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.TextAlign")));
            label4.Visible = ((bool)(resources.GetObject("label4.Visible")));
            // 
            // rad_Later
            // 
            rad_Later.AccessibleDescription = resources.GetString("rad_Later.AccessibleDescription");
            rad_Later.AccessibleName = resources.GetString("rad_Later.AccessibleName");
            rad_Later.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rad_Later.Anchor")));
            rad_Later.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rad_Later.Appearance")));
            rad_Later.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rad_Later.BackgroundImage")));
            rad_Later.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Later.CheckAlign")));
            rad_Later.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rad_Later.Dock")));
            rad_Later.Enabled = ((bool)(resources.GetObject("rad_Later.Enabled")));
            rad_Later.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rad_Later.FlatStyle")));
            rad_Later.Font = ((System.Drawing.Font)(resources.GetObject("rad_Later.Font")));
            rad_Later.Image = ((System.Drawing.Image)(resources.GetObject("rad_Later.Image")));
            rad_Later.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Later.ImageAlign")));
            rad_Later.ImageIndex = ((int)(resources.GetObject("rad_Later.ImageIndex")));
            rad_Later.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rad_Later.ImeMode")));
            rad_Later.Location = ((System.Drawing.Point)(resources.GetObject("rad_Later.Location")));
            rad_Later.Name = "rad_Later";
            rad_Later.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rad_Later.RightToLeft")));
            rad_Later.Size = ((System.Drawing.Size)(resources.GetObject("rad_Later.Size")));
            rad_Later.TabIndex = ((int)(resources.GetObject("rad_Later.TabIndex")));
            rad_Later.Text = resources.GetString("rad_Later.Text");
            rad_Later.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rad_Later.TextAlign")));
            rad_Later.Visible = ((bool)(resources.GetObject("rad_Later.Visible")));
            rad_Later.CheckedChanged += new System.EventHandler(this.rad_Later_CheckedChanged);
            // 
            // label5
            // 
            label5.AccessibleDescription = resources.GetString("label5.AccessibleDescription");
            label5.AccessibleName = resources.GetString("label5.AccessibleName");
            label5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label5.Anchor")));
            label5.AutoSize = ((bool)(resources.GetObject("label5.AutoSize")));
            label5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label5.Dock")));
            label5.Enabled = ((bool)(resources.GetObject("label5.Enabled")));
            label5.Font = ((System.Drawing.Font)(resources.GetObject("label5.Font")));
            label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
            label5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.ImageAlign")));
            label5.ImageIndex = ((int)(resources.GetObject("label5.ImageIndex")));
            label5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label5.ImeMode")));
            label5.Location = ((System.Drawing.Point)(resources.GetObject("label5.Location")));
            label5.Name = "label5";
            label5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label5.RightToLeft")));
            label5.Size = ((System.Drawing.Size)(resources.GetObject("label5.Size")));
            label5.TabIndex = ((int)(resources.GetObject("label5.TabIndex")));
            label5.Text = resources.GetString("label5.Text");
            label5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.TextAlign")));
            label5.Visible = ((bool)(resources.GetObject("label5.Visible")));
            // 
            // label6
            // 
            label6.AccessibleDescription = resources.GetString("label6.AccessibleDescription");
            label6.AccessibleName = resources.GetString("label6.AccessibleName");
            label6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label6.Anchor")));
            label6.AutoSize = ((bool)(resources.GetObject("label6.AutoSize")));
            label6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label6.Dock")));
            label6.Enabled = ((bool)(resources.GetObject("label6.Enabled")));
            label6.Font = ((System.Drawing.Font)(resources.GetObject("label6.Font")));
            label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
            label6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.ImageAlign")));
            label6.ImageIndex = ((int)(resources.GetObject("label6.ImageIndex")));
            label6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label6.ImeMode")));
            label6.Location = ((System.Drawing.Point)(resources.GetObject("label6.Location")));
            label6.Name = "label6";
            label6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label6.RightToLeft")));
            label6.Size = ((System.Drawing.Size)(resources.GetObject("label6.Size")));
            label6.TabIndex = ((int)(resources.GetObject("label6.TabIndex")));
            label6.Text = resources.GetString("label6.Text");
            label6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.TextAlign")));
            label6.Visible = ((bool)(resources.GetObject("label6.Visible")));
            // 
            // txt_k
            // 
            txt_k.AccessibleDescription = resources.GetString("txt_k.AccessibleDescription");
            txt_k.AccessibleName = resources.GetString("txt_k.AccessibleName");
            txt_k.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txt_k.Anchor")));
            txt_k.AutoSize = ((bool)(resources.GetObject("txt_k.AutoSize")));
            txt_k.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_k.BackgroundImage")));
            txt_k.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txt_k.Dock")));
            txt_k.Enabled = ((bool)(resources.GetObject("txt_k.Enabled")));
            txt_k.Font = ((System.Drawing.Font)(resources.GetObject("txt_k.Font")));
            txt_k.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txt_k.ImeMode")));
            txt_k.Location = ((System.Drawing.Point)(resources.GetObject("txt_k.Location")));
            txt_k.MaxLength = ((int)(resources.GetObject("txt_k.MaxLength")));
            txt_k.Multiline = ((bool)(resources.GetObject("txt_k.Multiline")));
            txt_k.Name = "txt_k";
            txt_k.PasswordChar = ((char)(resources.GetObject("txt_k.PasswordChar")));
            txt_k.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txt_k.RightToLeft")));
            txt_k.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txt_k.ScrollBars")));
            txt_k.Size = ((System.Drawing.Size)(resources.GetObject("txt_k.Size")));
            txt_k.TabIndex = ((int)(resources.GetObject("txt_k.TabIndex")));
            txt_k.Text = resources.GetString("txt_k.Text");
            txt_k.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txt_k.TextAlign")));
            txt_k.Visible = ((bool)(resources.GetObject("txt_k.Visible")));
            txt_k.WordWrap = ((bool)(resources.GetObject("txt_k.WordWrap")));
            // 
            // btn_OK
            // 
            btn_OK.AccessibleDescription = resources.GetString("btn_OK.AccessibleDescription");
            btn_OK.AccessibleName = resources.GetString("btn_OK.AccessibleName");
            btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_OK.Anchor")));
            btn_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_OK.BackgroundImage")));
            btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btn_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_OK.Dock")));
            btn_OK.Enabled = ((bool)(resources.GetObject("btn_OK.Enabled")));
            btn_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_OK.FlatStyle")));
            btn_OK.Font = ((System.Drawing.Font)(resources.GetObject("btn_OK.Font")));
            btn_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_OK.Image")));
            btn_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_OK.ImageAlign")));
            btn_OK.ImageIndex = ((int)(resources.GetObject("btn_OK.ImageIndex")));
            btn_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_OK.ImeMode")));
            btn_OK.Location = ((System.Drawing.Point)(resources.GetObject("btn_OK.Location")));
            btn_OK.Name = "btn_OK";
            btn_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_OK.RightToLeft")));
            btn_OK.Size = ((System.Drawing.Size)(resources.GetObject("btn_OK.Size")));
            btn_OK.TabIndex = ((int)(resources.GetObject("btn_OK.TabIndex")));
            btn_OK.Text = resources.GetString("btn_OK.Text");
            btn_OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_OK.TextAlign")));
            btn_OK.Visible = ((bool)(resources.GetObject("btn_OK.Visible")));
            btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Exit
            // 
            btn_Exit.AccessibleDescription = resources.GetString("btn_Exit.AccessibleDescription");
            btn_Exit.AccessibleName = resources.GetString("btn_Exit.AccessibleName");
            btn_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Exit.Anchor")));
            btn_Exit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Exit.BackgroundImage")));
            btn_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btn_Exit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Exit.Dock")));
            btn_Exit.Enabled = ((bool)(resources.GetObject("btn_Exit.Enabled")));
            btn_Exit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Exit.FlatStyle")));
            btn_Exit.Font = ((System.Drawing.Font)(resources.GetObject("btn_Exit.Font")));
            btn_Exit.Image = ((System.Drawing.Image)(resources.GetObject("btn_Exit.Image")));
            btn_Exit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Exit.ImageAlign")));
            btn_Exit.ImageIndex = ((int)(resources.GetObject("btn_Exit.ImageIndex")));
            btn_Exit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Exit.ImeMode")));
            btn_Exit.Location = ((System.Drawing.Point)(resources.GetObject("btn_Exit.Location")));
            btn_Exit.Name = "btn_Exit";
            btn_Exit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Exit.RightToLeft")));
            btn_Exit.Size = ((System.Drawing.Size)(resources.GetObject("btn_Exit.Size")));
            btn_Exit.TabIndex = ((int)(resources.GetObject("btn_Exit.TabIndex")));
            btn_Exit.Text = resources.GetString("btn_Exit.Text");
            btn_Exit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Exit.TextAlign")));
            btn_Exit.Visible = ((bool)(resources.GetObject("btn_Exit.Visible")));
            btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // txt_nm
            // 
            txt_nm.AccessibleDescription = resources.GetString("txt_nm.AccessibleDescription");
            txt_nm.AccessibleName = resources.GetString("txt_nm.AccessibleName");
            txt_nm.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txt_nm.Anchor")));
            txt_nm.AutoSize = ((bool)(resources.GetObject("txt_nm.AutoSize")));
            txt_nm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_nm.BackgroundImage")));
            txt_nm.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txt_nm.Dock")));
            txt_nm.Enabled = ((bool)(resources.GetObject("txt_nm.Enabled")));
            txt_nm.Font = ((System.Drawing.Font)(resources.GetObject("txt_nm.Font")));
            txt_nm.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txt_nm.ImeMode")));
            txt_nm.Location = ((System.Drawing.Point)(resources.GetObject("txt_nm.Location")));
            txt_nm.MaxLength = ((int)(resources.GetObject("txt_nm.MaxLength")));
            txt_nm.Multiline = ((bool)(resources.GetObject("txt_nm.Multiline")));
            txt_nm.Name = "txt_nm";
            txt_nm.PasswordChar = ((char)(resources.GetObject("txt_nm.PasswordChar")));
            txt_nm.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txt_nm.RightToLeft")));
            txt_nm.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txt_nm.ScrollBars")));
            txt_nm.Size = ((System.Drawing.Size)(resources.GetObject("txt_nm.Size")));
            txt_nm.TabIndex = ((int)(resources.GetObject("txt_nm.TabIndex")));
            txt_nm.Text = resources.GetString("txt_nm.Text");
            txt_nm.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txt_nm.TextAlign")));
            txt_nm.Visible = ((bool)(resources.GetObject("txt_nm.Visible")));
            txt_nm.WordWrap = ((bool)(resources.GetObject("txt_nm.WordWrap")));
            // 
            // label7
            // 
            label7.AccessibleDescription = resources.GetString("label7.AccessibleDescription");
            label7.AccessibleName = resources.GetString("label7.AccessibleName");
            label7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label7.Anchor")));
            label7.AutoSize = ((bool)(resources.GetObject("label7.AutoSize")));
            label7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label7.Dock")));
            label7.Enabled = ((bool)(resources.GetObject("label7.Enabled")));
            label7.Font = ((System.Drawing.Font)(resources.GetObject("label7.Font")));
            label7.Image = ((System.Drawing.Image)(resources.GetObject("label7.Image")));
            label7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.ImageAlign")));
            label7.ImageIndex = ((int)(resources.GetObject("label7.ImageIndex")));
            label7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label7.ImeMode")));
            label7.Location = ((System.Drawing.Point)(resources.GetObject("label7.Location")));
            label7.Name = "label7";
            label7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label7.RightToLeft")));
            label7.Size = ((System.Drawing.Size)(resources.GetObject("label7.Size")));
            label7.TabIndex = ((int)(resources.GetObject("label7.TabIndex")));
            label7.Text = resources.GetString("label7.Text");
            label7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.TextAlign")));
            label7.Visible = ((bool)(resources.GetObject("label7.Visible")));
            // 
            // link_ru
            // 
            link_ru.AccessibleDescription = resources.GetString("link_ru.AccessibleDescription");
            link_ru.AccessibleName = resources.GetString("link_ru.AccessibleName");
            link_ru.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("link_ru.Anchor")));
            link_ru.AutoSize = ((bool)(resources.GetObject("link_ru.AutoSize")));
            link_ru.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("link_ru.Dock")));
            link_ru.Enabled = ((bool)(resources.GetObject("link_ru.Enabled")));
            link_ru.Font = ((System.Drawing.Font)(resources.GetObject("link_ru.Font")));
            link_ru.Image = ((System.Drawing.Image)(resources.GetObject("link_ru.Image")));
            link_ru.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("link_ru.ImageAlign")));
            link_ru.ImageIndex = ((int)(resources.GetObject("link_ru.ImageIndex")));
            link_ru.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("link_ru.ImeMode")));
            link_ru.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("link_ru.LinkArea")));
            link_ru.Location = ((System.Drawing.Point)(resources.GetObject("link_ru.Location")));
            link_ru.Name = "link_ru";
            link_ru.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("link_ru.RightToLeft")));
            link_ru.Size = ((System.Drawing.Size)(resources.GetObject("link_ru.Size")));
            link_ru.TabIndex = ((int)(resources.GetObject("link_ru.TabIndex")));
            link_ru.TabStop = true;
            link_ru.Text = resources.GetString("link_ru.Text");
            link_ru.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("link_ru.TextAlign")));
            link_ru.Visible = ((bool)(resources.GetObject("link_ru.Visible")));
            link_ru.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // link_en
            // 
            link_en.AccessibleDescription = resources.GetString("link_en.AccessibleDescription");
            link_en.AccessibleName = resources.GetString("link_en.AccessibleName");
            link_en.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("link_en.Anchor")));
            link_en.AutoSize = ((bool)(resources.GetObject("link_en.AutoSize")));
            link_en.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("link_en.Dock")));
            link_en.Enabled = ((bool)(resources.GetObject("link_en.Enabled")));
            link_en.Font = ((System.Drawing.Font)(resources.GetObject("link_en.Font")));
            link_en.Image = ((System.Drawing.Image)(resources.GetObject("link_en.Image")));
            link_en.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("link_en.ImageAlign")));
            link_en.ImageIndex = ((int)(resources.GetObject("link_en.ImageIndex")));
            link_en.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("link_en.ImeMode")));
            link_en.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("link_en.LinkArea")));
            link_en.Location = ((System.Drawing.Point)(resources.GetObject("link_en.Location")));
            link_en.Name = "link_en";
            link_en.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("link_en.RightToLeft")));
            link_en.Size = ((System.Drawing.Size)(resources.GetObject("link_en.Size")));
            link_en.TabIndex = ((int)(resources.GetObject("link_en.TabIndex")));
            link_en.TabStop = true;
            link_en.Text = resources.GetString("link_en.Text");
            link_en.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("link_en.TextAlign")));
            link_en.Visible = ((bool)(resources.GetObject("link_en.Visible")));
            link_en.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // FormPreview
            // 
            AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            AccessibleName = resources.GetString("$this.AccessibleName");
            AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            BackColor = System.Drawing.Color.Gainsboro;
            BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            ControlBox = false;
            Controls.Add(link_en);
            Controls.Add(link_ru);
            Controls.Add(txt_nm);
            Controls.Add(label7);
            Controls.Add(btn_Exit);
            Controls.Add(btn_OK);
            Controls.Add(txt_k);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(rad_Later);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(rad_Now);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(pictureBox1);
            Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            MaximizeBox = false;
            MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            MinimizeBox = false;
            MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            Name = "FormPreview";
            RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            Text = resources.GetString("$this.Text");
            ResumeLayout(false);

		}
		#endregion

		private void btn_Exit_Click(object sender, System.EventArgs e)
		{
			if( exit ) System.Windows.Forms.Application.Exit();
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			if( rad_Later.Checked ) this.DialogResult = System.Windows.Forms.DialogResult.No;
		}

		private void rad_Later_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rad_Later.Checked ) { txt_nm.Enabled = false; txt_k.Enabled = false; }
		}

		private void rad_Now_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rad_Now.Checked ) { txt_nm.Enabled = true; txt_k.Enabled = true; }
		}

        private void LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (sender == link_en) OpenWithStartInfo(Settings.Doc.PurchaseUrlEn);
            else OpenWithStartInfo(Settings.Doc.PurchaseUrlRu);
        }
		public void OpenWithStartInfo(string url)
		{
			System.Diagnostics.ProcessStartInfo pr = new System.Diagnostics.ProcessStartInfo("IExplore.exe");
			pr.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
			pr.Arguments = url;
			System.Diagnostics.Process.Start(pr);
		}
	}
}
