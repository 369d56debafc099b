/*
 * Builds the entry for a floating-point field. CreateControl places a text box in an EmptyControl
 * panel, fills it from the stored value or the type's default, and UserValue later returns the raw
 * text. The text box is a field, so CreateControl must run first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonLibrary;

namespace UserDDControl
{
    /// <summary>
    /// Вещественный тип.
    /// </summary>
    public class FloatTypeControl : IAbstractControl
    {
        TextBox txt = new TextBox(); // Объект управления
        FloatType parameter = new FloatType(); // Параметр для инициализации
        public FloatTypeControl()
        { }
        public Control CreateControl(string label_text,
            int panel_width, object param, string val,
            byte[] val_advanced)
        {
            // param must be a FloatType; any other type makes the cast throw.
            parameter = (FloatType)param;
            EmptyControl EC = new EmptyControl(label_text, panel_width);
            txt.Width = 120;
            txt.Location = EC.EntryPoint;
            // Значения еще нет - берем значение по умолчанию
            if (val == null)
                txt.Text = parameter.DefaultValue.ToString();
            else
                txt.Text = val;
            txt.Validating += new CancelEventHandler(txt_Validating);
            EC.Group.Controls.Add(txt);
            return EC;
        }
        private void txt_Validating(object sender, CancelEventArgs e)
        {
            FloatParse.Float_Validating(sender);
        }
        public void UserValue(out string val, out byte[] val_advanced)
        {
            val = txt.Text;
            // No extra binary data is kept for this type; only the text is returned.
            val_advanced = null;
        }
        public void InnerData(Guid owner_guid, Guid field_guid)
        {
        }
    }
}
