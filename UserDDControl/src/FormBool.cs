/*
 * Borderless panel that edits a BoolType's default through a two-item list; CheckFormValidity
 * writes the choice back into the object given to the constructor and always accepts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace UserDDControl
{
	/// <summary>
	/// Описание булевского типа, встраиваемое в FormUDDEdit.
	/// </summary>
	public class FormBool : Form, ITypeForm
	{
		private Label lab_Default;
		private ComboBox cmb_Default;
		private BoolType type_object;

		public FormBool(BoolType TypeObject)
		{
			InitializeComponent();
			type_object = TypeObject;
			// Порядок как в BoolTypeControl: 0 - истина, 1 - ложь
			cmb_Default.Items.AddRange(new object[] {
				LocalManager.GetString("TrueValue"),
				LocalManager.GetString("FalseValue") });
			// For example, DefaultValue false selects index 1, and CheckFormValidity turns index 1
			// back into false.
			cmb_Default.SelectedIndex = type_object.DefaultValue ? 0 : 1;
		}

		private void InitializeComponent()
		{
			this.lab_Default = new Label();
			this.cmb_Default = new ComboBox();
			this.SuspendLayout();
			// 
			// lab_Default
			// 
			this.lab_Default.Location = new Point(8, 8);
			this.lab_Default.Size = new Size(200, 16);
			this.lab_Default.Text = "Default value:";
			// 
			// cmb_Default
			// 
			this.cmb_Default.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_Default.Location = new Point(8, 28);
			this.cmb_Default.Size = new Size(160, 21);
			// 
			// FormBool
			// 
			this.ClientSize = new Size(280, 160);
			this.Controls.Add(this.cmb_Default);
			this.Controls.Add(this.lab_Default);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormBool";
			this.ResumeLayout(false);
		}

		public bool CheckFormValidity()
		{
			type_object.DefaultValue = cmb_Default.SelectedIndex == 0;
			return true;
		}
	}
}
