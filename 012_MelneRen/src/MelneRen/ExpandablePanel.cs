/*
 * User control with a header panel and a content panel. Clicking the header, its toggle picture or
 * most controls placed in the header collapses or expands the content. Expanded holds the state,
 * the toggle image follows it, and StateChanged is raised after each real change. While toggling
 * is disabled, Expand, Collapse, Toggle and the hover highlight are all ignored, and the toggle
 * image switches to a grey variant. A companion designer lets controls be dropped into the header
 * and content at design time.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace MelneRen
{
    [Designer(typeof(ExpandablePanelContainerDesigner))]
    public partial class ExpandablePanel : UserControl
    {
        private System.ComponentModel.ComponentResourceManager resources;

        public ExpandablePanel()
        {
            InitializeComponent();
            // Set directly because the designer layout starts with the content visible. This does
            // not raise StateChanged.
            this.Expanded = true;
            // The field is assigned directly, so the designer's toggle image is kept rather than
            // replaced through OnToggleChanged.
            this._toggleEnabled = true;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpandablePanel));
            _highLightBackColor = ColorTranslator.FromHtml("#cccccc");
            // The toggle box's hover and leave handlers are attached in InitializeComponent; these
            // cover the header panel itself.
            _header.MouseHover += new EventHandler(_header_MouseHover);
            _header.MouseLeave += new EventHandler(_header_MouseLeave);
            _header.ControlAdded += new ControlEventHandler(_header_ControlAdded);
            _header.ControlRemoved += new ControlEventHandler(_header_ControlRemoved);

        }

        /// <summary>
        /// Undoes the wiring from _header_ControlAdded using the same type filter. New delegates
        /// for the same method and target compare equal, so the removal succeeds.
        /// </summary>
        private void _header_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (!(e.Control is ComboBox || e.Control is TextBox || e.Control is ListBox))
            {
                e.Control.MouseHover -= new EventHandler(_header_MouseHover);
                e.Control.MouseLeave -= new EventHandler(_header_MouseLeave);
                e.Control.Click -= new EventHandler(_toggleBox_Click);
            }
        }

        /// <summary>
        /// Picks one of the image list keys: grey variants when toggling is disabled, otherwise
        /// Collapse while expanded and Expand while collapsed.
        /// </summary>
        void OnToggleChanged()
        {
            if (!_toggleEnabled)
            {
                _toggleBox.Image = this.imageList24x24.Images[this.Expanded ? "Collapse-grey" : "Expand-grey"];
                return;
            }
            _toggleBox.Image = this.imageList24x24.Images[this.Expanded ? "Collapse" : "Expand"];
        }

        private Color _currentBackColor;
        private Color _highLightBackColor;
        public bool Expanded { get; private set; }
        private bool _toggleEnabled;

        /// <summary>
        /// When disabled, this control is unaffected by Expand, Collapse, and Toggle calls,
        /// and the header is not highlighted on mouse hover.
        /// </summary>
        public bool ToggleEnabled
        {
            get { return this._toggleEnabled; }
            set { this._toggleEnabled = value; this.OnToggleChanged(); }
        }

        public event EventHandler StateChanged;

        /// <summary>
        /// Forwards hover, leave and click from controls added to the header, so labels or icons
        /// behave like the header itself. Combo boxes, text boxes and list boxes are skipped so
        /// that using them never toggles the panel.
        /// </summary>
        void _header_ControlAdded(object sender, ControlEventArgs e)
        {
            if (!(e.Control is ComboBox || e.Control is TextBox || e.Control is ListBox))
            {
                e.Control.MouseHover += new EventHandler(_header_MouseHover);
                e.Control.MouseLeave += new EventHandler(_header_MouseLeave);
                e.Control.Click += new EventHandler(_toggleBox_Click);
            }
            
        }

        void _header_MouseLeave(object sender, EventArgs e)
        {
            if (!_toggleEnabled)
            {
                return;
            }
            this._header.BackColor = this._currentBackColor;
        }

        /// <summary>
        /// Saves the current header color before highlighting so the leave handler can restore it.
        /// With toggling disabled neither step runs and the color stays unchanged.
        /// </summary>
        void _header_MouseHover(object sender, EventArgs e)
        {
            if (!_toggleEnabled)
            {
                return;
            }
            this._currentBackColor = this._header.BackColor;
            this._header.BackColor = this._highLightBackColor;
        }

        /// <summary>
        /// Gets the header panel.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel Header
        {
            get { return this._header; }
        }

        /// <summary>
        /// Gets the content panel.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel Content
        {
            get { return this._content; }
        }

        /// <summary>
        /// Gets or sets the highlight back color when the mouse hovers over the header.
        /// </summary>
        public Color HighLightBackColor
        {
            get { return this._highLightBackColor; } set { this._highLightBackColor = value; }
        }

        /// <summary>
        /// Collapses this instance.
        /// </summary>
        public void Collapse()
        {
            if (!_toggleEnabled)
            {
                return;
            }
            if (!this.Expanded)
            {
                return;
            }
            // Expanded and content visibility are already updated when StateChanged handlers run,
            // and the event args are null. The image update comes last.
            this.Expanded = false;
            this._content.Visible = false;

            if (StateChanged != null)
                StateChanged(this, null);

            _toggleBox.Image = this.imageList24x24.Images["Expand"];
        }

        /// <summary>
        /// Expands this instance.
        /// </summary>
        public void Expand()
        {
            if (!_toggleEnabled)
            {
                return;
            }
            if (this.Expanded)
            {
                return;
            }
            // Mirrors Collapse: state, then visibility, then the event, then the Collapse image.
            this.Expanded = true;
            this._content.Visible = true;

            if (StateChanged != null)
                StateChanged(this, null);

            _toggleBox.Image = this.imageList24x24.Images["Collapse"];
        }

        public void Toggle()
        {
            if (!_toggleEnabled)
            {
                return;
            }
            // Delegates to Collapse or Expand, which repeat the toggle check and raise
            // StateChanged.
            if (this.Expanded)
            {
                Collapse();
            }
            else
            {
                Expand();
            }
        }

        private void _toggleBox_Click(object sender, EventArgs e)
        {
            this.Toggle();
        }
    }

    /// <summary>
    /// Class that allows you to use the visual designer on the ExpandablePanel usercontrol
    /// </summary>
    public class ExpandablePanelContainerDesigner : ParentControlDesigner
    {
        /// <summary>
        /// C'tor
        /// </summary>
        public ExpandablePanelContainerDesigner()
        {
        }

        /// <summary>
        /// Enables design mode for the header and content panels.
        /// </summary>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            // Header and Content are registered as designable children under those names, so
            // controls dropped on them at design time are serialized into them.
            ExpandablePanel viewer = (ExpandablePanel)component;
            EnableDesignMode(viewer.Header, "Header");
            EnableDesignMode(viewer.Content, "Content");
        }

        /// <summary>
        /// Returns the control designer.
        /// </summary>
        /// <param name="internalControlIndex">Zero-based index of designers</param>
        public override ControlDesigner InternalControlDesigner(int internalControlIndex)
        {
            // Index 0 is the header and 1 is the content, matching the count of 2 returned below.
            // Any other index gives null.
            switch (internalControlIndex)
            {
                case 0: return this.GetDesigner(((ExpandablePanel)this.Control).Header);
                case 1: return this.GetDesigner(((ExpandablePanel)this.Control).Content);
            }
            return null;
        }

        /// <summary>
        /// Gets the designer by the component specified.
        /// </summary>
        /// <param name="component">Component to get designer for</param>
        /// <returns>Control designer, or null if this component doesn't have a designer.</returns>
        private ControlDesigner GetDesigner(IComponent component)
        {
            // Returns null when the designer host service is unavailable or the component has no
            // ControlDesigner.
            if (this.GetService(typeof(IDesignerHost)) is IDesignerHost designerHost)
            {
                return designerHost.GetDesigner(component) as ControlDesigner;
            }

            return null;
        }

        /// <summary>
        /// Returns the number of internal control designers.
        /// </summary>
        public override int NumberOfInternalControlDesigners()
        {
            return 2;
        }
    }
}
