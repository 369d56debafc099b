using System;
using System.Windows.Forms;

namespace UserDDControl
{
    /// <summary>
    /// Целый тип.
    /// </summary>
    public class IntTypeControl : IAbstractControl
    {
        NumericUpDown num = new NumericUpDown(); // Объект управления
        IntType parameter = new IntType(); // Параметр для инициализации
        public IntTypeControl()
        { }
        public Control CreateControl(string label_text,
            int panel_width, object param, string val,
            byte[] val_advanced)
        {
            parameter = (IntType)param;
            EmptyControl EC = new EmptyControl(label_text, panel_width);
            num.Minimum = int.MinValue;
            num.Maximum = int.MaxValue;
            try
            {
                num.Value = Int32.Parse(val);
            }
            catch
            {
                // Нет значения или оно не число - значение по умолчанию
                num.Value = parameter.DefaultValue;
            }
            num.Location = EC.EntryPoint;
            EC.Group.Controls.Add(num);
            return EC;
        }
        public void UserValue(out string val, out byte[] val_advanced)
        {
            int typed;
            // Under Mono the typed text may not be in Value yet.
            val = (int.TryParse(num.Text, out typed) ? typed : (int)num.Value).ToString();
            val_advanced = null;
        }
        public void InnerData(Guid owner_guid, Guid field_guid)
        {
        }
    }
}
