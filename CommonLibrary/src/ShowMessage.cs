/*
 * Routes every user message box through one private helper, which always uses the application's
 * product name as the title. The public methods only choose the icon. The text-only overloads, and
 * the Simple methods they call, use a single OK button with the first button as default. The
 * longer overloads let the caller pick the buttons and the default button. Each method returns the
 * button the user pressed.
 */
using System;
using System.Windows.Forms;

namespace CommonLibrary
{
    /// <summary>
    /// Сообщения пользователю
    /// </summary>
    public class ShowMessage
    {
        /// <summary>
        /// This is the only place MessageBox is called, so every public method shares its title and
        /// argument order.
        /// </summary>
        private static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton default_button)
        {
            return MessageBox.Show(text, Application.ProductName, buttons, icon, default_button);
        }

        public static DialogResult Error(string text, MessageBoxButtons buttons, MessageBoxDefaultButton default_button)
        {
            return Show(text, buttons, MessageBoxIcon.Error, default_button);
        }

        public static DialogResult Warning(string text, MessageBoxButtons buttons, MessageBoxDefaultButton default_button)
        {
            return Show(text, buttons, MessageBoxIcon.Warning, default_button);
        }

        public static DialogResult Info(string text, MessageBoxButtons buttons, MessageBoxDefaultButton default_button)
        {
            return Show(text, buttons, MessageBoxIcon.Information, default_button);
        }

        public static DialogResult Question(string text, MessageBoxButtons buttons, MessageBoxDefaultButton default_button)
        {
            return Show(text, buttons, MessageBoxIcon.Question, default_button);
        }

        /// <summary>
        /// Same result as SimpleError; it exists as the one-argument overload of Error.
        /// </summary>
        public static DialogResult Error(string text)
        {
            return SimpleError(text);
        }

        public static DialogResult Warning(string text)
        {
            return SimpleWarning(text);
        }

        public static DialogResult Info(string text)
        {
            return SimpleInfo(text);
        }

        public static DialogResult SimpleError(string text)
        {
            return Show(text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult SimpleWarning(string text)
        {
            return Show(text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult SimpleInfo(string text)
        {
            return Show(text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Предел незарегистрированной версии достигнут: предложить регистрацию
        /// </summary>
        public static void CheckReg()
        {
            // Shows the localized "UnregisteredLimit" text as an information box and discards
            // which button was pressed.
            SimpleInfo(LocalManager.GetString("UnregisteredLimit"));
        }
    }
}
