/*
 * A WinForms user control that shows ten thermal values of a solar protection record in text boxes
 * and writes edits back to that record. Each value is reached through Value, which passes an
 * E_ThermalValue index and the record's ThermalData to Module1.SolarProtection_ThermalValue and
 * gets back a pointer to a double. The constructor that takes a record builds the controls,
 * translates the captions, then fills every box. Afterwards each box's Leave handler parses the
 * typed text, stores it only if it lies between 0 and 1, and redisplays the stored value.
 */
namespace Velranex
{
    using HDialogs;
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;

    public partial class Dlg_WU_SolarProtection_ThermalData : UserControl
    {
        /// <summary>
        /// Set to true while this control writes text into its own boxes, in InitValuesFromData and
        /// TextBoxLeave_UpdateValue, and back to false when done.
        /// </summary>
        private bool m_BlockEvent;
        /// <summary>
        /// Record whose ThermalData every box reads and writes; stays null when the parameterless
        /// constructor is used.
        /// </summary>
        private HN_SolarProtection m_SolarProtection;
        private GroupBox GroupBox_SolarProtectionThermals;
        private GroupBox GroupBox_OtherTransmissions;
        private Label Label_SolarTransmission;
        private Label Label_ThermalTransmission;
        private GroupBox GroupBox_Emissivity;
        private Label Label_Emissivity_SROD;
        private Label Label_Emissivity_SRD;
        private GroupBox GroupBox_SolarReflection;
        private Label Label_SolarReflection_SROD;
        private Label Label_SolarReflection_SRD;
        private GroupBox GroupBox_LightReflection;
        private Label Label_LightReflection_SROD;
        private Label Label_LightReflection_SRD;
        private GroupBox GroupBox_LightTransmission;
        private Label Label_DiffuseLightTransmission;
        private Label Label_GlobalLightTransmission;
        private TextBox TextBox_SolarTransmission;
        private TextBox TextBox_ThermalTransmission;
        private TextBox TextBox_Emissivity_SROD;
        private TextBox TextBox_Emissivity_SRD;
        private TextBox TextBox_SolarReflection_SROD;
        private TextBox TextBox_SolarReflection_SRD;
        private TextBox TextBox_LightReflection_SROD;
        private TextBox TextBox_LightReflection_SRD;
        private TextBox TextBox_DiffuseLightTransmission;
        private TextBox TextBox_GlobalLightTransmission;

        /// <summary>
        /// Builds and translates the controls without a record, so no values are loaded. If
        /// InitializeComponent or Translate throws, constructed is still false and the finally
        /// block disposes the base control before the exception continues outward.
        /// </summary>
        private Dlg_WU_SolarProtection_ThermalData()
        {
            this.m_BlockEvent = false;
            this.m_SolarProtection = null;
            bool constructed = false;
            try
            {
                this.InitializeComponent();
                this.Translate();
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
        /// InitializeComponent must run first because Translate and InitValuesFromData work on the
        /// controls it creates; a failure in any of the three disposes the base control.
        /// </summary>
        public Dlg_WU_SolarProtection_ThermalData(HN_SolarProtection SolarProtection)
        {
            this.m_BlockEvent = false;
            this.m_SolarProtection = SolarProtection;
            bool constructed = false;
            try
            {
                this.InitializeComponent();
                this.Translate();
                this.InitValuesFromData();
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

        private void ReleaseManaged()
        {
            this.ReleaseUnmanaged();
        }

        private void ReleaseUnmanaged()
        {
        }

        /// <summary>
        /// Hides the diffuse label and box when IsVenetian is true and shows them when it is false.
        /// </summary>
        public void DiffuseLightTransmission_IsVisible(bool IsVenetian)
        {
            this.Label_DiffuseLightTransmission.Visible =  !IsVenetian;
            this.TextBox_DiffuseLightTransmission.Visible = !IsVenetian;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With disposing true, ReleaseManaged runs and base.Dispose(true) follows in a finally, so
        /// the base cleanup happens even if ReleaseManaged throws; with false, ReleaseUnmanaged
        /// runs before base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                this.ReleaseUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Creates the group boxes, labels and text boxes and wires each text box's Leave event to
        /// its handler. As the Location values show, the four value groups dock to the top, with
        /// LightTransmission highest and Emissivity lowest, and OtherTransmissions fills the
        /// remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupBox_SolarProtectionThermals = new System.Windows.Forms.GroupBox();
            this.GroupBox_OtherTransmissions = new System.Windows.Forms.GroupBox();
            this.TextBox_SolarTransmission = new System.Windows.Forms.TextBox();
            this.TextBox_ThermalTransmission = new System.Windows.Forms.TextBox();
            this.Label_SolarTransmission = new System.Windows.Forms.Label();
            this.Label_ThermalTransmission = new System.Windows.Forms.Label();
            this.GroupBox_Emissivity = new System.Windows.Forms.GroupBox();
            this.TextBox_Emissivity_SROD = new System.Windows.Forms.TextBox();
            this.TextBox_Emissivity_SRD = new System.Windows.Forms.TextBox();
            this.Label_Emissivity_SROD = new System.Windows.Forms.Label();
            this.Label_Emissivity_SRD = new System.Windows.Forms.Label();
            this.GroupBox_SolarReflection = new System.Windows.Forms.GroupBox();
            this.TextBox_SolarReflection_SROD = new System.Windows.Forms.TextBox();
            this.TextBox_SolarReflection_SRD = new System.Windows.Forms.TextBox();
            this.Label_SolarReflection_SROD = new System.Windows.Forms.Label();
            this.Label_SolarReflection_SRD = new System.Windows.Forms.Label();
            this.GroupBox_LightReflection = new System.Windows.Forms.GroupBox();
            this.TextBox_LightReflection_SROD = new System.Windows.Forms.TextBox();
            this.TextBox_LightReflection_SRD = new System.Windows.Forms.TextBox();
            this.Label_LightReflection_SROD = new System.Windows.Forms.Label();
            this.Label_LightReflection_SRD = new System.Windows.Forms.Label();
            this.GroupBox_LightTransmission = new System.Windows.Forms.GroupBox();
            this.TextBox_DiffuseLightTransmission = new System.Windows.Forms.TextBox();
            this.TextBox_GlobalLightTransmission = new System.Windows.Forms.TextBox();
            this.Label_DiffuseLightTransmission = new System.Windows.Forms.Label();
            this.Label_GlobalLightTransmission = new System.Windows.Forms.Label();
            this.GroupBox_SolarProtectionThermals.SuspendLayout();
            this.GroupBox_OtherTransmissions.SuspendLayout();
            this.GroupBox_Emissivity.SuspendLayout();
            this.GroupBox_SolarReflection.SuspendLayout();
            this.GroupBox_LightReflection.SuspendLayout();
            this.GroupBox_LightTransmission.SuspendLayout();
            base.SuspendLayout();
            this.GroupBox_SolarProtectionThermals.AutoSize = true;
            this.GroupBox_SolarProtectionThermals.Controls.Add(this.GroupBox_OtherTransmissions);
            this.GroupBox_SolarProtectionThermals.Controls.Add(this.GroupBox_Emissivity);
            this.GroupBox_SolarProtectionThermals.Controls.Add(this.GroupBox_SolarReflection);
            this.GroupBox_SolarProtectionThermals.Controls.Add(this.GroupBox_LightReflection);
            this.GroupBox_SolarProtectionThermals.Controls.Add(this.GroupBox_LightTransmission);
            this.GroupBox_SolarProtectionThermals.Dock = DockStyle.Fill;
            this.GroupBox_SolarProtectionThermals.Location = new Point(0, 0);
            this.GroupBox_SolarProtectionThermals.Margin = new Padding(0);
            this.GroupBox_SolarProtectionThermals.Name = "GroupBox_SolarProtectionThermals";
            this.GroupBox_SolarProtectionThermals.Padding = new Padding(3, 10, 3, 3);
            this.GroupBox_SolarProtectionThermals.Size = new Size(0x231, 0x150);
            this.GroupBox_SolarProtectionThermals.TabIndex = 0;
            this.GroupBox_SolarProtectionThermals.TabStop = false;
            this.GroupBox_SolarProtectionThermals.Text = "__Thermals";
            this.GroupBox_OtherTransmissions.Controls.Add(this.TextBox_SolarTransmission);
            this.GroupBox_OtherTransmissions.Controls.Add(this.TextBox_ThermalTransmission);
            this.GroupBox_OtherTransmissions.Controls.Add(this.Label_SolarTransmission);
            this.GroupBox_OtherTransmissions.Controls.Add(this.Label_ThermalTransmission);
            this.GroupBox_OtherTransmissions.Dock = DockStyle.Fill;
            this.GroupBox_OtherTransmissions.Location = new Point(3, 280);
            this.GroupBox_OtherTransmissions.Name = "GroupBox_OtherTransmissions";
            this.GroupBox_OtherTransmissions.Size = new Size(0x227, 0x35);
            this.GroupBox_OtherTransmissions.TabIndex = 4;
            this.GroupBox_OtherTransmissions.TabStop = false;
            this.GroupBox_OtherTransmissions.Text = "__Other Transmissions";
            this.TextBox_SolarTransmission.Location = new Point(0x1db, 0x15);
            this.TextBox_SolarTransmission.MinimumSize = new Size(60, 0);
            this.TextBox_SolarTransmission.Name = "TextBox_SolarTransmission";
            this.TextBox_SolarTransmission.Size = new Size(60, 20);
            this.TextBox_SolarTransmission.TabIndex = 1;
            this.TextBox_SolarTransmission.Leave += new EventHandler(this.TextBox_SolarTransmission_Leave);
            this.TextBox_ThermalTransmission.Location = new Point(0x99, 0x15);
            this.TextBox_ThermalTransmission.MinimumSize = new Size(60, 0);
            this.TextBox_ThermalTransmission.Name = "TextBox_ThermalTransmission";
            this.TextBox_ThermalTransmission.Size = new Size(60, 20);
            this.TextBox_ThermalTransmission.TabIndex = 0;
            this.TextBox_ThermalTransmission.Leave += new EventHandler(this.TextBox_ThermalTransmission_Leave);
            this.Label_SolarTransmission.AutoSize = true;
            this.Label_SolarTransmission.Location = new Point(0x144, 0x18);
            this.Label_SolarTransmission.Margin = new Padding(3, 8, 3, 8);
            this.Label_SolarTransmission.Name = "Label_SolarTransmission";
            this.Label_SolarTransmission.Size = new Size(0x2e, 13);
            this.Label_SolarTransmission.TabIndex = 9;
            this.Label_SolarTransmission.Text = "__Solar:";
            this.Label_SolarTransmission.TextAlign = ContentAlignment.MiddleLeft;
            this.Label_ThermalTransmission.AutoSize = true;
            this.Label_ThermalTransmission.Location = new Point(6, 0x18);
            this.Label_ThermalTransmission.Margin = new Padding(3, 8, 3, 8);
            this.Label_ThermalTransmission.Name = "Label_ThermalTransmission";
            this.Label_ThermalTransmission.Size = new Size(60, 13);
            this.Label_ThermalTransmission.TabIndex = 8;
            this.Label_ThermalTransmission.Text = "__Thermal:";
            this.Label_ThermalTransmission.TextAlign = ContentAlignment.MiddleLeft;
            this.GroupBox_Emissivity.Controls.Add(this.TextBox_Emissivity_SROD);
            this.GroupBox_Emissivity.Controls.Add(this.TextBox_Emissivity_SRD);
            this.GroupBox_Emissivity.Controls.Add(this.Label_Emissivity_SROD);
            this.GroupBox_Emissivity.Controls.Add(this.Label_Emissivity_SRD);
            this.GroupBox_Emissivity.Dock = DockStyle.Top;
            this.GroupBox_Emissivity.Location = new Point(3, 0xd8);
            this.GroupBox_Emissivity.Name = "GroupBox_Emissivity";
            this.GroupBox_Emissivity.Size = new Size(0x227, 0x40);
            this.GroupBox_Emissivity.TabIndex = 3;
            this.GroupBox_Emissivity.TabStop = false;
            this.GroupBox_Emissivity.Text = "__Emissivity";
            this.TextBox_Emissivity_SROD.Location = new Point(0x1db, 0x15);
            this.TextBox_Emissivity_SROD.MinimumSize = new Size(60, 0);
            this.TextBox_Emissivity_SROD.Name = "TextBox_Emissivity_SROD";
            this.TextBox_Emissivity_SROD.Size = new Size(60, 20);
            this.TextBox_Emissivity_SROD.TabIndex = 1;
            this.TextBox_Emissivity_SROD.Leave += new EventHandler(this.TextBox_Emissivity_SROD_Leave);
            this.TextBox_Emissivity_SRD.Location = new Point(0x99, 0x15);
            this.TextBox_Emissivity_SRD.MinimumSize = new Size(60, 0);
            this.TextBox_Emissivity_SRD.Name = "TextBox_Emissivity_SRD";
            this.TextBox_Emissivity_SRD.Size = new Size(60, 20);
            this.TextBox_Emissivity_SRD.TabIndex = 0;
            this.TextBox_Emissivity_SRD.Leave += new EventHandler(this.TextBox_Emissivity_SRD_Leave);
            this.Label_Emissivity_SROD.AutoSize = true;
            this.Label_Emissivity_SROD.Location = new Point(0x144, 0x18);
            this.Label_Emissivity_SROD.Margin = new Padding(3, 8, 3, 8);
            this.Label_Emissivity_SROD.MaximumSize = new Size(0x91, 0);
            this.Label_Emissivity_SROD.Name = "Label_Emissivity_SROD";
            this.Label_Emissivity_SROD.Size = new Size(0x91, 13);
            this.Label_Emissivity_SROD.TabIndex = 7;
            this.Label_Emissivity_SROD.Text = "__Sunray Opposite Direction:";
            this.Label_Emissivity_SROD.TextAlign = ContentAlignment.MiddleLeft;
            this.Label_Emissivity_SRD.AutoSize = true;
            this.Label_Emissivity_SRD.Location = new Point(6, 0x18);
            this.Label_Emissivity_SRD.Margin = new Padding(3, 8, 3, 8);
            this.Label_Emissivity_SRD.Name = "Label_Emissivity_SRD";
            this.Label_Emissivity_SRD.Size = new Size(100, 13);
            this.Label_Emissivity_SRD.TabIndex = 6;
            this.Label_Emissivity_SRD.Text = "__Sunray Direction:";
            this.Label_Emissivity_SRD.TextAlign = ContentAlignment.MiddleLeft;
            this.GroupBox_SolarReflection.Controls.Add(this.TextBox_SolarReflection_SROD);
            this.GroupBox_SolarReflection.Controls.Add(this.TextBox_SolarReflection_SRD);
            this.GroupBox_SolarReflection.Controls.Add(this.Label_SolarReflection_SROD);
            this.GroupBox_SolarReflection.Controls.Add(this.Label_SolarReflection_SRD);
            this.GroupBox_SolarReflection.Dock = DockStyle.Top;
            this.GroupBox_SolarReflection.Location = new Point(3, 0x95);
            this.GroupBox_SolarReflection.Name = "GroupBox_SolarReflection";
            this.GroupBox_SolarReflection.Size = new Size(0x227, 0x43);
            this.GroupBox_SolarReflection.TabIndex = 2;
            this.GroupBox_SolarReflection.TabStop = false;
            this.GroupBox_SolarReflection.Text = "__Solar Reflection";
            this.TextBox_SolarReflection_SROD.Location = new Point(0x1db, 0x15);
            this.TextBox_SolarReflection_SROD.MinimumSize = new Size(60, 0);
            this.TextBox_SolarReflection_SROD.Name = "TextBox_SolarReflection_SROD";
            this.TextBox_SolarReflection_SROD.Size = new Size(60, 20);
            this.TextBox_SolarReflection_SROD.TabIndex = 1;
            this.TextBox_SolarReflection_SROD.Leave += new EventHandler(this.TextBox_SolarReflection_SROD_Leave);
            this.TextBox_SolarReflection_SRD.Location = new Point(0x99, 0x15);
            this.TextBox_SolarReflection_SRD.MinimumSize = new Size(60, 0);
            this.TextBox_SolarReflection_SRD.Name = "TextBox_SolarReflection_SRD";
            this.TextBox_SolarReflection_SRD.Size = new Size(60, 20);
            this.TextBox_SolarReflection_SRD.TabIndex = 0;
            this.TextBox_SolarReflection_SRD.Leave += new EventHandler(this.TextBox_SolarReflection_SRD_Leave);
            this.Label_SolarReflection_SROD.AutoSize = true;
            this.Label_SolarReflection_SROD.Location = new Point(0x144, 0x18);
            this.Label_SolarReflection_SROD.Margin = new Padding(3, 8, 3, 8);
            this.Label_SolarReflection_SROD.MaximumSize = new Size(0x91, 0);
            this.Label_SolarReflection_SROD.Name = "Label_SolarReflection_SROD";
            this.Label_SolarReflection_SROD.Size = new Size(0x91, 13);
            this.Label_SolarReflection_SROD.TabIndex = 5;
            this.Label_SolarReflection_SROD.Text = "__Sunray Opposite Direction:";
            this.Label_SolarReflection_SROD.TextAlign = ContentAlignment.MiddleLeft;
            this.Label_SolarReflection_SRD.AutoSize = true;
            this.Label_SolarReflection_SRD.Location = new Point(3, 0x18);
            this.Label_SolarReflection_SRD.Margin = new Padding(3, 8, 3, 8);
            this.Label_SolarReflection_SRD.Name = "Label_SolarReflection_SRD";
            this.Label_SolarReflection_SRD.Size = new Size(100, 13);
            this.Label_SolarReflection_SRD.TabIndex = 4;
            this.Label_SolarReflection_SRD.Text = "__Sunray Direction:";
            this.Label_SolarReflection_SRD.TextAlign = ContentAlignment.MiddleLeft;
            this.GroupBox_LightReflection.Controls.Add(this.TextBox_LightReflection_SROD);
            this.GroupBox_LightReflection.Controls.Add(this.TextBox_LightReflection_SRD);
            this.GroupBox_LightReflection.Controls.Add(this.Label_LightReflection_SROD);
            this.GroupBox_LightReflection.Controls.Add(this.Label_LightReflection_SRD);
            this.GroupBox_LightReflection.Dock = DockStyle.Top;
            this.GroupBox_LightReflection.Location = new Point(3, 82);
            this.GroupBox_LightReflection.Name = "GroupBox_LightReflection";
            this.GroupBox_LightReflection.Size = new Size(0x227, 0x43);
            this.GroupBox_LightReflection.TabIndex = 1;
            this.GroupBox_LightReflection.TabStop = false;
            this.GroupBox_LightReflection.Text = "__Light Reflection";
            this.TextBox_LightReflection_SROD.Location = new Point(0x1db, 0x15);
            this.TextBox_LightReflection_SROD.MinimumSize = new Size(60, 0);
            this.TextBox_LightReflection_SROD.Name = "TextBox_LightReflection_SROD";
            this.TextBox_LightReflection_SROD.Size = new Size(60, 20);
            this.TextBox_LightReflection_SROD.TabIndex = 1;
            this.TextBox_LightReflection_SROD.Leave += new EventHandler(this.TextBox_LightReflection_SROD_Leave);
            this.TextBox_LightReflection_SRD.Location = new Point(0x99, 0x15);
            this.TextBox_LightReflection_SRD.MinimumSize = new Size(60, 0);
            this.TextBox_LightReflection_SRD.Name = "TextBox_LightReflection_SRD";
            this.TextBox_LightReflection_SRD.Size = new Size(60, 20);
            this.TextBox_LightReflection_SRD.TabIndex = 0;
            this.TextBox_LightReflection_SRD.Leave += new EventHandler(this.TextBox_LightReflection_SRD_Leave);
            this.Label_LightReflection_SROD.AutoSize = true;
            this.Label_LightReflection_SROD.Location = new Point(0x144, 0x18);
            this.Label_LightReflection_SROD.Margin = new Padding(3, 8, 3, 8);
            this.Label_LightReflection_SROD.MaximumSize = new Size(0x91, 0);
            this.Label_LightReflection_SROD.Name = "Label_LightReflection_SROD";
            this.Label_LightReflection_SROD.Size = new Size(0x91, 13);
            this.Label_LightReflection_SROD.TabIndex = 3;
            this.Label_LightReflection_SROD.Text = "__Sunray Opposite Direction:";
            this.Label_LightReflection_SROD.TextAlign = ContentAlignment.MiddleLeft;
            this.Label_LightReflection_SRD.AutoSize = true;
            this.Label_LightReflection_SRD.Location = new Point(6, 0x18);
            this.Label_LightReflection_SRD.Margin = new Padding(3, 8, 3, 8);
            this.Label_LightReflection_SRD.Name = "Label_LightReflection_SRD";
            this.Label_LightReflection_SRD.Size = new Size(100, 13);
            this.Label_LightReflection_SRD.TabIndex = 2;
            this.Label_LightReflection_SRD.Text = "__Sunray Direction:";
            this.Label_LightReflection_SRD.TextAlign = ContentAlignment.MiddleLeft;
            this.GroupBox_LightTransmission.Controls.Add(this.TextBox_DiffuseLightTransmission);
            this.GroupBox_LightTransmission.Controls.Add(this.TextBox_GlobalLightTransmission);
            this.GroupBox_LightTransmission.Controls.Add(this.Label_DiffuseLightTransmission);
            this.GroupBox_LightTransmission.Controls.Add(this.Label_GlobalLightTransmission);
            this.GroupBox_LightTransmission.Dock = DockStyle.Top;
            this.GroupBox_LightTransmission.Location = new Point(3, 0x17);
            this.GroupBox_LightTransmission.Margin = new Padding(3, 10, 3, 3);
            this.GroupBox_LightTransmission.Name = "GroupBox_LightTransmission";
            this.GroupBox_LightTransmission.Size = new Size(0x227, 0x3b);
            this.GroupBox_LightTransmission.TabIndex = 0;
            this.GroupBox_LightTransmission.TabStop = false;
            this.GroupBox_LightTransmission.Text = "__Light Transmission";
            this.TextBox_DiffuseLightTransmission.Location = new Point(0x1db, 0x15);
            this.TextBox_DiffuseLightTransmission.MinimumSize = new Size(60, 0);
            this.TextBox_DiffuseLightTransmission.Name = "TextBox_DiffuseLightTransmission";
            this.TextBox_DiffuseLightTransmission.Size = new Size(60, 20);
            this.TextBox_DiffuseLightTransmission.TabIndex = 1;
            this.TextBox_DiffuseLightTransmission.Leave += new EventHandler(this.TextBox_DiffuseLightTransmission_Leave);
            this.TextBox_GlobalLightTransmission.Location = new Point(0x99, 0x15);
            this.TextBox_GlobalLightTransmission.MinimumSize = new Size(60, 0);
            this.TextBox_GlobalLightTransmission.Name = "TextBox_GlobalLightTransmission";
            this.TextBox_GlobalLightTransmission.Size = new Size(60, 20);
            this.TextBox_GlobalLightTransmission.TabIndex = 0;
            this.TextBox_GlobalLightTransmission.Leave += new EventHandler(this.TextBox_GlobalLightTransmission_Leave);
            this.Label_DiffuseLightTransmission.AutoSize = true;
            this.Label_DiffuseLightTransmission.Location = new Point(0x144, 0x18);
            this.Label_DiffuseLightTransmission.Margin = new Padding(3, 8, 3, 8);
            this.Label_DiffuseLightTransmission.Name = "Label_DiffuseLightTransmission";
            this.Label_DiffuseLightTransmission.Size = new Size(0x37, 13);
            this.Label_DiffuseLightTransmission.TabIndex = 1;
            this.Label_DiffuseLightTransmission.Text = "__Diffuse:";
            this.Label_DiffuseLightTransmission.TextAlign = ContentAlignment.MiddleLeft;
            this.Label_GlobalLightTransmission.AutoSize = true;
            this.Label_GlobalLightTransmission.Location = new Point(6, 0x18);
            this.Label_GlobalLightTransmission.Margin = new Padding(3, 8, 3, 8);
            this.Label_GlobalLightTransmission.Name = "Label_GlobalLightTransmission";
            this.Label_GlobalLightTransmission.Size = new Size(0x34, 13);
            this.Label_GlobalLightTransmission.TabIndex = 0;
            this.Label_GlobalLightTransmission.Text = "__Global:";
            this.Label_GlobalLightTransmission.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoSize = true;
            base.Controls.Add(this.GroupBox_SolarProtectionThermals);
            base.Margin = new Padding(0);
            this.MinimumSize = new Size(0x230, 0x14f);
            base.Name = "Dlg_WU_SolarProtection_ThermalData";
            base.Size = new Size(0x231, 0x150);
            this.GroupBox_SolarProtectionThermals.ResumeLayout(false);
            this.GroupBox_OtherTransmissions.ResumeLayout(false);
            this.GroupBox_OtherTransmissions.PerformLayout();
            this.GroupBox_Emissivity.ResumeLayout(false);
            this.GroupBox_Emissivity.PerformLayout();
            this.GroupBox_SolarReflection.ResumeLayout(false);
            this.GroupBox_SolarReflection.PerformLayout();
            this.GroupBox_LightReflection.ResumeLayout(false);
            this.GroupBox_LightReflection.PerformLayout();
            this.GroupBox_LightTransmission.ResumeLayout(false);
            this.GroupBox_LightTransmission.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>The thermal values of the record, in the kernel's order.</summary>
        private enum E_ThermalValue
        {
            /// <summary>
            /// Each member's integer value is both the index passed to
            /// Module1.SolarProtection_ThermalValue and the position of its box in ValueBoxes; for
            /// example, Emissivity_SRD is 3, which selects the fourth box. Reordering members
            /// breaks both mappings.
            /// </summary>
            SolarTransmission, ThermalTransmission, Emissivity_SROD, Emissivity_SRD, SolarReflection_SROD,
            SolarReflection_SRD, LightReflection_SROD, LightReflection_SRD, DiffuseLightTransmission, GlobalLightTransmission
        }

        /// <summary>
        /// Needs m_SolarProtection to be set; callers read and write the value through the returned
        /// pointer.
        /// </summary>
        private unsafe double* Value(E_ThermalValue value)
        {
            return Module1.SolarProtection_ThermalValue(this.m_SolarProtection.ThermalData, (int)value);
        }

        /// <summary>
        /// Passes each group box and label to HN_Translation.Translate with an id from the
        /// WU_SOLPROT set. The three _SROD labels share id 20 and the three _SRD labels share id
        /// 21.
        /// </summary>
        private void Translate()
        {
            using (HN_Translation translation = new HN_Translation("WU_SOLPROT"))
            {
                translation.Translate(this.GroupBox_SolarProtectionThermals, 10);
                translation.Translate(this.GroupBox_OtherTransmissions, 11);
                translation.Translate(this.Label_SolarTransmission, 12);
                translation.Translate(this.Label_ThermalTransmission, 13);
                translation.Translate(this.GroupBox_Emissivity, 14);
                translation.Translate(this.GroupBox_SolarReflection, 15);
                translation.Translate(this.GroupBox_LightReflection, 16);
                translation.Translate(this.GroupBox_LightTransmission, 17);
                translation.Translate(this.Label_DiffuseLightTransmission, 18);
                translation.Translate(this.Label_GlobalLightTransmission, 19);
                foreach (Label label in new[] { this.Label_Emissivity_SROD, this.Label_SolarReflection_SROD, this.Label_LightReflection_SROD })
                    translation.Translate(label, 20);
                foreach (Label label in new[] { this.Label_Emissivity_SRD, this.Label_SolarReflection_SRD, this.Label_LightReflection_SRD })
                    translation.Translate(label, 21);
            }
            GC.KeepAlive(this);
        }

        /// <summary>Shows the record's values with three decimals, as the Leave handlers do.</summary>
        private unsafe void InitValuesFromData()
        {
            // Thermal data exists only while the record's database object is open.
            if (this.m_SolarProtection == null || this.m_SolarProtection.ThermalData == null)
                return;
            this.m_BlockEvent = true;
            TextBox[] boxes = this.ValueBoxes();
            // The loop index doubles as the E_ThermalValue, so this relies on ValueBoxes listing
            // its boxes in enum order.
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = (*this.Value((E_ThermalValue)i)).ToString("N3");
            this.m_BlockEvent = false;
        }

        private TextBox[] ValueBoxes()
        {
            return new[] { this.TextBox_SolarTransmission, this.TextBox_ThermalTransmission, this.TextBox_Emissivity_SROD, this.TextBox_Emissivity_SRD,
                           this.TextBox_SolarReflection_SROD, this.TextBox_SolarReflection_SRD, this.TextBox_LightReflection_SROD,
                           this.TextBox_LightReflection_SRD, this.TextBox_DiffuseLightTransmission, this.TextBox_GlobalLightTransmission };
        }

        /// <summary>
        /// Each handler pairs its box with the matching E_ThermalValue; the pointer is fetched
        /// again on every Leave.
        /// </summary>
        private unsafe void TextBox_SolarTransmission_Leave(object sender, EventArgs e) { this.TextBoxLeave_UpdateValue(this.TextBox_SolarTransmission, this.Value(E_ThermalValue.SolarTransmission)); }
        private unsafe void TextBox_ThermalTransmission_Leave(object sender, EventArgs e) { this.TextBoxLeave_UpdateValue(this.TextBox_ThermalTransmission, this.Value(E_ThermalValue.ThermalTransmission)); }
        private unsafe void TextBox_Emissivity_SROD_Leave(object sender, EventArgs e) { this.TextBoxLeave_UpdateValue(this.TextBox_Emissivity_SROD, this.Value(E_ThermalValue.Emissivity_SROD)); }
        private unsafe void TextBox_Emissivity_SRD_Leave(object sender, EventArgs e) { this.TextBoxLeave_UpdateValue(this.TextBox_Emissivity_SRD, this.Value(E_ThermalValue.Emissivity_SRD)); }
        private unsafe void TextBox_SolarReflection_SROD_Leave(object sender, EventArgs e) { this.TextBoxLeave_UpdateValue(this.TextBox_SolarReflection_SROD, this.Value(E_ThermalValue.SolarReflection_SROD)); }
        private unsafe void TextBox_SolarReflection_SRD_Leave(object sender, EventArgs e) { this.TextBoxLeave_UpdateValue(this.TextBox_SolarReflection_SRD, this.Value(E_ThermalValue.SolarReflection_SRD)); }
        private unsafe void TextBox_LightReflection_SROD_Leave(object sender, EventArgs e) { this.TextBoxLeave_UpdateValue(this.TextBox_LightReflection_SROD, this.Value(E_ThermalValue.LightReflection_SROD)); }
        private unsafe void TextBox_LightReflection_SRD_Leave(object sender, EventArgs e) { this.TextBoxLeave_UpdateValue(this.TextBox_LightReflection_SRD, this.Value(E_ThermalValue.LightReflection_SRD)); }
        private unsafe void TextBox_DiffuseLightTransmission_Leave(object sender, EventArgs e) { this.TextBoxLeave_UpdateValue(this.TextBox_DiffuseLightTransmission, this.Value(E_ThermalValue.DiffuseLightTransmission)); }
        private unsafe void TextBox_GlobalLightTransmission_Leave(object sender, EventArgs e) { this.TextBoxLeave_UpdateValue(this.TextBox_GlobalLightTransmission, this.Value(E_ThermalValue.GlobalLightTransmission)); }

        /// <summary>
        /// Stores the text only if, after commas become dots, it parses under the invariant culture
        /// to a number from 0 to 1 inclusive; otherwise the stored value stays unchanged. Either
        /// way, the box is then rewritten from the stored value using N3 in the current culture.
        /// For example, "0,25" is stored as 0.25 and shown as 0.250 in a culture that uses a dot,
        /// while "1.2" or empty text keeps the old value and restores its text.
        /// </summary>
        private unsafe void TextBoxLeave_UpdateValue(TextBox textbox, double* database_value)
        {
            this.m_BlockEvent = true;
            double parsedValue;
            // NaN fails both range comparisons and each infinity fails one, so none of them is
            // stored.
            if ((double.TryParse(textbox.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out parsedValue) && (parsedValue >= 0.0)) && (parsedValue <= 1.0))
            {
                *database_value = parsedValue;
            }
            // Reading the value back means the box always shows what the record holds, not what
            // was typed.
            double storedValue = *database_value;
            textbox.Text = storedValue.ToString("N3");
            this.m_BlockEvent = false;
        }
    }
}
