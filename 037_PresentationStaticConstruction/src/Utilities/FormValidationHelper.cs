/*
 * Keystroke filters and text-box validators for Windows Forms input. The Is* key methods only
 * report whether a typed character is allowed. The *TextBoxValid methods check a box's whole text;
 * when the text fails, they put a translated message on the given ErrorProvider and return false.
 * Each validator builds its own H_Translate for the "STT_CSR" set. None of them clears an error on
 * success, so callers clear the ErrorProvider themselves before validating again.
 */
using System;
using System.Linq;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;

namespace Presentation.StaticConstruction.Utilities
{
    public class FormValidationHelper
    {
        /// <summary>
        /// Accepts digits, backspace (code 8), '.' and ',' whatever the current culture, so the
        /// later culture-bound parse decides which separator is really accepted.
        /// </summary>
        public static bool IsNumeric(System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == '.' || e.KeyChar == ',') { return true; }
            return false;
        }
        /// <summary>
        /// Digits and backspace only, so a minus sign or separator cannot be typed.
        /// </summary>
        public static bool IsInteger(System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8) { return true; }
            return false;
        }
        /// <summary>
        /// Allows digits, backspace, space and ';', the characters IsDistanceTextBoxValid expects
        /// in a semicolon-separated distance list.
        /// </summary>
        public static bool IsDistances(System.Windows.Forms.KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8 || e.KeyChar == ' ' || e.KeyChar == ';') { return true; }
            return false;
        }

        /// <summary>
        /// Empty text passes only when canBeEmpty is set. Otherwise the text must parse as a
        /// floating-point number in the current culture and lie within the inclusive range
        /// minVal..maxVal; for example, with minVal 0 the text "-1" is reported as too small.
        /// </summary>
        public static bool IsNumberTextBoxValid(System.Windows.Forms.ErrorProvider errorProvider, System.Windows.Forms.TextBox textBox,
                                                double minVal = double.MinValue, double maxVal = double.MaxValue, bool canBeEmpty = false)
        {
            bool res = false;

            double val;

            H_Translate translate = new H_Translate("STT_CSR");

            if (textBox.Text.Count() == 0)
            {
                if (!canBeEmpty) { errorProvider.SetError(textBox, translate.Get(183, "__Field cannot be empty")); }
                else { res = true; }
            }
            else if (!double.TryParse(textBox.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out val))
            {
                errorProvider.SetError(textBox, translate.Get(184, "__It is not a number"));
            }
            else if (val < minVal) { errorProvider.SetError(textBox, translate.Get(185, "__Value is too small")); }
            else if (val > maxVal) { errorProvider.SetError(textBox, translate.Get(186, "Value is too large")); }
            else { res = true; }

            return res;
        }

        /// <summary>
        /// Length checks are inclusive, and empty text with canBeEmpty set still has to meet
        /// minChars, so with minChars 3 an empty box is reported as too short.
        /// </summary>
        public static bool IsTextBoxValid(System.Windows.Forms.ErrorProvider errorProvider, System.Windows.Forms.TextBox textBox,
                                          int minChars = 0, int maxChars = int.MaxValue, bool canBeEmpty = false)
        {
            bool res = false;

            int count = textBox.Text.Count();

            H_Translate translate = new H_Translate("STT_CSR");

            if (count == 0 && !canBeEmpty) { errorProvider.SetError(textBox, translate.Get(183, "__Field cannot be empty")); }
            else if (count < minChars) { errorProvider.SetError(textBox, translate.Get(187, "__Content too short")); }
            else if (count > maxChars) { errorProvider.SetError(textBox, translate.Get(188, "__Content too long")); }
            else { res = true; }

            return res;
        }

        public static bool IsAngleTextBoxValid(System.Windows.Forms.ErrorProvider errorProvider, System.Windows.Forms.TextBox textBox,
                                               bool allow90 = true, bool allowMoreThan90 = true, bool allow180 = true)
        {
            bool res = false;

            double val;

            H_Translate translate = new H_Translate("STT_CSR");

            if (textBox.Text.Count() == 0) { errorProvider.SetError(textBox, translate.Get(183, "__Field cannot be empty")); }
            else if (!double.TryParse(textBox.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out val))
            {
                errorProvider.SetError(textBox, translate.Get(184, "__It is not a number"));
            }
            else
            {
                int intVal;

                // The 90/180 checks run only when the text also parses as an integer, so "90.0"
                // skips them. intVal % 90 == 0 also matches 0, 180 and -90, so with allow90 false
                // an input of 0 gets the 90° message. Character 176 is the degree sign appended to
                // the message.
                if ((!allow90 || !allow180) && int.TryParse(textBox.Text, out intVal))
                {
                    if (!allow90 && intVal % 90 == 0) { errorProvider.SetError(textBox, translate.Get(189, "__Angle can not be") + " 90" + (char)(176)); }
                    else if (!allow180 && intVal % 180 == 0) { errorProvider.SetError(textBox, translate.Get(189, "__Angle can not be") + " 180" + (char)(176)); }
                    else if (!allowMoreThan90 && val > 90) { errorProvider.SetError(textBox, translate.Get(189, "__Angle can not be more than") + " 90" + (char)(176)); }
                    else { res = true; }
                }
                else if (!allowMoreThan90 && val > 90) { errorProvider.SetError(textBox, translate.Get(189, "__Angle can not be more than") + " 90" + (char)(176)); }
                else { res = true; }
            }

            return res;
        }

        /// <summary>
        /// Spaces are stripped, and empty input counts as valid. The list is split on ';', and
        /// every entry must be an integer of at least minDistance. A running sum that starts at
        /// minDistance must stay below maxSize. With minDistance 50 and maxSize 1000, "200;300;400"
        /// sums to 950 and passes, while "200;300;500" reaches 1050 at the third entry and fails. A
        /// trailing ';' leaves an empty entry and gives the format error.
        /// </summary>
        public static bool IsDistanceTextBoxValid(System.Windows.Forms.ErrorProvider errorProvider, System.Windows.Forms.TextBox textBox,
                                                  int minDistance, double maxSize)
        {
            string strVal = textBox.Text.Replace(" ", "");

            if (string.IsNullOrEmpty(strVal)) { return true; }

            H_Translate translate = new H_Translate("STT_CSR");

            int sumVals = minDistance; // the sum of the intermediate distances so far + a minimum distance to border at start

            var strVals = strVal.Split(';');

            for (int i = 0; i < strVals.Length; i++)
            {
                int val;
                if (!int.TryParse(strVals[i], out val))
                {
                    errorProvider.SetError(textBox, translate.Get(214, "__Incorrect distance format"));
                    return false;
                }
                else if (val < minDistance)
                {
                    // The entry's 1-based position is prefixed, e.g. "[2]: " for the second
                    // distance.
                    errorProvider.SetError(textBox, "[" + (i + 1).ToString() + "]: " + translate.Get(185, "__Value is too small"));
                    return false;
                }
                sumVals += val;

                if (sumVals >= maxSize)
                {
                    errorProvider.SetError(textBox, translate.Get(186, "Value is too large"));
                    return false;
                }
            }

            return true;
        }
    }
}
