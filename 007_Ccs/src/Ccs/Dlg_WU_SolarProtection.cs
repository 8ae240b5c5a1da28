/*
 * Edits one solar protection object in a WinForms panel. Values are read from the object and its
 * native handle through Module1 accessors, and each edit is written back when its field loses
 * focus or the type changes. The chosen type decides whether the blade thickness and spacing rows,
 * and the thermal child's diffuse light transmission, are shown. m_BlockEvent is raised while code
 * fills the controls so the type handler does not write back what was just read. InsertFormInPanel
 * docks the control into whatever panel the manager currently reports.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Velranex;

namespace Ccs
{
    public partial class Dlg_WU_SolarProtection : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
    {
        /// <summary>
        /// The object being edited; every handler reads or writes through it and its
        /// NativeSolarProtection handle.
        /// </summary>
        private HN_SolarProtection m_SolarProtection;

        /// <summary>
        /// Child editor for the thermal values, hosted in Panel_Thermals; its diffuse light
        /// transmission row follows the blade visibility set here.
        /// </summary>
        private Dlg_WU_SolarProtection_ThermalData m_ThermalData;

        private HN_Manager m_Manager;

        /// <summary>
        /// The panel that currently hosts this control, compared against the manager's panel on
        /// each InsertFormInPanel call.
        /// </summary>
        private Panel m_SplitContainer;

        /// <summary>
        /// True while code sets control values, so ComboBox_Type_SelectedIndexChanged skips writing
        /// the type back to the object.
        /// </summary>
        private bool m_BlockEvent;

        public Dlg_WU_SolarProtection(HN_SolarProtection SolarProtection, HN_Manager manager)
        {
            m_SolarProtection = SolarProtection;
            m_Manager = manager;
            m_BlockEvent = false;
            bool constructed = false;
            // If any step throws, the finally block disposes the partly built control so its child
            // handles are not leaked; constructed is set only after the last step succeeds.
            try
            {
                if (manager != null)
                {
                    // With a null manager the host panel stays null until a later
                    // InsertFormInPanel call.
                    m_SplitContainer = m_Manager.PanelEditListContainer;
                }
                InitializeComponent();
                Translate();
                // The thermal child is created only after InitializeComponent, because
                // Panel_Thermals does not exist before then.
                Dlg_WU_SolarProtection_ThermalData dlg_WU_SolarProtection_ThermalData = new Dlg_WU_SolarProtection_ThermalData(SolarProtection);
                m_ThermalData = dlg_WU_SolarProtection_ThermalData;
                Panel_Thermals.Controls.Add(dlg_WU_SolarProtection_ThermalData);
                // Places the thermal child in the tab order directly after the thickness box.
                m_ThermalData.TabIndex = TextBox_Thickness.TabIndex + 1;
                // Runs last so that the thermal child exists and receives the blade visibility;
                // its call there is null-conditional and would be skipped otherwise.
                InitControlsFromObject();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Builds only the layout and translated labels; with no object, InitControlsFromObject
        /// leaves every field as laid out.
        /// </summary>
        private Dlg_WU_SolarProtection()
        {
            m_SolarProtection = null;
            m_Manager = null;
            m_BlockEvent = false;
            bool constructed = false;
            try
            {
                InitializeComponent();
                Translate();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        private void Translate()
        {
            // Each index is an id within the "WU_SOLPROT" section, so moving a control to another
            // index changes its text. Controls not listed, such as the "mm" labels, keep their
            // laid-out text.
            using (HN_Translation translation = new HN_Translation("WU_SOLPROT"))
            {
                translation.Translate(GroupBox_GeneralData, 0);
                translation.Translate(Label_DbId, 1);
                translation.Translate(Label_Description, 2);
                translation.Translate(GroupBox_Placement, 3);
                translation.Translate(Label_Type, 4);
                translation.Translate(Label_Thickness, 5);
                translation.Translate(Label_BladesSpacing, 6);
            }
            GC.KeepAlive(this);
        }

        private void Button_History_Click(object sender, EventArgs e)
        {
            m_SolarProtection?.EditObjectInfo();
            GC.KeepAlive(this);
        }

        public HN_SolarProtection SolarProtection
        {
            get
            {
                return m_SolarProtection;
            }
        }

        /// <summary>
        /// Shows the shading object: code, description, type, and the blade measures that the
        /// type handler shows only for types with blades. Events are held while the fields fill.
        /// </summary>
        public virtual unsafe void InitControlsFromObject()
        {
            if (m_SolarProtection != null)
            {
                m_BlockEvent = true;
                TextBox_Code.Text = m_SolarProtection.Code;
                TextBox_Description.Text = m_SolarProtection.Description;
                int type = Module1.SolarProtection_GetType(m_SolarProtection.NativeSolarProtection);
                // A stored type with no matching list entry leaves the previous selection as it
                // was; for example, type 5 with three items changes nothing.
                if (type < ComboBox_Type.Items.Count)
                    ComboBox_Type.SelectedIndex = type;
                // "N3" gives three decimals in the current culture, so 2.5 shows as "2.500".
                TextBox_Thickness.Text = Module1.SolarProtection_GetThickness(m_SolarProtection.NativeSolarProtection).ToString("N3");
                TextBox_BladesSpacing.Text = Module1.SolarProtection_GetBladesSpacing(m_SolarProtection.NativeSolarProtection).ToString("N3");
                // Cleared before the visibility updates, which do not raise SelectedIndexChanged.
                m_BlockEvent = false;
                bool hasBlades = Module1.SolarProtection_HasBlades(m_SolarProtection.NativeSolarProtection);
                TextBox_BladesSpacing.Visible = hasBlades;
                Label_BladesSpacing.Visible = hasBlades;
                label_BladesSpacing_mm.Visible = hasBlades;
                TextBox_Thickness.Visible = hasBlades;
                Label_Thickness.Visible = hasBlades;
                Label_Thickness_mm.Visible = hasBlades;
                m_ThermalData?.DiffuseLightTransmission_IsVisible(hasBlades);
            }
            GC.KeepAlive(this);
        }

        public virtual void SaveControlsToObjects()
        {
            if (m_SolarProtection != null)
            {
                // The other fields are written through on Leave or on type selection, so only the
                // description is copied here.
                m_SolarProtection.Description = TextBox_Description.Text;
            }
            GC.KeepAlive(this);
        }

        public virtual void EnabledDisabledControls([MarshalAs(UnmanagedType.U1)] bool aEnabled)
        {
            Module1.EnabledDisabledControlsForm(Controls, aEnabled);
            // Set after the bulk toggle so the code box stays read-only even when the form is
            // enabled.
            TextBox_Code.Enabled = false;
            GC.KeepAlive(this);
        }

        public virtual void InsertFormInPanel()
        {
            Panel panel = m_Manager.PanelEditListContainer;
            // When the manager now reports a different host panel, this control is removed from the
            // old one before switching so it is not left parented in two places.
            if (panel != m_SplitContainer)
            {
                if (m_SplitContainer != null)
                {
                    m_SplitContainer.Controls.Remove(this);
                }
                m_SplitContainer = panel;
            }
            panel = m_SplitContainer;
            if (panel != null)
            {
                // The panel is emptied first, so any other editor shown there is removed before
                // this one is added and filled to size.
                panel.Controls.Clear();
                m_SplitContainer.Controls.Add(this);
                Dock = DockStyle.Fill;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckValidityOfDialogInputData()
        {
            // Returns true without checks; invalid thickness or spacing text is already reverted
            // by the Leave handlers.
            return true;
        }

        public virtual void SaveBackupState(MelneRen.PermanentDataTabControl.BackupState state)
        {
        }

        private void DisposeComponents()
        {
            // The container owns _toolTip, so disposing it releases the tooltip too.
            IContainer container = components;
            if (container != null)
            {
                container.Dispose();
            }
            ReleaseResources();
        }

        private void ReleaseResources()
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The finally block makes base disposal run even if the container throws.
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                ReleaseResources();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        private void Button_EditDescription_Click(object sender, EventArgs e)
        {
            // The typed text is pushed first so the language edit starts from it, and the result
            // is read back because that call may change the description.
            m_SolarProtection.Description = TextBox_Description.Text;
            m_SolarProtection.LanguageObjectInfo();
            TextBox_Description.Text = m_SolarProtection.Description;
            GC.KeepAlive(this);
        }

        private unsafe void TextBox_Thickness_Leave(object sender, EventArgs e)
        {
            m_BlockEvent = true;
            double newThickness = 0.0;
            // A comma is turned into a point before invariant parsing, so "2,5" becomes 2.5. Text
            // that fails to parse, or a negative value, leaves the stored thickness unchanged.
            if (double.TryParse(TextBox_Thickness.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out newThickness) && newThickness >= 0.0)
            {
                Module1.SolarProtection_SetThickness(m_SolarProtection.NativeSolarProtection, newThickness);
            }
            // Reading the stored value back makes the box show what the object holds, whether or
            // not the entry was accepted.
            double storedThickness = Module1.SolarProtection_GetThickness(m_SolarProtection.NativeSolarProtection);
            TextBox_Thickness.Text = storedThickness.ToString("N3");
            m_BlockEvent = false;
        }

        private unsafe void TextBox_BladesSpacing_Leave(object sender, EventArgs e)
        {
            m_BlockEvent = true;
            double newSpacing = 0.0;
            // Same rule as thickness: "0,8" is stored as 0.8, and unparseable or negative text
            // keeps the old spacing.
            if (double.TryParse(TextBox_BladesSpacing.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out newSpacing) && newSpacing >= 0.0)
            {
                Module1.SolarProtection_SetBladesSpacing(m_SolarProtection.NativeSolarProtection, newSpacing);
            }
            double storedSpacing = Module1.SolarProtection_GetBladesSpacing(m_SolarProtection.NativeSolarProtection);
            TextBox_BladesSpacing.Text = storedSpacing.ToString("N3");
            m_BlockEvent = false;
        }

        private unsafe void ComboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_BlockEvent)
            {
                // The list index is used directly as the enum value, so item order must match
                // E_SolarProtectionType.
                Module1.SolarProtection_SetType(m_SolarProtection.NativeSolarProtection, (E_SolarProtectionType)ComboBox_Type.SelectedIndex);
                bool hasBlades = Module1.SolarProtection_HasBlades(m_SolarProtection.NativeSolarProtection);
                // These visibility updates mirror the ones in InitControlsFromObject; keep both in
                // step when a row is added.
                TextBox_BladesSpacing.Visible = hasBlades;
                Label_BladesSpacing.Visible = hasBlades;
                label_BladesSpacing_mm.Visible = hasBlades;
                TextBox_Thickness.Visible = hasBlades;
                Label_Thickness.Visible = hasBlades;
                Label_Thickness_mm.Visible = hasBlades;
                m_ThermalData.DiffuseLightTransmission_IsVisible(hasBlades);
                GC.KeepAlive(this);
            }
        }

        private void TextBox_Description_Leave(object sender, EventArgs e)
        {
            m_SolarProtection.Description = TextBox_Description.Text;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Creates and lays out every child control and wires the Leave, Click and
        /// SelectedIndexChanged handlers. Panel_Thermals is left empty for the constructor to fill.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_SolarProtection));
            TextBox_Code = new System.Windows.Forms.TextBox();
            GroupBox_GeneralData = new System.Windows.Forms.GroupBox();
            Button_EditDescription = new System.Windows.Forms.Button();
            Button_History = new System.Windows.Forms.Button();
            TextBox_Description = new System.Windows.Forms.TextBox();
            Label_DbId = new System.Windows.Forms.Label();
            Label_Description = new System.Windows.Forms.Label();
            GroupBox_Placement = new System.Windows.Forms.GroupBox();
            label_BladesSpacing_mm = new System.Windows.Forms.Label();
            Label_Thickness_mm = new System.Windows.Forms.Label();
            TextBox_BladesSpacing = new System.Windows.Forms.TextBox();
            Label_BladesSpacing = new System.Windows.Forms.Label();
            Label_Type = new System.Windows.Forms.Label();
            ComboBox_Type = new System.Windows.Forms.ComboBox();
            TextBox_Thickness = new System.Windows.Forms.TextBox();
            Label_Thickness = new System.Windows.Forms.Label();
            FlowLayoutPanel_Container = new System.Windows.Forms.FlowLayoutPanel();
            Panel_Thermals = new System.Windows.Forms.Panel();
            _toolTip = new System.Windows.Forms.ToolTip(components);
            GroupBox_GeneralData.SuspendLayout();
            GroupBox_Placement.SuspendLayout();
            FlowLayoutPanel_Container.SuspendLayout();
            SuspendLayout();
            // 
            // TextBox_Code
            // 
            TextBox_Code.BackColor = System.Drawing.SystemColors.Window;
            TextBox_Code.Enabled = false;
            TextBox_Code.ForeColor = System.Drawing.SystemColors.WindowText;
            TextBox_Code.Location = new System.Drawing.Point(117, 17);
            TextBox_Code.MaxLength = 55;
            TextBox_Code.Name = "TextBox_Code";
            TextBox_Code.Size = new System.Drawing.Size(320, 20);
            TextBox_Code.TabIndex = 1;
            TextBox_Code.WordWrap = false;
            // 
            // GroupBox_GeneralData
            // 
            GroupBox_GeneralData.Controls.Add(Button_EditDescription);
            GroupBox_GeneralData.Controls.Add(Button_History);
            GroupBox_GeneralData.Controls.Add(TextBox_Description);
            GroupBox_GeneralData.Controls.Add(Label_DbId);
            GroupBox_GeneralData.Controls.Add(Label_Description);
            GroupBox_GeneralData.Controls.Add(TextBox_Code);
            GroupBox_GeneralData.Dock = System.Windows.Forms.DockStyle.Top;
            GroupBox_GeneralData.Location = new System.Drawing.Point(3, 3);
            GroupBox_GeneralData.Margin = new System.Windows.Forms.Padding(0);
            GroupBox_GeneralData.MinimumSize = new System.Drawing.Size(560, 60);
            GroupBox_GeneralData.Name = "GroupBox_GeneralData";
            GroupBox_GeneralData.Size = new System.Drawing.Size(560, 70);
            GroupBox_GeneralData.TabIndex = 0;
            GroupBox_GeneralData.TabStop = false;
            GroupBox_GeneralData.Text = "__General";
            // 
            // Button_EditDescription
            // 
            Button_EditDescription.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            Button_EditDescription.BackColor = System.Drawing.Color.Transparent;
            Button_EditDescription.ForeColor = System.Drawing.SystemColors.WindowText;
            Button_EditDescription.Image = (System.Drawing.Image)resources.GetObject("Button_EditDescription.Image");
            Button_EditDescription.Location = new System.Drawing.Point(443, 44);
            Button_EditDescription.MaximumSize = new System.Drawing.Size(20, 20);
            Button_EditDescription.MinimumSize = new System.Drawing.Size(20, 20);
            Button_EditDescription.Name = "Button_EditDescription";
            Button_EditDescription.Size = new System.Drawing.Size(20, 20);
            Button_EditDescription.TabIndex = 3;
            Button_EditDescription.UseVisualStyleBackColor = false;
            Button_EditDescription.Click += new System.EventHandler(Button_EditDescription_Click);
            // 
            // Button_History
            // 
            Button_History.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            Button_History.Image = (System.Drawing.Image)resources.GetObject("Button_History.Image");
            Button_History.Location = new System.Drawing.Point(87, 15);
            Button_History.Name = "Button_History";
            Button_History.Size = new System.Drawing.Size(24, 23);
            Button_History.TabIndex = 0;
            Button_History.UseVisualStyleBackColor = true;
            Button_History.Click += new System.EventHandler(Button_History_Click);
            // 
            // TextBox_Description
            // 
            TextBox_Description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            TextBox_Description.Location = new System.Drawing.Point(87, 44);
            TextBox_Description.Name = "TextBox_Description";
            TextBox_Description.Size = new System.Drawing.Size(350, 20);
            TextBox_Description.TabIndex = 2;
            TextBox_Description.Leave += new System.EventHandler(TextBox_Description_Leave);
            // 
            // Label_DbId
            // 
            Label_DbId.AutoSize = true;
            Label_DbId.Location = new System.Drawing.Point(48, 20);
            Label_DbId.Name = "Label_DbId";
            Label_DbId.Size = new System.Drawing.Size(33, 13);
            Label_DbId.TabIndex = 11;
            Label_DbId.Text = "__ID:";
            // 
            // Label_Description
            // 
            Label_Description.AutoSize = true;
            Label_Description.Location = new System.Drawing.Point(6, 47);
            Label_Description.Name = "Label_Description";
            Label_Description.Size = new System.Drawing.Size(75, 13);
            Label_Description.TabIndex = 12;
            Label_Description.Text = "__Description:";
            // 
            // GroupBox_Placement
            // 
            GroupBox_Placement.AutoSize = true;
            GroupBox_Placement.Controls.Add(label_BladesSpacing_mm);
            GroupBox_Placement.Controls.Add(Label_Thickness_mm);
            GroupBox_Placement.Controls.Add(TextBox_BladesSpacing);
            GroupBox_Placement.Controls.Add(Label_BladesSpacing);
            GroupBox_Placement.Controls.Add(Label_Type);
            GroupBox_Placement.Controls.Add(ComboBox_Type);
            GroupBox_Placement.Controls.Add(TextBox_Thickness);
            GroupBox_Placement.Controls.Add(Label_Thickness);
            GroupBox_Placement.Dock = System.Windows.Forms.DockStyle.Top;
            GroupBox_Placement.Location = new System.Drawing.Point(3, 78);
            GroupBox_Placement.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            GroupBox_Placement.Name = "GroupBox_Placement";
            GroupBox_Placement.Size = new System.Drawing.Size(560, 111);
            GroupBox_Placement.TabIndex = 1;
            GroupBox_Placement.TabStop = false;
            GroupBox_Placement.Text = "__Placement";
            // 
            // label_BladesSpacing_mm
            // 
            label_BladesSpacing_mm.AutoSize = true;
            label_BladesSpacing_mm.Location = new System.Drawing.Point(203, 75);
            label_BladesSpacing_mm.Name = "label_BladesSpacing_mm";
            label_BladesSpacing_mm.Size = new System.Drawing.Size(23, 13);
            label_BladesSpacing_mm.TabIndex = 9;
            label_BladesSpacing_mm.Text = "mm";
            // 
            // Label_Thickness_mm
            // 
            Label_Thickness_mm.AutoSize = true;
            Label_Thickness_mm.Location = new System.Drawing.Point(203, 49);
            Label_Thickness_mm.Name = "Label_Thickness_mm";
            Label_Thickness_mm.Size = new System.Drawing.Size(23, 13);
            Label_Thickness_mm.TabIndex = 8;
            Label_Thickness_mm.Text = "mm";
            // 
            // TextBox_BladesSpacing
            // 
            TextBox_BladesSpacing.Location = new System.Drawing.Point(137, 72);
            TextBox_BladesSpacing.Name = "TextBox_BladesSpacing";
            TextBox_BladesSpacing.Size = new System.Drawing.Size(60, 20);
            TextBox_BladesSpacing.TabIndex = 2;
            TextBox_BladesSpacing.Leave += new System.EventHandler(TextBox_BladesSpacing_Leave);
            // 
            // Label_BladesSpacing
            // 
            Label_BladesSpacing.AutoSize = true;
            Label_BladesSpacing.Location = new System.Drawing.Point(6, 75);
            Label_BladesSpacing.Name = "Label_BladesSpacing";
            Label_BladesSpacing.Size = new System.Drawing.Size(96, 13);
            Label_BladesSpacing.TabIndex = 6;
            Label_BladesSpacing.Text = "__Blades Spacing:";
            // 
            // Label_Type
            // 
            Label_Type.AutoSize = true;
            Label_Type.Location = new System.Drawing.Point(6, 22);
            Label_Type.Name = "Label_Type";
            Label_Type.Size = new System.Drawing.Size(46, 13);
            Label_Type.TabIndex = 5;
            Label_Type.Text = "__Type:";
            // 
            // ComboBox_Type
            // 
            ComboBox_Type.FormattingEnabled = true;
            ComboBox_Type.Location = new System.Drawing.Point(137, 19);
            ComboBox_Type.Name = "ComboBox_Type";
            ComboBox_Type.Size = new System.Drawing.Size(121, 21);
            ComboBox_Type.TabIndex = 0;
            ComboBox_Type.SelectedIndexChanged += new System.EventHandler(ComboBox_Type_SelectedIndexChanged);
            // 
            // TextBox_Thickness
            // 
            TextBox_Thickness.Location = new System.Drawing.Point(137, 46);
            TextBox_Thickness.Name = "TextBox_Thickness";
            TextBox_Thickness.Size = new System.Drawing.Size(60, 20);
            TextBox_Thickness.TabIndex = 1;
            TextBox_Thickness.Leave += new System.EventHandler(TextBox_Thickness_Leave);
            // 
            // Label_Thickness
            // 
            Label_Thickness.AutoSize = true;
            Label_Thickness.Location = new System.Drawing.Point(6, 49);
            Label_Thickness.Name = "Label_Thickness";
            Label_Thickness.Size = new System.Drawing.Size(71, 13);
            Label_Thickness.TabIndex = 2;
            Label_Thickness.Text = "__Thickness:";
            // 
            // FlowLayoutPanel_Container
            // 
            FlowLayoutPanel_Container.AutoSize = true;
            FlowLayoutPanel_Container.Controls.Add(GroupBox_GeneralData);
            FlowLayoutPanel_Container.Controls.Add(GroupBox_Placement);
            FlowLayoutPanel_Container.Controls.Add(Panel_Thermals);
            FlowLayoutPanel_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            FlowLayoutPanel_Container.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            FlowLayoutPanel_Container.Location = new System.Drawing.Point(0, 0);
            FlowLayoutPanel_Container.Name = "FlowLayoutPanel_Container";
            FlowLayoutPanel_Container.Padding = new System.Windows.Forms.Padding(3);
            FlowLayoutPanel_Container.Size = new System.Drawing.Size(566, 480);
            FlowLayoutPanel_Container.TabIndex = 2;
            // 
            // Panel_Thermals
            // 
            Panel_Thermals.AutoSize = true;
            Panel_Thermals.Dock = System.Windows.Forms.DockStyle.Top;
            Panel_Thermals.Location = new System.Drawing.Point(3, 194);
            Panel_Thermals.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            Panel_Thermals.MinimumSize = new System.Drawing.Size(0, 60);
            Panel_Thermals.Name = "Panel_Thermals";
            Panel_Thermals.Size = new System.Drawing.Size(560, 60);
            Panel_Thermals.TabIndex = 2;
            // 
            // Dlg_WU_SolarProtection
            // 
            AutoSize = true;
            Controls.Add(FlowLayoutPanel_Container);
            Margin = new System.Windows.Forms.Padding(0);
            MinimumSize = new System.Drawing.Size(560, 480);
            Name = "Dlg_WU_SolarProtection";
            Size = new System.Drawing.Size(566, 480);
            GroupBox_GeneralData.ResumeLayout(false);
            GroupBox_GeneralData.PerformLayout();
            GroupBox_Placement.ResumeLayout(false);
            GroupBox_Placement.PerformLayout();
            FlowLayoutPanel_Container.ResumeLayout(false);
            FlowLayoutPanel_Container.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private FlowLayoutPanel FlowLayoutPanel_Container;

        /// <summary>
        /// Auto-sized holder for the thermal child added by the constructor.
        /// </summary>
        private Panel Panel_Thermals;

        private IContainer components;

        private TextBox TextBox_Code;

        private GroupBox GroupBox_GeneralData;

        private TextBox TextBox_Description;

        private Label Label_DbId;

        private Label Label_Description;

        private GroupBox GroupBox_Placement;

        private TextBox TextBox_Thickness;

        private Label Label_Thickness;

        private Label Label_Type;

        private ComboBox ComboBox_Type;

        private Label Label_Thickness_mm;

        private Label label_BladesSpacing_mm;

        private Label Label_BladesSpacing;

        private TextBox TextBox_BladesSpacing;

        private Button Button_History;

        private Button Button_EditDescription;

        private ToolTip _toolTip;
    }
}
