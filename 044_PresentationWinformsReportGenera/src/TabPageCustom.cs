/*
 * Tab page that adds a close-button switch and a dirty flag; setting IsDirty repaints the owning
 * tab control so an owner-drawn control can show or hide its dirty marker.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Presentation.Winforms.ReportGenerator
{
    public class TabPageCustom : System.Windows.Forms.TabPage
    {
        #region Properties

        /// <summary>
        /// Defaults to true, so new pages show a close button unless it is turned off.
        /// </summary>
        public bool EnableCloseButton { get; set; } = true;

        /// <summary>
        /// Hidden from the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public bool IsDirty
        {
            get { return _isDirty; }
            set
            {
                _isDirty = value;
                // A page that is not yet inside a TabControl just stores the value, with no
                // repaint.
                if (this.Parent is TabControl)
                    (this.Parent as TabControl).Invalidate();
            }
        }

        #endregion

        #region Fields

        bool _isDirty;
        private IContainer components;

        #endregion

        public TabPageCustom()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

    }
}
