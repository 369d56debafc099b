/*
 * Edits an IntType's default value with a NumericUpDown that spans the whole int range;
 * CheckFormValidity copies the entry into type_object and never refuses it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserDDControl
{
	/// <summary>
	/// Описание целого типа, встраиваемое в FormUDDEdit.
	/// </summary>
	public class FormInt : Form, ITypeForm
	{
		private Label lab_Default;
		private NumericUpDown num_Default;
		private IntType type_object;

		public FormInt(IntType TypeObject)
		{
			InitializeComponent();
			type_object = TypeObject;
			num_Default.Value = type_object.DefaultValue;
		}

		private void InitializeComponent()
		{
			this.lab_Default = new Label();
			this.num_Default = new NumericUpDown();
			this.SuspendLayout();
			// 
			// lab_Default
			// 
			this.lab_Default.Location = new Point(8, 8);
			this.lab_Default.Size = new Size(200, 16);
			this.lab_Default.Text = "Default value:";
			// 
			// num_Default
			// 
			this.num_Default.Location = new Point(8, 28);
			this.num_Default.Maximum = int.MaxValue;
			this.num_Default.Minimum = int.MinValue;
			this.num_Default.Size = new Size(120, 20);
			// 
			// FormInt
			// 
			this.ClientSize = new Size(280, 160);
			this.Controls.Add(this.num_Default);
			this.Controls.Add(this.lab_Default);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormInt";
			this.ResumeLayout(false);
		}

		public bool CheckFormValidity()
		{
			// Typed text such as "12a" fails TryParse, so the control's Value is used instead.
			int val;
			// Under Mono the typed text may not be in Value yet.
			type_object.DefaultValue = int.TryParse(num_Default.Text, out val) ? val : (int)num_Default.Value;
			return true;
		}
	}
}
