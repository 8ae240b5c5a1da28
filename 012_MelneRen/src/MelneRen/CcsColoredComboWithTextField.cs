using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelneRen
{
    /// <summary>
    /// One choice of the dynamic data editor: a coloured combo box with a text field beside it.
    /// A click on the control or on either part raises the control's Click; IsSelected marks the
    /// control with the highlight colour.
    /// </summary>
    public class CcsColoredComboWithTextField : UserControl
    {
        private readonly VelranexColoredComboBox m_comboBox = new VelranexColoredComboBox();
        private readonly TextBox m_textBox = new TextBox();
        private bool m_isSelected;

        public CcsColoredComboWithTextField()
        {
            Padding = new Padding(2);
            Size = new Size(260, 26);
            BackColor = SystemColors.Window;
            m_comboBox.Dock = DockStyle.Left;
            m_comboBox.Width = 130;
            m_textBox.Dock = DockStyle.Fill;
            Controls.Add(m_textBox);
            Controls.Add(m_comboBox);
            m_comboBox.Click += delegate { OnClick(EventArgs.Empty); };
            m_textBox.Click += delegate { OnClick(EventArgs.Empty); };
        }

        public VelranexColoredComboBox ComboBox
        {
            get { return m_comboBox; }
        }

        public TextBox TextBox
        {
            get { return m_textBox; }
        }

        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                m_isSelected = value;
                BackColor = value ? SystemColors.Highlight : SystemColors.Window;
            }
        }
    }
}
