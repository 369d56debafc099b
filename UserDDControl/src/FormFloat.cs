/*
 * Edits a FloatType's default value as text: the constructor fills the box from DefaultValue, and
 * CheckFormValidity parses the text back, storing it in type_object only on success and otherwise
 * showing an error and returning false.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CommonLibrary;

namespace UserDDControl
{
	/// <summary>
	/// Описание вещественного типа, встраиваемое в FormUDDEdit.
	/// </summary>
	public class FormFloat : Form, ITypeForm
	{
		private Label lab_Default;
		private TextBox txt_Default;
		private FloatType type_object;

		public FormFloat(FloatType TypeObject)
		{
			InitializeComponent();
			type_object = TypeObject;
			// ToString and the later parse both use the current culture, so under a comma culture
			// 2.5 shows as 2,5 and parses back unchanged.
			txt_Default.Text = type_object.DefaultValue.ToString();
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
			this.txt_Default.Size = new Size(120, 20);
			// 
			// FormFloat
			// 
			this.ClientSize = new Size(280, 160);
			this.Controls.Add(this.txt_Default);
			this.Controls.Add(this.lab_Default);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormFloat";
			this.ResumeLayout(false);
		}

		public bool CheckFormValidity()
		{
			float val;
			// Число в формате текущей культуры
			if (!float.TryParse(txt_Default.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out val))
			{
				ShowMessage.Error(LocalManager.GetString("WrongNumberValue"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
				return false;
			}
			type_object.DefaultValue = val;
			return true;
		}
	}
}
