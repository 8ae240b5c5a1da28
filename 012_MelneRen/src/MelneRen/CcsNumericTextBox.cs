using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace MelneRen
{
    /// <summary>
    /// Text box for one number. Keys other than digits, one decimal separator and (unless
    /// AlwaysPositive) a leading minus are refused. Empty or unreadable text reads as 0. On
    /// leaving, a value outside Minimum..Maximum is brought back in (only when Maximum is above
    /// Minimum; 0 and 0 mean no limit) and rounded to Multiple when Multiple is above 0.
    /// NumberDigit is the count of decimals written by SetNumericValue (-1 keeps them all).
    /// </summary>
    public class CcsNumericTextBox : TextBoxX
    {
        public CcsNumericTextBox()
        {
            AlwaysPositive = true;
            NumberDigit = -1;
            WordWrap = false;
        }

        [DefaultValue(true)]
        public bool AlwaysPositive { get; set; }

        [DefaultValue(-1)]
        public int NumberDigit { get; set; }

        public double Maximum { get; set; }

        public double Minimum { get; set; }

        public double Multiple { get; set; }

        [DefaultValue(false)]
        public bool TextEmptyIfZero { get; set; }

        /// <summary>
        /// Reads the text in the current culture, then with a dot as separator.
        /// </summary>
        public double GetNumericValue()
        {
            double value;
            string text = (Text ?? "").Trim();
            if (text.Length == 0)
                return 0.0;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                return value;
            if (double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;
            return 0.0;
        }

        public void SetNumericValue(double value)
        {
            if (TextEmptyIfZero && value == 0.0)
                Text = "";
            else if (NumberDigit >= 0)
                Text = Math.Round(value, NumberDigit).ToString("F" + NumberDigit, CultureInfo.CurrentCulture);
            else
                Text = value.ToString(CultureInfo.CurrentCulture);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (!char.IsControl(c) && !char.IsDigit(c))
            {
                string text = Text ?? "";
                bool isSeparator = (c.ToString() == separator || c == '.' || c == ',') && NumberDigit != 0;
                bool hasSeparator = text.Contains(separator) || text.Contains(".") || text.Contains(",");
                bool isMinus = c == '-' && !AlwaysPositive && SelectionStart == 0 && !text.Contains("-");
                if (isSeparator && !hasSeparator)
                {
                    if (c.ToString() != separator)
                    {
                        // The separator typed is written as the culture's own.
                        e.Handled = true;
                        int start = SelectionStart;
                        Text = text.Substring(0, start) + separator + text.Substring(start + SelectionLength);
                        SelectionStart = start + separator.Length;
                        return;
                    }
                }
                else if (!isMinus)
                {
                    e.Handled = true;
                    return;
                }
            }
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if ((Text ?? "").Trim().Length > 0)
            {
                double value = GetNumericValue();
                double corrected = value;
                if (Maximum > Minimum)
                    corrected = Math.Max(Minimum, Math.Min(Maximum, corrected));
                if (Multiple > 0.0)
                    corrected = Math.Round(corrected / Multiple) * Multiple;
                if (corrected != value)
                    SetNumericValue(corrected);
            }
            base.OnValidating(e);
        }
    }
}
