/*
 * About box showing the product name and a registration line. The line reads "Unregistered" when
 * Settings.do_shoi is true and "Registered" otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace FieldDiary
{
	/// <summary>
	/// О программе
	/// </summary>
	public class FormAbout : System.Windows.Forms.Form
	{
		private Label lab_Product;
		private Label lab_Registration;
		private Button btn_OK;

		public FormAbout()
		{
			InitializeComponent();
			lab_Product.Text = "Field Diary";
			lab_Registration.Text = LocalManager.GetString(Settings.do_shoi ? "Unregistered" : "Registered");
		}

		private void InitializeComponent()
		{
			this.lab_Product = new Label();
			this.lab_Registration = new Label();
			this.btn_OK = new Button();
			this.SuspendLayout();
			this.lab_Product.Location = new Point(8, 8);
			this.lab_Product.Size = new Size(280, 20);
			this.lab_Registration.Location = new Point(8, 32);
			this.lab_Registration.Size = new Size(280, 20);
			this.btn_OK.DialogResult = DialogResult.OK;
			this.btn_OK.Location = new Point(213, 60);
			this.btn_OK.Size = new Size(75, 24);
			this.btn_OK.Text = "OK";
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_OK;
			this.ClientSize = new Size(296, 92);
			this.Controls.AddRange(new Control[] { this.lab_Product, this.lab_Registration, this.btn_OK });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}
