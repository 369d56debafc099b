/*
 * Modal dialog for a species' Latin and common names. Callers set LatinValue and CommonValue, show
 * it, and read both back after OK; Enter and Esc trigger OK and Cancel.
 */
using System;
using System.Windows.Forms;

namespace FormsLibrary
{
	/// <summary>
	/// Латинское и русское (общее) название вида для списка видов.
	/// </summary>
	public class FormSpeciesItem : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lab_Latin;
		private System.Windows.Forms.TextBox txt_Latin;
		private System.Windows.Forms.Label lab_Common;
		private System.Windows.Forms.TextBox txt_Common;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Cancel;

		public FormSpeciesItem()
		{
			// Changes the UI culture of the calling thread itself, so it stays in effect after
			// this dialog closes.
			System.Threading.Thread.CurrentThread.CurrentUICulture = CommonLibrary.LocalManager.CurrentCulture;
			InitializeComponent();
		}

		/// <summary>
		/// Латинское название.
		/// </summary>
		public string LatinValue
		{
			get { return txt_Latin.Text; }
			set { txt_Latin.Text = value; }
		}

		/// <summary>
		/// Общее название.
		/// </summary>
		public string CommonValue
		{
			get { return txt_Common.Text; }
			set { txt_Common.Text = value; }
		}

		private void InitializeComponent()
		{
			// Свойства заданы здесь же, без файла ресурсов
			this.lab_Latin = new System.Windows.Forms.Label();
			this.txt_Latin = new System.Windows.Forms.TextBox();
			this.lab_Common = new System.Windows.Forms.Label();
			this.txt_Common = new System.Windows.Forms.TextBox();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// lab_Latin
			this.lab_Latin.Location = new System.Drawing.Point(8, 19);
			this.lab_Latin.Name = "lab_Latin";
			this.lab_Latin.Size = new System.Drawing.Size(112, 16);
			this.lab_Latin.Text = "Latin name:";
			// txt_Latin
			this.txt_Latin.Location = new System.Drawing.Point(128, 16);
			this.txt_Latin.Name = "txt_Latin";
			this.txt_Latin.Size = new System.Drawing.Size(280, 20);
			this.txt_Latin.TabIndex = 0;
			// lab_Common
			this.lab_Common.Location = new System.Drawing.Point(8, 47);
			this.lab_Common.Name = "lab_Common";
			this.lab_Common.Size = new System.Drawing.Size(112, 16);
			this.lab_Common.Text = "Common name:";
			// txt_Common
			this.txt_Common.Location = new System.Drawing.Point(128, 44);
			this.txt_Common.Name = "txt_Common";
			this.txt_Common.Size = new System.Drawing.Size(280, 20);
			this.txt_Common.TabIndex = 1;
			// btn_OK
			this.btn_OK.Location = new System.Drawing.Point(232, 80);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(80, 28);
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "OK";
			// btn_Cancel
			this.btn_Cancel.Location = new System.Drawing.Point(320, 80);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(88, 28);
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.TabIndex = 3;
			this.btn_Cancel.Text = "Cancel";
			// FormSpeciesItem
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(416, 116);
			this.Controls.Add(this.lab_Latin);
			this.Controls.Add(this.txt_Latin);
			this.Controls.Add(this.lab_Common);
			this.Controls.Add(this.txt_Common);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.btn_Cancel);
			this.Name = "FormSpeciesItem";
			this.Text = "Species";
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
