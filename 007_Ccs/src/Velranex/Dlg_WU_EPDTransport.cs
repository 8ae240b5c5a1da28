/*
 * Edits one transport record in a WinForms user control that sits inside a panel supplied by the
 * manager. InitEPDTransport copies the HN_EPDTransport object into the text and combo boxes, and
 * SaveEPDTransport writes them back. The host reaches these two methods either through the
 * interface methods or by sending window messages 1115 and 1116, which WndProc handles. The GABI
 * code appears in five boxes, split at its dashes on load and joined with dashes on save. The
 * description, fuel-type and history buttons defer their work with BeginInvoke and then call
 * methods on the transport object.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using static MelneRen.PermanentDataTabControl;
using Kernel.dotnet.Translation;
using Presentation.Winforms;
using Presentation.Winforms.Translation;
using Ccs;
namespace Velranex
{
    public partial class Dlg_WU_EPDTransport : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
    {
        /// <summary>
        /// Supplies the host panel; InsertFormInPanel reads PanelEditListContainer from it on every
        /// call.
        /// </summary>
        private HN_Manager m_pManager = null;
        /// <summary>
        /// The record being edited; it stays null only when the parameterless constructor is used.
        /// </summary>
        private HN_EPDTransport _epdTransport;
        private bool m_bEvent = true;
        /// <summary>
        /// When true, InsertFormInPanel keeps this control's own size instead of copying the host
        /// panel's size.
        /// </summary>
        private bool m_bNoOverrideSplitContainerSize = false;
        /// <summary>
        /// The panel this control was last placed into, compared with the manager's current panel
        /// so that a previous host can be emptied when the panel changes.
        /// </summary>
        private Panel m_psplitContainer = null;
        private GroupBox _generalSettingsGroup;
        private TextBox _codeTextBox;
        private Label _codeLabel;
        private Label velranexLabel4;
        private TextBox _gabiCodePart5TextBox;
        private Button _editDescriptionButton;
        private Button _showHistoryButton;
        private Label velranexLabel3;
        private Label velranexLabel2;
        private Label velranexLabel1;
        private TextBox _gabiCodePart4TextBox;
        private TextBox _gabiCodePart3TextBox;
        private TextBox _gabiCodePart2TextBox;
        private Label _descriptionLabel;
        private TextBox _descriptionTextBox;
        private Label _gabiCodeLabel;
        private TextBox _gabiCodePart1TextBox;
        private TableLayoutPanel _settingsTableLayoutPanel;
        private Label _typeLabel;
        private FlowLayoutPanel flowLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private ComboBox _typeComboBox;
        private ToolTip _toolTip;
        private Label _mappedToLabel;
        private ComboBox _parentTransportComboBox;
        private Label _fuelTypeLabel;
        private Label _fuelCapacityLabel;
        private Label _fuelConsumptionLabel;
        private FlowLayoutPanel _fuelTypeFlowLayoutPanel;
        private TextBox _fuelTypeTextBox;
        private Button _editFuelType;
        private TextBox _fuelCapacityTextBox;
        private TextBox _fuelConsumptionTextBox;
        /// <summary>
        /// Owns the tooltip and is disposed in DisposeManaged.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Dlg_WU_EPDTransport(HN_EPDTransport epdTransport, HN_Manager manager)
        {
            // Stays false if any step below throws, so the finally block disposes the half-built
            // control before the exception leaves the constructor.
            bool constructed = false;
            try
            {
                HN_Translation hn_Translation = new HN_Translation("WU_EPDTL");
                this.m_pManager = manager;
                if (manager != null)
                {
                    // Records the manager's panel as the current host, so the first
                    // InsertFormInPanel call sees no panel switch.
                    this.m_psplitContainer = manager.PanelEditListContainer;
                }
                this.m_bEvent = true;
                this.m_bNoOverrideSplitContainerSize = false;
                base.AutoScaleMode = AutoScaleMode.Dpi;
                // Assigned before Translate runs, because Translate reads the transport's Code.
                this._epdTransport = epdTransport;
                // The controls must exist before SetIcons, Translate and the combo box setup touch
                // them.
                this.InitializeComponent();
                this.SetIcons();
                this.Translate();
                this.InitializeTransportTypeComoBox();
                this.InitializeTransportMappingComboBox();
                TranslationControlEvents.AddMouseTranslationEvent(this);
                IDisposable disposable = hn_Translation;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
                this._codeTextBox.MaxLength = 50;
                // Keeps the instance reachable up to this point; the same call ends most methods
                // below.
                GC.KeepAlive(this);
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
        /// Builds only the controls and leaves the transport and manager null, so
        /// InitControlsFromObject does nothing on this instance.
        /// </summary>
        public Dlg_WU_EPDTransport()
        {
            bool constructed = false;
            try
            {
                this.InitializeComponent();
                this._codeTextBox.MaxLength = 50;
                GC.KeepAlive(this);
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
        /// Runs from Dispose(true): it disposes the container, and with it the tooltip, before the
        /// shared unmanaged step.
        /// </summary>
        private void DisposeManaged()
        {
            System.ComponentModel.IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
            this.DisposeUnmanaged();
        }

        private void DisposeUnmanaged()
        {
        }

        public void InitEPDTransport() {
            this._descriptionTextBox.Text = this._epdTransport.Description;
            this._codeTextBox.Text = this._epdTransport.Code;
            if (this._typeComboBox.Items.Count > 0)
            {
                // The transport's GetType() result is used directly as an item index, so it must
                // fall within the type list's range.
                this._typeComboBox.SelectedIndex = this._epdTransport.GetType();
            }
            // Index 0 is the fallback that stays selected when no item text equals the stored
            // mapped-to id.
            this._parentTransportComboBox.SelectedIndex = 0;
            int itemIndex;
            if (0 < this._parentTransportComboBox.Items.Count)
            {
                itemIndex = 0;
                do
                {
                    // Items are compared by their display text, and the loop does not stop at a
                    // match, so with duplicates the last matching item ends up selected.
                    if (this._parentTransportComboBox.GetItemText(this._parentTransportComboBox.Items[itemIndex]) == this._epdTransport.GetMappedToDbID())
                    {
                        this._parentTransportComboBox.SelectedIndex = itemIndex;
                    }
                    itemIndex++;
                }
                while (itemIndex < this._parentTransportComboBox.Items.Count);
            }
            this._fuelTypeTextBox.Text = this._epdTransport.GetFuelType();
            this._fuelCapacityTextBox.Text = this._epdTransport.GetFuelCapacity();
            this._fuelConsumptionTextBox.Text = this._epdTransport.GetFuelConsumption();
            string gabiCode = this._epdTransport.GetGabiCode();
            int firstDash = gabiCode.IndexOf("-");
            // With fewer than four dashes the method returns here, leaving the five GABI boxes
            // with whatever they held before; the fuel fields are already filled by this point.
            if (firstDash < 0)
            {
                GC.KeepAlive(this);
                return;
            }
            int secondDash = gabiCode.IndexOf("-", firstDash + 1);
            if (secondDash < 0)
            {
                GC.KeepAlive(this);
                return;
            }
            int thirdDash = gabiCode.IndexOf("-", secondDash + 1);
            if (thirdDash < 0)
            {
                GC.KeepAlive(this);
                return;
            }
            int fourthDash = gabiCode.IndexOf("-", thirdDash + 1);
            if (fourthDash < 0)
            {
                GC.KeepAlive(this);
                return;
            }
            // Example "12345678-0001-0002-0003-ABC": the dashes are at 8, 13, 18 and 23, giving
            // "12345678", Substring(9, 4) "0001", Substring(14, 4) "0002", Substring(19, 4) "0003"
            // and "ABC".
            this._gabiCodePart1TextBox.Text = gabiCode.Substring(0, firstDash);
            this._gabiCodePart2TextBox.Text = gabiCode.Substring(firstDash + 1, secondDash - firstDash - 1);
            this._gabiCodePart3TextBox.Text = gabiCode.Substring(secondDash + 1, thirdDash - secondDash - 1);
            this._gabiCodePart4TextBox.Text = gabiCode.Substring(thirdDash + 1, fourthDash - thirdDash - 1);
            // The last part takes the rest of the string, including any further dashes, so
            // "A-B-C-D-E-F" puts "E-F" here.
            this._gabiCodePart5TextBox.Text = gabiCode.Substring(fourthDash + 1);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Writes the controls back into the transport; Code is not written, because its box is
        /// disabled in the designer.
        /// </summary>
        public void SaveEPDTransport()
        {
            // With an empty type list 0 is stored; otherwise the selected index is stored, which
            // is -1 when nothing is selected.
            if (this._typeComboBox.Items.Count > 0)
            {
                int selectedIndex = this._typeComboBox.SelectedIndex;
                this._epdTransport.SetType(selectedIndex);
            }
            else
            {
                this._epdTransport.SetType(0);
            }
            // The five parts are joined with dashes, so parts "A", "", "C", "", "" give "A--C--".
            string text = string.Format("{0}-{1}-{2}-{3}-{4}", new object[]
            {
                this._gabiCodePart1TextBox.Text,
                this._gabiCodePart2TextBox.Text,
                this._gabiCodePart3TextBox.Text,
                this._gabiCodePart4TextBox.Text,
                this._gabiCodePart5TextBox.Text
            });
            // Only a fully empty code, five empty parts giving "----", is stored as an empty
            // string; partly filled codes keep their empty segments.
            if (text == "----")
            {
                text = "";
            }
            this._epdTransport.SetGabiCode(text);
            this._epdTransport.Description = this._descriptionTextBox.Text;
            string mappedToDbID = "";
            // Stores an empty id when nothing is selected or when the selected item's text is
            // empty.
            if (this._parentTransportComboBox.SelectedItem != null && this._parentTransportComboBox.SelectedItem.ToString() != "")
            {
                mappedToDbID = this._parentTransportComboBox.SelectedItem.ToString();
            }
            this._epdTransport.SetMappedToDbID(mappedToDbID);
            this._epdTransport.SetFuelType(this._fuelTypeTextBox.Text);
            this._epdTransport.SetFuelCapacity(this._fuelCapacityTextBox.Text);
            this._epdTransport.SetFuelConsumption(this._fuelConsumptionTextBox.Text);
            GC.KeepAlive(this);
        }

        public virtual void SaveControlsToObjects()
        {
            this.SaveEPDTransport();
        }

        /// <summary>
        /// Without a transport the controls keep their current contents.
        /// </summary>
        public virtual void InitControlsFromObject()
        {
            if (this._epdTransport != null)
            {
                this.InitEPDTransport();
            }
        }

        public virtual void EnabledDisabledControls(bool enabled)
        {
        }

        /// <summary>
        /// Moves this control into the manager's current edit panel, removing whatever that panel
        /// held.
        /// </summary>
        public virtual void InsertFormInPanel()
        {
            Panel panelEditListContainer = this.m_pManager.PanelEditListContainer;
            // When the manager now offers a different panel, the old panel is emptied so that it
            // no longer holds this control.
            if (panelEditListContainer != this.m_psplitContainer)
            {
                if (this.m_psplitContainer != null)
                {
                    this.m_psplitContainer.Controls.Clear();
                }
                this.m_psplitContainer = panelEditListContainer;
            }
            if (this.m_psplitContainer != null)
            {
                // Any other editor in the host panel is removed before this one is added.
                this.m_psplitContainer.Controls.Clear();
                this.m_psplitContainer.Controls.Add(this);
                if (!this.m_bNoOverrideSplitContainerSize)
                {
                    // The panel's size is copied first; Dock.Fill then keeps the control matched
                    // to the panel as the panel resizes.
                    base.Size = this.m_psplitContainer.Size;
                }
                base.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Every input is accepted; nothing is checked before saving.
        /// </summary>
        public virtual bool CheckValidityOfDialogInputData()
        {
            return true;
        }

        public virtual void SaveBackupState(BackupState state)
        {
        }

        /// <summary>
        /// Message 1115 loads the controls from the object and 1116 saves them back; every message,
        /// including these two, is still passed on to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg != 1115)
            {
                if (m.Msg == 1116)
                {
                    this.SaveControlsToObjects();
                }
            }
            else
            {
                this.InitControlsFromObject();
            }
            base.WndProc(ref m);
        }

        protected void SetIcons()
        {
        }

        /// <summary>
        /// Label texts come from indices 0 to 8 of the "WU_EPDTL" table, and the two button
        /// tooltips come from ids 6 and 4 of the "TOOLTIP" table.
        /// </summary>
        protected void Translate()
        {
            HN_Translation hn_Translation = new HN_Translation("WU_EPDTL");
            hn_Translation.Translate(this._generalSettingsGroup, 0);
            hn_Translation.Translate(this._codeLabel, 1);
            hn_Translation.Translate(this._descriptionLabel, 2);
            hn_Translation.Translate(this._typeLabel, 3);
            hn_Translation.Translate(this._gabiCodeLabel, 4);
            hn_Translation.Translate(this._mappedToLabel, 5);
            hn_Translation.Translate(this._fuelTypeLabel, 6);
            hn_Translation.Translate(this._fuelCapacityLabel, 7);
            hn_Translation.Translate(this._fuelConsumptionLabel, 8);
            HN_Translation hn_Translation2 = new HN_Translation("TOOLTIP");
            if (hn_Translation2 != null)
            {
                this._toolTip.SetToolTip(this._editDescriptionButton, hn_Translation2.Get(6, "__Edit"));
                this._toolTip.SetToolTip(this._showHistoryButton, hn_Translation2.Get(4, "__Information"));
            }
            IDisposable disposable = hn_Translation2;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // The edit-description button is disabled when HM.GetLanguageDB() returns 0 or the
            // transport's code starts with "K"; otherwise it keeps its designer state, which is
            // enabled.
            if (HM.GetLanguageDB() == 0 || this._epdTransport.Code.Substring(0, 1) == "K")
            {
                this._editDescriptionButton.Enabled = false;
            }
            IDisposable disposable2 = hn_Translation;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            GC.KeepAlive(this);
        }

        private bool Event
        {
            get
            {
                return this.m_bEvent;
            }
            set
            {
                this.m_bEvent = value;
            }
        }

        private bool NoOverrideSplitContainerSize
        {
            get
            {
                return this.m_bNoOverrideSplitContainerSize;
            }
            set
            {
                this.m_bNoOverrideSplitContainerSize = value;
            }
        }

        private Panel SpliterContainer
        {
            get
            {
                return this.m_psplitContainer;
            }
            set
            {
                this.m_psplitContainer = value;
            }
        }

        private HN_Manager Manager
        {
            get
            {
                return this.m_pManager;
            }
            set
            {
                this.m_pManager = value;
            }
        }

        /// <summary>
        /// BeginInvoke posts the work to the UI message queue, so it runs after this click handler
        /// has returned.
        /// </summary>
        private void OnEditDescriptionButtonClick(object sender, EventArgs e)
        {
            MFCallBack method = new MFCallBack(this.EditDescriptionButtonDoClick);
            base.BeginInvoke(method);
        }

        /// <summary>
        /// The description is pushed into the transport first, so that LanguageObjectInfo works on
        /// the unsaved text; its result is then read back into the box.
        /// </summary>
        private void EditDescriptionButtonDoClick()
        {
            if (this._epdTransport != null)
            {
                this._epdTransport.Description = this._descriptionTextBox.Text;
                this._epdTransport.LanguageObjectInfo();
                this._descriptionTextBox.Text = this._epdTransport.Description;
            }
            GC.KeepAlive(this);
        }

        private void OnShowHistoryButtonClick(object sender, EventArgs e)
        {
            MFCallBack method = new MFCallBack(this.ShowHistoryButtonDoClick);
            base.BeginInvoke(method);
        }

        /// <summary>
        /// Only calls EditObjectInfo; no control values are exchanged with the transport.
        /// </summary>
        private void ShowHistoryButtonDoClick()
        {
            HN_EPDTransport epdTransport = this._epdTransport;
            if (epdTransport != null)
            {
                epdTransport.EditObjectInfo();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The fuel type follows the same copy-in, edit, read-back order as the description, so
        /// edits typed into the box are not lost.
        /// </summary>
        private void EditFuelTypeDoClick()
        {
            if (this._epdTransport != null)
            {
                this._epdTransport.SetFuelType(this._fuelTypeTextBox.Text);
                this._epdTransport.EditFuelType();
                this._fuelTypeTextBox.Text = this._epdTransport.GetFuelType();
            }
            GC.KeepAlive(this);
        }

        private void OnEditFuelTypeClick(object sender, EventArgs e)
        {
            MFCallBack method = new MFCallBack(this.EditFuelTypeDoClick);
            base.BeginInvoke(method);
        }

        /// <summary>
        /// Builds the layout: an eight-row, two-column table of labels and editors, five GABI boxes
        /// with maximum lengths 8, 4, 4, 4 and 12 separated by "-" labels, a disabled code box, and
        /// the click wiring for the three buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Velranex.Dlg_WU_EPDTransport));
            this._generalSettingsGroup = new System.Windows.Forms.GroupBox();
            this._settingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._parentTransportComboBox = new System.Windows.Forms.ComboBox();
            this._mappedToLabel = new System.Windows.Forms.Label();
            this._typeLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this._descriptionTextBox = new System.Windows.Forms.TextBox();
            this._editDescriptionButton = new System.Windows.Forms.Button();
            this._codeLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._codeTextBox = new System.Windows.Forms.TextBox();
            this._showHistoryButton = new System.Windows.Forms.Button();
            this._descriptionLabel = new System.Windows.Forms.Label();
            this._gabiCodeLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._gabiCodePart1TextBox = new System.Windows.Forms.TextBox();
            this.velranexLabel1 = new System.Windows.Forms.Label();
            this._gabiCodePart2TextBox = new System.Windows.Forms.TextBox();
            this.velranexLabel2 = new System.Windows.Forms.Label();
            this._gabiCodePart3TextBox = new System.Windows.Forms.TextBox();
            this.velranexLabel3 = new System.Windows.Forms.Label();
            this._gabiCodePart4TextBox = new System.Windows.Forms.TextBox();
            this.velranexLabel4 = new System.Windows.Forms.Label();
            this._gabiCodePart5TextBox = new System.Windows.Forms.TextBox();
            this._typeComboBox = new System.Windows.Forms.ComboBox();
            this._fuelTypeLabel = new System.Windows.Forms.Label();
            this._fuelCapacityLabel = new System.Windows.Forms.Label();
            this._fuelConsumptionLabel = new System.Windows.Forms.Label();
            this._fuelTypeFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._fuelTypeTextBox = new System.Windows.Forms.TextBox();
            this._editFuelType = new System.Windows.Forms.Button();
            this._fuelCapacityTextBox = new System.Windows.Forms.TextBox();
            this._fuelConsumptionTextBox = new System.Windows.Forms.TextBox();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._generalSettingsGroup.SuspendLayout();
            this._settingsTableLayoutPanel.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this._fuelTypeFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _generalSettingsGroup
            // 
            this._generalSettingsGroup.Controls.Add(this._settingsTableLayoutPanel);
            this._generalSettingsGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this._generalSettingsGroup.Location = new System.Drawing.Point(10, 10);
            this._generalSettingsGroup.Margin = new System.Windows.Forms.Padding(2);
            this._generalSettingsGroup.Name = "_generalSettingsGroup";
            this._generalSettingsGroup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._generalSettingsGroup.Size = new System.Drawing.Size(666, 283);
            this._generalSettingsGroup.TabIndex = 1;
            this._generalSettingsGroup.TabStop = false;
            this._generalSettingsGroup.Text = "__General Settings";
            // 
            // _settingsTableLayoutPanel
            // 
            this._settingsTableLayoutPanel.AutoSize = true;
            this._settingsTableLayoutPanel.ColumnCount = 2;
            this._settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this._settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this._settingsTableLayoutPanel.Controls.Add(this._parentTransportComboBox, 1, 4);
            this._settingsTableLayoutPanel.Controls.Add(this._mappedToLabel, 0, 4);
            this._settingsTableLayoutPanel.Controls.Add(this._typeLabel, 0, 2);
            this._settingsTableLayoutPanel.Controls.Add(this.flowLayoutPanel2, 1, 1);
            this._settingsTableLayoutPanel.Controls.Add(this._codeLabel, 0, 0);
            this._settingsTableLayoutPanel.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this._settingsTableLayoutPanel.Controls.Add(this._descriptionLabel, 0, 1);
            this._settingsTableLayoutPanel.Controls.Add(this._gabiCodeLabel, 0, 3);
            this._settingsTableLayoutPanel.Controls.Add(this.flowLayoutPanel1, 1, 3);
            this._settingsTableLayoutPanel.Controls.Add(this._typeComboBox, 1, 2);
            this._settingsTableLayoutPanel.Controls.Add(this._fuelTypeLabel, 0, 5);
            this._settingsTableLayoutPanel.Controls.Add(this._fuelCapacityLabel, 0, 6);
            this._settingsTableLayoutPanel.Controls.Add(this._fuelConsumptionLabel, 0, 7);
            this._settingsTableLayoutPanel.Controls.Add(this._fuelTypeFlowLayoutPanel, 1, 5);
            this._settingsTableLayoutPanel.Controls.Add(this._fuelCapacityTextBox, 1, 6);
            this._settingsTableLayoutPanel.Controls.Add(this._fuelConsumptionTextBox, 1, 7);
            this._settingsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._settingsTableLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this._settingsTableLayoutPanel.Name = "_settingsTableLayoutPanel";
            this._settingsTableLayoutPanel.Padding = new System.Windows.Forms.Padding(5);
            this._settingsTableLayoutPanel.RowCount = 8;
            this._settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._settingsTableLayoutPanel.Size = new System.Drawing.Size(660, 264);
            this._settingsTableLayoutPanel.TabIndex = 2;
            // 
            // _parentTransportComboBox
            // 
            this._parentTransportComboBox.FormattingEnabled = true;
            this._parentTransportComboBox.Location = new System.Drawing.Point(138, 139);
            this._parentTransportComboBox.Name = "_parentTransportComboBox";
            this._parentTransportComboBox.Size = new System.Drawing.Size(221, 21);
            this._parentTransportComboBox.TabIndex = 1;
            // 
            // _mappedToLabel
            // 
            this._mappedToLabel.AutoSize = true;
            this._mappedToLabel.Location = new System.Drawing.Point(8, 136);
            this._mappedToLabel.Name = "_mappedToLabel";
            this._mappedToLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._mappedToLabel.Size = new System.Drawing.Size(86, 18);
            this._mappedToLabel.TabIndex = 0;
            this._mappedToLabel.Text = "__Is mapped to :";
            // 
            // _typeLabel
            // 
            this._typeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._typeLabel.AutoSize = true;
            this._typeLabel.Location = new System.Drawing.Point(8, 71);
            this._typeLabel.Name = "_typeLabel";
            this._typeLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._typeLabel.Size = new System.Drawing.Size(124, 18);
            this._typeLabel.TabIndex = 3;
            this._typeLabel.Text = "__Type :";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this._descriptionTextBox);
            this.flowLayoutPanel2.Controls.Add(this._editDescriptionButton);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(138, 41);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(514, 27);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // _descriptionTextBox
            // 
            this._descriptionTextBox.BackColor = System.Drawing.SystemColors.Window;
            this._descriptionTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._descriptionTextBox.Location = new System.Drawing.Point(2, 2);
            this._descriptionTextBox.Margin = new System.Windows.Forms.Padding(2);
            this._descriptionTextBox.MinimumSize = new System.Drawing.Size(4, 16);
            this._descriptionTextBox.Name = "_descriptionTextBox";
            this._descriptionTextBox.Size = new System.Drawing.Size(444, 20);
            this._descriptionTextBox.TabIndex = 0;
            this._descriptionTextBox.WordWrap = false;
            // 
            // _editDescriptionButton
            // 
            this._editDescriptionButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._editDescriptionButton.BackColor = System.Drawing.Color.Transparent;
            this._editDescriptionButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this._editDescriptionButton.Image = ((System.Drawing.Image)(resources.GetObject("_editDescriptionButton.Image")));
            this._editDescriptionButton.Location = new System.Drawing.Point(451, 3);
            this._editDescriptionButton.MaximumSize = new System.Drawing.Size(20, 20);
            this._editDescriptionButton.MinimumSize = new System.Drawing.Size(20, 20);
            this._editDescriptionButton.Name = "_editDescriptionButton";
            this._editDescriptionButton.Size = new System.Drawing.Size(20, 20);
            this._editDescriptionButton.TabIndex = 1;
            this._editDescriptionButton.UseVisualStyleBackColor = false;
            this._editDescriptionButton.Click += new System.EventHandler(this.OnEditDescriptionButtonClick);
            // 
            // _codeLabel
            // 
            this._codeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._codeLabel.AutoSize = true;
            this._codeLabel.Location = new System.Drawing.Point(7, 7);
            this._codeLabel.Margin = new System.Windows.Forms.Padding(2);
            this._codeLabel.MinimumSize = new System.Drawing.Size(0, 12);
            this._codeLabel.Name = "_codeLabel";
            this._codeLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._codeLabel.Size = new System.Drawing.Size(126, 18);
            this._codeLabel.TabIndex = 50;
            this._codeLabel.Text = "__Code:";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.98155F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95.01845F));
            this.tableLayoutPanel2.Controls.Add(this._codeTextBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this._showHistoryButton, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(138, 8);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(514, 27);
            this.tableLayoutPanel2.TabIndex = 51;
            // 
            // _codeTextBox
            // 
            this._codeTextBox.BackColor = System.Drawing.SystemColors.Window;
            this._codeTextBox.Enabled = false;
            this._codeTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._codeTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._codeTextBox.Location = new System.Drawing.Point(28, 3);
            this._codeTextBox.MaxLength = 50;
            this._codeTextBox.MinimumSize = new System.Drawing.Size(4, 20);
            this._codeTextBox.Name = "_codeTextBox";
            this._codeTextBox.Size = new System.Drawing.Size(132, 20);
            this._codeTextBox.TabIndex = 49;
            this._codeTextBox.WordWrap = false;
            // 
            // _showHistoryButton
            // 
            this._showHistoryButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._showHistoryButton.BackColor = System.Drawing.Color.Transparent;
            this._showHistoryButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this._showHistoryButton.Image = ((System.Drawing.Image)(resources.GetObject("_showHistoryButton.Image")));
            this._showHistoryButton.Location = new System.Drawing.Point(3, 3);
            this._showHistoryButton.MaximumSize = new System.Drawing.Size(20, 20);
            this._showHistoryButton.MinimumSize = new System.Drawing.Size(20, 20);
            this._showHistoryButton.Name = "_showHistoryButton";
            this._showHistoryButton.Size = new System.Drawing.Size(20, 20);
            this._showHistoryButton.TabIndex = 0;
            this._showHistoryButton.UseVisualStyleBackColor = false;
            this._showHistoryButton.Click += new System.EventHandler(this.OnShowHistoryButtonClick);
            // 
            // _descriptionLabel
            // 
            this._descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._descriptionLabel.AutoSize = true;
            this._descriptionLabel.Location = new System.Drawing.Point(7, 40);
            this._descriptionLabel.Margin = new System.Windows.Forms.Padding(2);
            this._descriptionLabel.MinimumSize = new System.Drawing.Size(0, 12);
            this._descriptionLabel.Name = "_descriptionLabel";
            this._descriptionLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._descriptionLabel.Size = new System.Drawing.Size(126, 18);
            this._descriptionLabel.TabIndex = 1;
            this._descriptionLabel.Text = "__Description : ";
            // 
            // _gabiCodeLabel
            // 
            this._gabiCodeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._gabiCodeLabel.AutoSize = true;
            this._gabiCodeLabel.Location = new System.Drawing.Point(7, 100);
            this._gabiCodeLabel.Margin = new System.Windows.Forms.Padding(2);
            this._gabiCodeLabel.MinimumSize = new System.Drawing.Size(0, 12);
            this._gabiCodeLabel.Name = "_gabiCodeLabel";
            this._gabiCodeLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._gabiCodeLabel.Size = new System.Drawing.Size(126, 18);
            this._gabiCodeLabel.TabIndex = 6;
            this._gabiCodeLabel.Text = "__GABI Code :";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this._gabiCodePart1TextBox);
            this.flowLayoutPanel1.Controls.Add(this.velranexLabel1);
            this.flowLayoutPanel1.Controls.Add(this._gabiCodePart2TextBox);
            this.flowLayoutPanel1.Controls.Add(this.velranexLabel2);
            this.flowLayoutPanel1.Controls.Add(this._gabiCodePart3TextBox);
            this.flowLayoutPanel1.Controls.Add(this.velranexLabel3);
            this.flowLayoutPanel1.Controls.Add(this._gabiCodePart4TextBox);
            this.flowLayoutPanel1.Controls.Add(this.velranexLabel4);
            this.flowLayoutPanel1.Controls.Add(this._gabiCodePart5TextBox);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(138, 101);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(514, 32);
            this.flowLayoutPanel1.TabIndex = 53;
            // 
            // _gabiCodePart1TextBox
            // 
            this._gabiCodePart1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._gabiCodePart1TextBox.BackColor = System.Drawing.SystemColors.Window;
            this._gabiCodePart1TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._gabiCodePart1TextBox.Location = new System.Drawing.Point(2, 2);
            this._gabiCodePart1TextBox.Margin = new System.Windows.Forms.Padding(2);
            this._gabiCodePart1TextBox.MaximumSize = new System.Drawing.Size(80, 20);
            this._gabiCodePart1TextBox.MaxLength = 8;
            this._gabiCodePart1TextBox.MinimumSize = new System.Drawing.Size(80, 20);
            this._gabiCodePart1TextBox.Name = "_gabiCodePart1TextBox";
            this._gabiCodePart1TextBox.Size = new System.Drawing.Size(80, 20);
            this._gabiCodePart1TextBox.TabIndex = 2;
            this._gabiCodePart1TextBox.WordWrap = false;
            // 
            // velranexLabel1
            // 
            this.velranexLabel1.AutoSize = true;
            this.velranexLabel1.BackColor = System.Drawing.SystemColors.Window;
            this.velranexLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.velranexLabel1.Location = new System.Drawing.Point(86, 2);
            this.velranexLabel1.Margin = new System.Windows.Forms.Padding(2);
            this.velranexLabel1.MinimumSize = new System.Drawing.Size(0, 12);
            this.velranexLabel1.Name = "velranexLabel1";
            this.velranexLabel1.Size = new System.Drawing.Size(10, 13);
            this.velranexLabel1.TabIndex = 17;
            this.velranexLabel1.Text = "-";
            // 
            // _gabiCodePart2TextBox
            // 
            this._gabiCodePart2TextBox.BackColor = System.Drawing.SystemColors.Window;
            this._gabiCodePart2TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._gabiCodePart2TextBox.Location = new System.Drawing.Point(100, 2);
            this._gabiCodePart2TextBox.Margin = new System.Windows.Forms.Padding(2);
            this._gabiCodePart2TextBox.MaxLength = 4;
            this._gabiCodePart2TextBox.MinimumSize = new System.Drawing.Size(4, 20);
            this._gabiCodePart2TextBox.Name = "_gabiCodePart2TextBox";
            this._gabiCodePart2TextBox.Size = new System.Drawing.Size(62, 20);
            this._gabiCodePart2TextBox.TabIndex = 3;
            this._gabiCodePart2TextBox.WordWrap = false;
            // 
            // velranexLabel2
            // 
            this.velranexLabel2.AutoSize = true;
            this.velranexLabel2.BackColor = System.Drawing.SystemColors.Window;
            this.velranexLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.velranexLabel2.Location = new System.Drawing.Point(166, 2);
            this.velranexLabel2.Margin = new System.Windows.Forms.Padding(2);
            this.velranexLabel2.MinimumSize = new System.Drawing.Size(0, 12);
            this.velranexLabel2.Name = "velranexLabel2";
            this.velranexLabel2.Size = new System.Drawing.Size(10, 13);
            this.velranexLabel2.TabIndex = 18;
            this.velranexLabel2.Text = "-";
            // 
            // _gabiCodePart3TextBox
            // 
            this._gabiCodePart3TextBox.BackColor = System.Drawing.SystemColors.Window;
            this._gabiCodePart3TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._gabiCodePart3TextBox.Location = new System.Drawing.Point(180, 2);
            this._gabiCodePart3TextBox.Margin = new System.Windows.Forms.Padding(2);
            this._gabiCodePart3TextBox.MaxLength = 4;
            this._gabiCodePart3TextBox.MinimumSize = new System.Drawing.Size(4, 20);
            this._gabiCodePart3TextBox.Name = "_gabiCodePart3TextBox";
            this._gabiCodePart3TextBox.Size = new System.Drawing.Size(62, 20);
            this._gabiCodePart3TextBox.TabIndex = 4;
            this._gabiCodePart3TextBox.WordWrap = false;
            // 
            // velranexLabel3
            // 
            this.velranexLabel3.AutoSize = true;
            this.velranexLabel3.BackColor = System.Drawing.SystemColors.Window;
            this.velranexLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.velranexLabel3.Location = new System.Drawing.Point(246, 2);
            this.velranexLabel3.Margin = new System.Windows.Forms.Padding(2);
            this.velranexLabel3.MinimumSize = new System.Drawing.Size(0, 12);
            this.velranexLabel3.Name = "velranexLabel3";
            this.velranexLabel3.Size = new System.Drawing.Size(10, 13);
            this.velranexLabel3.TabIndex = 19;
            this.velranexLabel3.Text = "-";
            // 
            // _gabiCodePart4TextBox
            // 
            this._gabiCodePart4TextBox.BackColor = System.Drawing.SystemColors.Window;
            this._gabiCodePart4TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._gabiCodePart4TextBox.Location = new System.Drawing.Point(260, 2);
            this._gabiCodePart4TextBox.Margin = new System.Windows.Forms.Padding(2);
            this._gabiCodePart4TextBox.MaxLength = 4;
            this._gabiCodePart4TextBox.MinimumSize = new System.Drawing.Size(4, 20);
            this._gabiCodePart4TextBox.Name = "_gabiCodePart4TextBox";
            this._gabiCodePart4TextBox.Size = new System.Drawing.Size(62, 20);
            this._gabiCodePart4TextBox.TabIndex = 5;
            this._gabiCodePart4TextBox.WordWrap = false;
            // 
            // velranexLabel4
            // 
            this.velranexLabel4.AutoSize = true;
            this.velranexLabel4.BackColor = System.Drawing.SystemColors.Window;
            this.velranexLabel4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.velranexLabel4.Location = new System.Drawing.Point(326, 2);
            this.velranexLabel4.Margin = new System.Windows.Forms.Padding(2);
            this.velranexLabel4.MinimumSize = new System.Drawing.Size(0, 12);
            this.velranexLabel4.Name = "velranexLabel4";
            this.velranexLabel4.Size = new System.Drawing.Size(10, 13);
            this.velranexLabel4.TabIndex = 23;
            this.velranexLabel4.Text = "-";
            // 
            // _gabiCodePart5TextBox
            // 
            this._gabiCodePart5TextBox.BackColor = System.Drawing.SystemColors.Window;
            this._gabiCodePart5TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._gabiCodePart5TextBox.Location = new System.Drawing.Point(340, 2);
            this._gabiCodePart5TextBox.Margin = new System.Windows.Forms.Padding(2);
            this._gabiCodePart5TextBox.MaxLength = 12;
            this._gabiCodePart5TextBox.MinimumSize = new System.Drawing.Size(4, 20);
            this._gabiCodePart5TextBox.Name = "_gabiCodePart5TextBox";
            this._gabiCodePart5TextBox.Size = new System.Drawing.Size(149, 20);
            this._gabiCodePart5TextBox.TabIndex = 6;
            this._gabiCodePart5TextBox.WordWrap = false;
            // 
            // _typeComboBox
            // 
            this._typeComboBox.FormattingEnabled = true;
            this._typeComboBox.Location = new System.Drawing.Point(138, 74);
            this._typeComboBox.Name = "_typeComboBox";
            this._typeComboBox.Size = new System.Drawing.Size(121, 21);
            this._typeComboBox.TabIndex = 54;
            // 
            // _fuelTypeLabel
            // 
            this._fuelTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._fuelTypeLabel.AutoSize = true;
            this._fuelTypeLabel.Location = new System.Drawing.Point(7, 165);
            this._fuelTypeLabel.Margin = new System.Windows.Forms.Padding(2);
            this._fuelTypeLabel.MinimumSize = new System.Drawing.Size(0, 12);
            this._fuelTypeLabel.Name = "_fuelTypeLabel";
            this._fuelTypeLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._fuelTypeLabel.Size = new System.Drawing.Size(126, 18);
            this._fuelTypeLabel.TabIndex = 55;
            this._fuelTypeLabel.Text = "__Fuel type:";
            // 
            // _fuelCapacityLabel
            // 
            this._fuelCapacityLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._fuelCapacityLabel.AutoSize = true;
            this._fuelCapacityLabel.Location = new System.Drawing.Point(7, 203);
            this._fuelCapacityLabel.Margin = new System.Windows.Forms.Padding(2);
            this._fuelCapacityLabel.MinimumSize = new System.Drawing.Size(0, 12);
            this._fuelCapacityLabel.Name = "_fuelCapacityLabel";
            this._fuelCapacityLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._fuelCapacityLabel.Size = new System.Drawing.Size(126, 18);
            this._fuelCapacityLabel.TabIndex = 56;
            this._fuelCapacityLabel.Text = "__Fuel capacity:";
            // 
            // _fuelConsumptionLabel
            // 
            this._fuelConsumptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._fuelConsumptionLabel.AutoSize = true;
            this._fuelConsumptionLabel.Location = new System.Drawing.Point(7, 229);
            this._fuelConsumptionLabel.Margin = new System.Windows.Forms.Padding(2);
            this._fuelConsumptionLabel.MinimumSize = new System.Drawing.Size(0, 12);
            this._fuelConsumptionLabel.Name = "_fuelConsumptionLabel";
            this._fuelConsumptionLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this._fuelConsumptionLabel.Size = new System.Drawing.Size(126, 18);
            this._fuelConsumptionLabel.TabIndex = 57;
            this._fuelConsumptionLabel.Text = "__Fuel consumption:";
            // 
            // _fuelTypeFlowLayoutPanel
            // 
            this._fuelTypeFlowLayoutPanel.Controls.Add(this._fuelTypeTextBox);
            this._fuelTypeFlowLayoutPanel.Controls.Add(this._editFuelType);
            this._fuelTypeFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fuelTypeFlowLayoutPanel.Location = new System.Drawing.Point(138, 166);
            this._fuelTypeFlowLayoutPanel.Name = "_fuelTypeFlowLayoutPanel";
            this._fuelTypeFlowLayoutPanel.Size = new System.Drawing.Size(514, 32);
            this._fuelTypeFlowLayoutPanel.TabIndex = 60;
            // 
            // _fuelTypeTextBox
            // 
            this._fuelTypeTextBox.BackColor = System.Drawing.SystemColors.Window;
            this._fuelTypeTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._fuelTypeTextBox.Location = new System.Drawing.Point(2, 2);
            this._fuelTypeTextBox.Margin = new System.Windows.Forms.Padding(2);
            this._fuelTypeTextBox.MinimumSize = new System.Drawing.Size(4, 16);
            this._fuelTypeTextBox.Name = "_fuelTypeTextBox";
            this._fuelTypeTextBox.Size = new System.Drawing.Size(444, 20);
            this._fuelTypeTextBox.TabIndex = 58;
            this._fuelTypeTextBox.WordWrap = false;
            // 
            // _editFuelType
            // 
            this._editFuelType.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this._editFuelType.BackColor = System.Drawing.Color.Transparent;
            this._editFuelType.ForeColor = System.Drawing.SystemColors.WindowText;
            this._editFuelType.Image = ((System.Drawing.Image)(resources.GetObject("_editFuelType.Image")));
            this._editFuelType.Location = new System.Drawing.Point(451, 3);
            this._editFuelType.MaximumSize = new System.Drawing.Size(20, 20);
            this._editFuelType.MinimumSize = new System.Drawing.Size(20, 20);
            this._editFuelType.Name = "_editFuelType";
            this._editFuelType.Size = new System.Drawing.Size(20, 20);
            this._editFuelType.TabIndex = 59;
            this._editFuelType.UseVisualStyleBackColor = false;
            this._editFuelType.Click += new System.EventHandler(this.OnEditFuelTypeClick);
            // 
            // _fuelCapacityTextBox
            // 
            this._fuelCapacityTextBox.Location = new System.Drawing.Point(138, 204);
            this._fuelCapacityTextBox.Name = "_fuelCapacityTextBox";
            this._fuelCapacityTextBox.Size = new System.Drawing.Size(100, 20);
            this._fuelCapacityTextBox.TabIndex = 61;
            // 
            // _fuelConsumptionTextBox
            // 
            this._fuelConsumptionTextBox.Location = new System.Drawing.Point(138, 230);
            this._fuelConsumptionTextBox.Name = "_fuelConsumptionTextBox";
            this._fuelConsumptionTextBox.Size = new System.Drawing.Size(100, 20);
            this._fuelConsumptionTextBox.TabIndex = 62;
            // 
            // Dlg_WU_EPDTransport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._generalSettingsGroup);
            this.Name = "Dlg_WU_EPDTransport";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(686, 317);
            this._generalSettingsGroup.ResumeLayout(false);
            this._generalSettingsGroup.PerformLayout();
            this._settingsTableLayoutPanel.ResumeLayout(false);
            this._settingsTableLayoutPanel.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this._fuelTypeFlowLayoutPanel.ResumeLayout(false);
            this._fuelTypeFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// With disposing true the managed cleanup runs; the finalizer path, disposing false, runs
        /// only the unmanaged step.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    // Runs in finally, so the base control is disposed even if DisposeManaged
                    // throws.
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                this.DisposeUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
