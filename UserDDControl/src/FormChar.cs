/*
 * Borderless panel that edits a CharType's default character, shown in a one-character box and
 * copied back by CheckFormValidity only when exactly one character is present.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace UserDDControl
{
	/// <summary>
	/// Описание символьного типа, встраиваемое в FormUDDEdit.
	/// </summary>
	public class FormChar : Form, ITypeForm
	{
		private Label lab_Default;
		private TextBox txt_Default;
		private CharType type_object;

		public FormChar(CharType TypeObject)
		{
			InitializeComponent();
			type_object = TypeObject;
			txt_Default.Text = type_object.DefaultChar.ToString();
		}

		private void InitializeComponent()
		{
			this.lab_Default = new Label();
			this.txt_Default = new TextBox();
			this.SuspendLayout();
			// 
			// lab_Default
			// 
			this.lab_Default.Location = new Point(8, 8);
			this.lab_Default.Size = new Size(200, 16);
			this.lab_Default.Text = "Default character:";
			// 
			// txt_Default
			// 
			this.txt_Default.Location = new Point(8, 28);
			this.txt_Default.MaxLength = 1;
			this.txt_Default.Size = new Size(48, 20);
			// 
			// FormChar
			// 
			this.ClientSize = new Size(280, 160);
			this.Controls.Add(this.txt_Default);
			this.Controls.Add(this.lab_Default);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormChar";
			this.ResumeLayout(false);
		}

		public bool CheckFormValidity()
		{
			// Символ по умолчанию должен быть задан
			if (txt_Default.Text.Length != 1)
			{
				ShowMessage.SimpleWarning(LocalManager.GetString("ValueNotSelected"));
				// On rejection DefaultChar keeps its old value, since the write below is skipped.
				return false;
			}
			type_object.DefaultChar = txt_Default.Text[0];
			return true;
		}
	}
}
