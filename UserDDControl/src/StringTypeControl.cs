/*
 * Builds a labelled text box for a StringType field inside an EmptyControl, filled from the stored
 * value or, when there is none, from the type's default; UserValue returns the text as it stands.
 */
using System;
using System.Windows.Forms;

namespace UserDDControl
{
    /// <summary>
    /// Строковый тип.
    /// </summary>
    public class StringTypeControl : IAbstractControl
    {
        TextBox txt = new TextBox(); // Объект управления
        StringType parameter = new StringType(); // Параметр для инициализации
        public StringTypeControl()
        { }
        public Control CreateControl(string label_text,
            int panel_width, object param, string val,
            byte[] val_advanced)
        {
            parameter = (StringType)param;
            EmptyControl EC = new EmptyControl(label_text, panel_width);
            // Leaves 16 pixels of the group's width unused, so a 300-pixel group gives a 284-pixel
            // box.
            txt.Width = EC.Group.Width - 16;
            txt.Location = EC.EntryPoint;
            // Значения еще нет - берем значение по умолчанию
            if (val == null)
                txt.Text = parameter.DefaultValue;
            else
                txt.Text = val;
            EC.Group.Controls.Add(txt);
            return EC;
        }
        public void UserValue(out string val, out byte[] val_advanced)
        {
            // TextBox.Text is never null, so a null default reaches the caller as an empty string
            // rather than null.
            val = txt.Text;
            val_advanced = null;
        }
        public void InnerData(Guid owner_guid, Guid field_guid)
        {
        }
    }
}
