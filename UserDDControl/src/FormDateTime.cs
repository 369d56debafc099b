/*
 * Borderless panel editing a DateTimeType's display kind and default moment; CheckFormValidity
 * copies both back and always accepts.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace UserDDControl
{
	/// <summary>
	/// Описание типа "дата и время", встраиваемое в FormUDDEdit.
	/// </summary>
	public class FormDateTime : Form, ITypeForm
	{
		private Label lab_TypeOfData;
		private ComboBox cmb_TypeOfData;
		private Label lab_Default;
		private DateTimePicker dt_Default;
		private DateTimeType type_object;

		public FormDateTime(DateTimeType TypeObject)
		{
			InitializeComponent();
			type_object = TypeObject;
			// Порядок элементов совпадает со значениями ValueType
			cmb_TypeOfData.SelectedIndex = (int)type_object.TypeOfData;
			dt_Default.Value = type_object.Default;
		}

		private void InitializeComponent()
		{
			this.lab_TypeOfData = new Label();
			this.cmb_TypeOfData = new ComboBox();
			this.lab_Default = new Label();
			this.dt_Default = new DateTimePicker();
			this.SuspendLayout();
			// 
			// lab_TypeOfData
			// 
			this.lab_TypeOfData.Location = new Point(8, 8);
			this.lab_TypeOfData.Size = new Size(200, 16);
			this.lab_TypeOfData.Text = "Show:";
			// 
			// cmb_TypeOfData
			// 
			this.cmb_TypeOfData.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmb_TypeOfData.Items.AddRange(new object[] { "Date only", "Time only", "Date and time" });
			this.cmb_TypeOfData.Location = new Point(8, 28);
			this.cmb_TypeOfData.Size = new Size(160, 21);
			// 
			// lab_Default
			// 
			this.lab_Default.Location = new Point(8, 60);
			this.lab_Default.Size = new Size(200, 16);
			this.lab_Default.Text = "Default value:";
			// 
			// dt_Default
			// 
			this.dt_Default.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
				CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
			this.dt_Default.Format = DateTimePickerFormat.Custom;
			this.dt_Default.Location = new Point(8, 80);
			this.dt_Default.Size = new Size(200, 20);
			// 
			// FormDateTime
			// 
			this.ClientSize = new Size(280, 160);
			this.Controls.Add(this.dt_Default);
			this.Controls.Add(this.lab_Default);
			this.Controls.Add(this.cmb_TypeOfData);
			this.Controls.Add(this.lab_TypeOfData);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "FormDateTime";
			this.ResumeLayout(false);
		}

		public bool CheckFormValidity()
		{
			type_object.TypeOfData = (ValueType)cmb_TypeOfData.SelectedIndex;
			// The picker always shows date and time, so the full value is passed whatever part is
			// chosen above.
			type_object.SetFullDefault(dt_Default.Value);
			return true;
		}
	}
}
