/*
 * Edits a StringType's default value in a text box; CheckFormValidity stores the text exactly as
 * typed, empty text included, and never refuses it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserDDControl
{
	/// <summary>
	/// Описание строкового типа, встраиваемое в FormUDDEdit.
	/// </summary>
	public class FormString : Form, ITypeForm
	{
		private Label lab_Default;
		private TextBox txt_Default;
		private StringType type_object;

		public FormString(StringType TypeObject)
		{
			InitializeComponent();
			type_object = TypeObject;
			txt_Default.Text = type_object.DefaultValue;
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
			this.lab_Default.Text = "Default value:";
			// 
			// txt_Default
			// 
			this.txt_Default.Location = new Point(8, 28);
			this.txt_Default.Size = new Size(264, 20);
			// 
			// FormString
			// 
			this.ClientSize = new Size(280, 160);
			this.Controls.Add(this.txt_Default);
			this.Controls.Add(this.lab_Default);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormString";
			this.ResumeLayout(false);
		}

		public bool CheckFormValidity()
		{
			type_object.DefaultValue = txt_Default.Text;
			return true;
		}
	}
}
