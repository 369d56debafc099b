/*
 * Edits a boolean value as a two-item drop-down list inside an EmptyControl panel. CreateControl
 * must run first: it sets _value from the incoming string, falling back to the parameter's
 * default, and selects item 0 for true or item 1 for false. UserValue then maps the current
 * selection back into _value and returns it as "True" or "False" with no extra bytes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using DBLibrary;
using DBLibrary.UDD;
using CommonLibrary;

namespace UserDDControl
{
    /// <summary>
    /// Булевский тип.
    /// </summary>
    public class BoolTypeControl : IAbstractControl
    {
        /// <summary>
        /// Holds the value from Init until UserValue overwrites it from the selection.
        /// </summary>
        private bool _value; // Значение соответствующего типу данных
        public bool Value
        {
            get { return _value; }
        }
        BoolType parameter = new BoolType(); // Параметр для инициализации
        ComboBox cmb = new ComboBox(); // Объект управления
        public BoolTypeControl()
        { }
        private void Init(object param, string val, byte[] val_advanced)
        {
            parameter = (BoolType)param;
            try
            {
                // Boolean.Parse accepts "True" or "False" in any letter case; null, empty or any
                // other text throws, so the default is used.
                _value = Boolean.Parse(val);
            }
            catch
            {
                _value = parameter.DefaultValue;
            }
        }
        public Control CreateControl(string label_text,
            int panel_width, object param, string val, 
            byte[] val_advanced)
        {
            //Инициализировать параметры
            Init(param, val, val_advanced);
            // Создать 1)панели
            EmptyControl EC = new EmptyControl(label_text, panel_width);
            // 2)Составные объекты   
            EC.Group.Height = 80;
            // DropDownList stops typing, so the selection can only be one of the two items.
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Items.AddRange(new object[] { 
                LocalManager.GetString("TrueValue"),
                LocalManager.GetString("FalseValue") });
            // Index 0 must stay true and 1 false, since UserValue reads them back the same way.
            if (_value)
                cmb.SelectedIndex = 0;
            else
                cmb.SelectedIndex = 1;
            cmb.Location = EC.EntryPoint;
            EC.Group.Controls.Add(cmb);
            return EC;
        }
        /// <summary>
        /// Any index other than 0, including none selected, yields false.
        /// </summary>
        public void UserValue(out string val, out byte[] val_advanced)
        {
            // Пользовательские данные
            if (cmb.SelectedIndex == 0)
                _value = true;
            else
                _value = false;
            //
            val = _value.ToString();
            val_advanced = null;
        }
        public void InnerData(Guid owner_guid, Guid field_guid)
        {
        }
    }
}
