using System;
using System.Windows.Forms;

namespace MelneRen
{
    /// <summary>
    /// Date picker of the order dialogs. A Value before MinDate (new DateTime(1, 1, 1) means no
    /// date yet) is kept as such and shown as an empty field instead of being refused; picking a
    /// date shows it again in the picker's format.
    /// </summary>
    public class CcsCustomDateTimePicker : DateTimePicker
    {
        private bool m_empty;
        private DateTimePickerFormat m_format = DateTimePickerFormat.Long;
        private DateTime m_emptyValue;

        public new DateTime Value
        {
            get { return m_empty ? m_emptyValue : base.Value; }
            set
            {
                if (value < MinDate)
                {
                    if (!m_empty)
                        m_format = Format;
                    m_empty = true;
                    m_emptyValue = value;
                    CustomFormat = " ";
                    Format = DateTimePickerFormat.Custom;
                }
                else
                {
                    base.Value = value;
                    ShowDate();
                }
            }
        }

        private void ShowDate()
        {
            if (m_empty)
            {
                m_empty = false;
                Format = m_format;
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            ShowDate();
            base.OnValueChanged(eventargs);
        }
    }
}
