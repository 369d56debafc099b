/*
 * Dialog that chooses what a double-click on a file does. On load it shows the current value from
 * Settings.Doc, and OK writes the choice back and saves the settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CommonLibrary;

namespace ControlFiles
{
	/// <summary>
	/// Настройки списка файлов: действие по двойному нажатию на файл.
	/// </summary>
	public class FormFileSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rad_Info;
		private System.Windows.Forms.RadioButton rad_Open;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;

		public FormFileSettings()
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = LocalManager.CurrentCulture;
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rad_Info = new System.Windows.Forms.RadioButton();
			this.rad_Open = new System.Windows.Forms.RadioButton();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rad_Info);
			this.groupBox1.Controls.Add(this.rad_Open);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(304, 80);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Double-click on a file";
			// 
			// rad_Info
			// 
			this.rad_Info.Location = new System.Drawing.Point(16, 20);
			this.rad_Info.Name = "rad_Info";
			this.rad_Info.Size = new System.Drawing.Size(280, 24);
			this.rad_Info.TabIndex = 0;
			this.rad_Info.Text = "Opens the file's information";
			// 
			// rad_Open
			// 
			this.rad_Open.Location = new System.Drawing.Point(16, 48);
			this.rad_Open.Name = "rad_Open";
			this.rad_Open.Size = new System.Drawing.Size(280, 24);
			this.rad_Open.TabIndex = 1;
			this.rad_Open.Text = "Opens the file with its program";
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Location = new System.Drawing.Point(144, 96);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 24);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(232, 96);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(80, 24);
			this.btn_Cancel.TabIndex = 2;
			this.btn_Cancel.Text = "Cancel";
			// 
			// FormFileSettings
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(320, 128);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormFileSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "File list settings";
			this.Load += new System.EventHandler(this.FormFileSettings_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void FormFileSettings_Load(object sender, System.EventArgs e)
		{
			// Settings are loaded on demand, so the radio buttons show the stored value even if
			// nothing loaded the settings earlier.
			if( ! Settings.IsLoaded ) Settings.LoadSettings();
			if( Settings.Doc.FileDoubleClick == DoubleClickAction.OpenFileInfo ) rad_Info.Checked = true;
			else rad_Open.Checked = true;
		}

		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// Any state other than rad_Open being checked is saved as OpenFileInfo.
			Settings.Doc.FileDoubleClick = rad_Open.Checked ? DoubleClickAction.OpenWithDefaultProgram : DoubleClickAction.OpenFileInfo;
			if( ! Settings.SaveSettings() )
			{
				ShowMessage.SimpleError( LocalManager.GetString("UnknownError") );
				// The OK button carries DialogResult.OK, so resetting it keeps the dialog open
				// after a failed save. The new value still stays in Settings.Doc in memory.
				this.DialogResult = DialogResult.None;
			}
		}
	}
}
