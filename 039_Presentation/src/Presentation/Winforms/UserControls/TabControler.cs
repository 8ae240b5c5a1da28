/*
 * A panel that acts as a tab control without headers. Each child control is a page, and selecting
 * an index makes only that child visible and raises SelectedIndexChanged.
 */
using System;
using System.Windows.Forms;

namespace Presentation.Winforms.UserControls
{
    public class TabControler : Panel
    {
        #region C#

        /// <summary>
        /// Starts at 0 even with no pages. AddPage hides each page, so nothing shows until
        /// SelectedIndex is set.
        /// </summary>
        private int selectedIndex;

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                // Values out of range are ignored, and no event is raised for them.
                if ((value >= 0) & (value < this.Controls.Count))
                {
                    selectedIndex = value;

                    for (int i = 0; i < this.Controls.Count; i++)
                        this.Controls[i].Visible = (value == i);

                    // The event is raised even when the value equals the current index.
                    OnSelectedIndexChanged();
                }
            }
        }

        public Control SelectedTab
        {
            get
            {
                if (selectedIndex >= 0 & selectedIndex < Controls.Count)
                    return this.Controls[selectedIndex];
                else
                    return null;
            }
            set
            {
                // IndexOf returns -1 for a control that is not a child, so that assignment is
                // ignored.
                this.SelectedIndex = (Controls.IndexOf(value));
            }
        }

        public void AddPage(Control page)
        {
            Controls.Add(page);

            page.Dock = DockStyle.Fill;
            page.Visible = false;
        }

        public void OnSelectedIndexChanged()
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, new System.EventArgs());
        }

        #endregion
    }
}
