/*
 * Checks that a TextBox holds a number readable as float in the application's culture. It first
 * rewrites the decimal separator to the culture's one and turns an empty box into "0". On a parse
 * error it shows a localized message and puts focus back into the box.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace CommonLibrary
{
    public class FloatParse
    {
        /// <summary>
        /// Обработчик события предварительной валидации данных для текстового поля
        /// </summary>
        /// <param name="sender">TextBox</param>
        public static void Float_Validating(object sender)
        {
            // Focus is moved back only when validation fails.
            if (!ValidateFloat(sender))
                ((TextBox)sender).Focus();
        }

        /// <summary>
        /// Валидация данных в текстовом поле
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <returns></returns>
        static bool ValidateFloat(object sender)
        {
            bool result = false;
            String text = ((TextBox)sender).Text;
            string sep = Application.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Example: with a comma separator, "3.5" becomes "3,5". The box text is rewritten
            // before parsing, so the user sees the changed value.
            if (sep == ",")
                ((TextBox)sender).Text = ((TextBox)sender).Text.Replace(".", ",");
            else if (sep == ".")
                ((TextBox)sender).Text = ((TextBox)sender).Text.Replace(",", ".");
            // The test uses the text read before the rewrite. Replacing characters never changes
            // whether the text is empty, so the outcome is the same.
            if (text == "")
            {
                ((TextBox)sender).Text = "0";
                return true;
            }
            try
            {
                // The parsed value is not kept; only whether parsing throws matters.
                float f = float.Parse(((TextBox)sender).Text, Application.CurrentCulture.NumberFormat);
                result = true;
            }
            catch (FormatException)
            {
                ShowMessage.Error(LocalManager.GetString("WrongNumberValue"),MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
            catch(OverflowException)
            {
                ShowMessage.Error(LocalManager.GetString("TooLargeValue"), MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
            catch (Exception)
            {

            }
            // Any other exception leaves result false, so focus returns to the box without a
            // message.
            return result;
        }
    }
}
