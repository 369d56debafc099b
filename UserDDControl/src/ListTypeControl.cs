/*
 * Builds a labelled drop-down for a ListType field: CreateControl fills cmb from the type's items
 * inside an EmptyControl and preselects the stored value, and UserValue later reads back whichever
 * item is selected.
 */
using System;
using System.Windows.Forms;

namespace UserDDControl
{
    /// <summary>
    /// Тип "список": значение выбирается из элементов списка.
    /// </summary>
    public class ListTypeControl : IAbstractControl
    {
        ComboBox cmb = new ComboBox(); // Объект управления
        ListType parameter = new ListType(); // Параметр для инициализации
        public ListTypeControl()
        { }
        public Control CreateControl(string label_text,
            int panel_width, object param, string val,
            byte[] val_advanced)
        {
            parameter = (ListType)param;
            EmptyControl EC = new EmptyControl(label_text, panel_width);
            // DropDownList allows no typed text, so the selection is always one of the items or
            // none.
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Width = 200;
            foreach (string item in parameter.Items)
                cmb.Items.Add(item);
            // Значение, которого нет в списке (или нет значения), остается невыбранным
            if (val != null)
                cmb.SelectedIndex = cmb.Items.IndexOf(val);
            cmb.Location = EC.EntryPoint;
            EC.Group.Controls.Add(cmb);
            return EC;
        }
        public void UserValue(out string val, out byte[] val_advanced)
        {
            // With nothing selected SelectedItem is null, so val comes back null.
            val = (string)cmb.SelectedItem;
            val_advanced = null;
        }
        public void InnerData(Guid owner_guid, Guid field_guid)
        {
        }
    }
}
