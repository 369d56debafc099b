/*
 * Edits a single character in a one-character text box inside an EmptyControl panel. CreateControl
 * seeds the box through Init, and UserValue returns whatever text the box holds, with no extra
 * bytes.
 */
using System;
using System.Windows.Forms;
using DBLibrary;
using DBLibrary.UDD;

namespace UserDDControl
{
    /// <summary>
    /// Символьный тип.
    /// </summary>
    public class CharTypeControl : IAbstractControl
    {
        TextBox char_txt = new TextBox();
        char char_value = '0';
        CharType parameter = new CharType(); // Параметр для инициализации
        public CharTypeControl()
        { }
        /// <summary>
        /// Null means no stored value, so the parameter's default char is used. An empty string
        /// becomes '\0', and any other string keeps only its first character; for example, "abc"
        /// gives 'a'.
        /// </summary>
        private void Init(string val, object param)
        {
            parameter = (CharType)param;
            if (val == null)
                char_value = parameter.DefaultChar;
            else
                if (val.Length > 0)
                    char_value = val[0];
                else
                    char_value = '\0';
            
        }
        public Control CreateControl(string label_text,
            int panel_width, object param, string val, 
            byte[] val_advanced)
        {
            //Инициализировать параметры
            Init(val, param);
            // Создать 1)панели
            EmptyControl EC = new EmptyControl(label_text, panel_width);
            // 2)Составные объекты   
            char_txt.Width = 48;
            char_txt.Location = EC.EntryPoint;
            // This limits typed input to one character.
            char_txt.MaxLength = 1;
            char_txt.Text = char_value.ToString();
            EC.Group.Controls.Add(char_txt);
            return EC;
        }
        /// <summary>
        /// The box text is returned unchanged, so it can be empty; char_value is not updated.
        /// </summary>
        public void UserValue(out string val, out byte[] val_advanced)
        {
            // Пользовательские данные
            val = char_txt.Text;
            //
            val_advanced = null;;
        }
        public void InnerData(Guid owner_guid, Guid field_guid)
        {
        }
    }
}
