using System;
using System.ComponentModel;
using System.Globalization;
using DevComponents.DotNetBar.Controls;

namespace MelneRen
{
    /// <summary>
    /// Text box for a decimal number shown in DecimalFormat (a .NET numeric format such as "N4").
    /// Value reads the text (current culture, then a dot as separator; unreadable text reads as
    /// the last good value) and writing it shows the number formatted. On leaving, the text is
    /// written again in the format.
    /// </summary>
    public class CcsDecimalTextBox : TextBoxX
    {
        private string m_decimalFormat = "N2";
        private double m_value;

        public CcsDecimalTextBox()
        {
            WordWrap = false;
            Text = m_value.ToString(m_decimalFormat, CultureInfo.CurrentCulture);
        }

        [DefaultValue("N2")]
        public string DecimalFormat
        {
            get { return m_decimalFormat; }
            set
            {
                m_decimalFormat = string.IsNullOrEmpty(value) ? "N2" : value;
                Text = Value.ToString(m_decimalFormat, CultureInfo.CurrentCulture);
            }
        }

        public double Value
        {
            get
            {
                double value;
                string text = (Text ?? "").Trim();
                if (double.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
                    || double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    m_value = value;
                return m_value;
            }
            set
            {
                m_value = value;
                Text = value.ToString(m_decimalFormat, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// The Enter key validates the typed value at once (the Validating handlers run) instead of
        /// waiting for the focus to leave.
        /// </summary>
        [DefaultValue(false)]
        public bool ValidateOnEnterKey { get; set; }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            if (ValidateOnEnterKey && e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                CancelEventArgs validating = new CancelEventArgs();
                OnValidating(validating);
                if (!validating.Cancel)
                    OnValidated(EventArgs.Empty);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            Value = Value;
            base.OnValidating(e);
        }
    }
}
