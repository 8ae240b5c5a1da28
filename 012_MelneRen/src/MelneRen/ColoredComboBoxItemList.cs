using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MelneRen
{
    /// <summary>
    /// The items of a VelranexColoredComboBox seen with a background colour each. The items stay
    /// in the combo box's own collection; the colours run beside them by index. An item without a
    /// colour of its own is drawn on the window colour.
    /// </summary>
    public class ColoredComboBoxItemList
    {
        private readonly ComboBox.ObjectCollection m_items;
        private readonly List<Color> m_colors = new List<Color>();

        public ColoredComboBoxItemList(ComboBox.ObjectCollection items)
        {
            m_items = items;
        }

        public int Count
        {
            get { return m_items.Count; }
        }

        public object this[int index]
        {
            get { return m_items[index]; }
        }

        public int SelectedIndex { get; set; } = -1;

        public Color GetItemColor(int index)
        {
            if (index >= 0 && index < m_colors.Count && !m_colors[index].IsEmpty)
                return m_colors[index];
            return SystemColors.Window;
        }

        /// <summary>
        /// items is the collection the index refers to; the colour list grows to reach it.
        /// </summary>
        public void SetItemColor(int index, Color color, ComboBox.ObjectCollection items)
        {
            if (index < 0 || index >= items.Count)
                return;
            while (m_colors.Count <= index)
                m_colors.Add(Color.Empty);
            m_colors[index] = color;
        }
    }
}
