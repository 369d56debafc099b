/*
 * Startup dialog that closes with OK only when the typed password matches. A wrong entry shows a
 * warning and clears the box, and Cancel closes the dialog with a Cancel result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace FieldDiary
{
	/// <summary>
	/// Ввод пароля при запуске программы
	/// </summary>
	public class FormEnter : System.Windows.Forms.Form
	{
		private Label lab_Password;
		private TextBox txt_Password;
		private Button btn_OK;
		private Button btn_Cancel;

		public FormEnter()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lab_Password = new Label();
			this.txt_Password = new TextBox();
			this.btn_OK = new Button();
			this.btn_Cancel = new Button();
			this.SuspendLayout();
			this.lab_Password.Location = new Point(8, 11);
			this.lab_Password.Size = new Size(80, 20);
			this.lab_Password.Text = "Password:";
			this.txt_Password.Location = new Point(96, 8);
			this.txt_Password.Size = new Size(200, 20);
			this.txt_Password.PasswordChar = '*';
			this.btn_OK.Location = new Point(140, 40);
			this.btn_OK.Size = new Size(75, 24);
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
			this.btn_Cancel.DialogResult = DialogResult.Cancel;
			this.btn_Cancel.Location = new Point(221, 40);
			this.btn_Cancel.Size = new Size(75, 24);
			this.btn_Cancel.Text = "Cancel";
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new Size(304, 72);
			this.Controls.AddRange(new Control[] { this.lab_Password, this.txt_Password, this.btn_OK, this.btn_Cancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Field Diary";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The check uses C# string ==, which is ordinal and case-sensitive, against the value
		/// PHandle.UndoP returns for Settings.Doc.tip and Settings.Doc.kelt.
		/// </summary>
		private void btn_OK_Click(object sender, EventArgs e)
		{
			// Пароль сравнивается с сохраненным в настройках (FormSettings)
			if (txt_Password.Text == PHandle.UndoP(Settings.Doc.tip, Settings.Doc.kelt))
				DialogResult = DialogResult.OK;
			else
			{
				ShowMessage.SimpleWarning(LocalManager.GetString("WrongPassword"));
				txt_Password.Text = "";
			}
		}
	}
}
