/*
 * Drives a maintenance dialog for permanent data. InitFields must run after construction, since
 * the handlers read the manager, the chosen data type and the clean-up flag it stores. Picking a
 * type in the combo box updates the current type and turns each action button on or off for that
 * type. Clean-up and code-change-from-file actions first ask the user to confirm being alone on
 * the database, and run only on OK. A background worker drives a progress bar that shares the
 * export button's spot on the form and is swapped back for the button when the worker finishes.
 */
using MelneRen;
using Kernel.dotnet.Translation;
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ProgressBar = System.Windows.Forms.ProgressBar;

namespace Ccs
{
    /// <summary>
    /// Summary description for Dlg_WF_AttentPermanentData.
    /// </summary>
    public partial class Dlg_WF_AttentPermanentData : System.Windows.Forms.Form
    {
        /// <summary>
        /// The data type all per-type actions work on; InitFields sets it and the combo box
        /// replaces it on each selection change.
        /// </summary>
        private CCS_pt_type m_CurrentObjectType;
        /// <summary>
        /// Holds the type passed to InitFields; combo changes do not touch it.
        /// </summary>
        private CCS_pt_type m_SaveCurrentObjectType;
        /// <summary>
        /// Enables both clean-up buttons on every selection change, whatever type is chosen.
        /// </summary>
        private bool m_bCleanUpPossible;
        private string m_sCurrentObject;
        private HN_Manager m_Manager;
        private Button BT_ChangeCodeNumberFromFile;
        private Button BT_UpdatePermData;
        private Button BT_UpdateMatAllJobs;
        private Button BT_UpdateMatOneJob;
        /// <summary>
        /// Set once the from-file dialog has been shown, even if the user cancelled it there.
        /// </summary>
        bool m_bRefreshBrowser = false;
        private Button BTN_CalculateStaticsData;
        private Button BTN_GenerateRealisticDrawings;
        private Panel panelEx1;
        private Panel panelEx2;
        private CcsComboBox CB_PermanentDataType;
        private Button BT_ChangeCodeNumber;
        private Button BT_RefreshCustomerPalettes;
        private Button BT_Quit;
        private Button BT_CleanUpGroup;
        private Button BT_CleanUpGroupAll;
        private Button BT_ChangeCurrency;
        private Button BT_ChangeCurrencyAllDataTypes;
        private Button BT_DynamicSelectionExport;
        private System.ComponentModel.BackgroundWorker backgroundWorkerExportDynamicSelection;
        private ProgressBar PB_ExportInfill;
        private System.ComponentModel.Container components;

        private void BT_ChangeCodeNumberFromFile_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers OK to the single-user warning.
            if (AskAloneOnDB())
            {
                // Disables this form while the child dialog is open, and re-enables it once
                // ShowDialog returns.
                Enabled = false;
                // The child dialog gets the shared manager and the type chosen at this moment.
                Dlg_WF_AttentPermanentDataFromFile dlg = new Dlg_WF_AttentPermanentDataFromFile(m_Manager, m_CurrentObjectType);
                dlg.ShowDialog();
                dlg.Close();
                Enabled = true;
                m_bRefreshBrowser = true;
                dlg.Dispose();
            }
        }
        private void CB_PermanentDataType_SelectedIndexChanged(
            System.Object sender,
            System.EventArgs e )
        {
            // Maps the combo index to a type through the item list, so the combo's item order must
            // match that list. The lines below read this value back through CurrentObjectType.
            m_CurrentObjectType = HN_PermanentDataListItem.PermanentDataItemList.IDByIndex(CB_PermanentDataType.SelectedIndex);

            BT_CleanUpGroup.Enabled = m_bCleanUpPossible;
            BT_CleanUpGroupAll.Enabled = m_bCleanUpPossible;

            // Statics calculation needs both the glass-table type and a nonzero result from
            // MainForm.CCS3DGETIntoDB().
            if ((CurrentObjectType == CCS_pt_type.CCS_PT_GLASS_TABLE) && (MainForm.CCS3DGETIntoDB() != 0))
            {
                BTN_CalculateStaticsData.Enabled = true;
            }
            else
            {
                BTN_CalculateStaticsData.Enabled = false;
            }

            if ((CurrentObjectType != CCS_pt_type.CCS_PT_INFILL_POINT) && (CurrentObjectType != CCS_pt_type.CCS_PT_SPECIAL_OPENING)
                && (CurrentObjectType != CCS_pt_type.CCS_PT_SERIES))
            {
                BT_ChangeCodeNumber.Enabled = true;
            }
            else
            {
                BT_ChangeCodeNumber.Enabled = false;
            }

            // Runs after the type check above, so this flag can turn the code-number button back
            // off for any type. For example, glass beads would enable it, but it stays disabled
            // while this returns true.
            if (MainForm.IsWateringSystemInventoried())
            {
                BT_ChangeCodeNumber.Enabled = false;
            }

            if ((CurrentObjectType == CCS_pt_type.CCS_PT_ANGLE_BEAD) || (CurrentObjectType == CCS_pt_type.CCS_PT_GLASS_COMP))
            {
                BTN_GenerateRealisticDrawings.Enabled = true;
            }
            else
            {
                BTN_GenerateRealisticDrawings.Enabled = false;
            }

            // For glass beads, this enables the dynamic-selection export, and the test below
            // enables currency change; the statics and realistic-drawing buttons end up disabled.
            if (CurrentObjectType == CCS_pt_type.CCS_PT_GLASS_BEAD)
            {
                BT_DynamicSelectionExport.Enabled = true;
            } else
            {
                BT_DynamicSelectionExport.Enabled = false;
            }

            if ((CurrentObjectType == CCS_pt_type.CCS_PT_ANGLE_BEAD)
                || (CurrentObjectType == CCS_pt_type.CCS_PT_BISEL)
                || (CurrentObjectType == CCS_pt_type.CCS_PT_GLASS_TABLE)
                || (CurrentObjectType == CCS_pt_type.CCS_PT_FOLDER)
                || (CurrentObjectType == CCS_pt_type.CCS_PT_FILE)
                || (CurrentObjectType == CCS_pt_type.CCS_PT_GLASS_BEAD)
                || (CurrentObjectType == CCS_pt_type.CCS_PT_PIECE_ARTICLE)
                || (CurrentObjectType == CCS_pt_type.CCS_PT_LENGTH_ARTICLE)
                || (CurrentObjectType == CCS_pt_type.CCS_PT_GLASS_COMP)
                || (CurrentObjectType == CCS_pt_type.CCS_PT_SCOP_SWITCHER)
                || (CurrentObjectType == CCS_pt_type.CCS_PT_BBDD_LINKER))
            {
                BT_ChangeCurrency.Enabled = true;
            }
            else
            {
                BT_ChangeCurrency.Enabled = false;
            }
        }

        private void BT_CleanUpGroup_Click(object sender, EventArgs e)
        {
            if (AskAloneOnDB())
            {
                // The wait cursor is set only after the user confirms, and it is reset after the
                // browser window for the cleaned type is refreshed.
                m_Manager.CursorWait();
                HN_CleanUpGroup.CleanUpt(m_Manager, m_CurrentObjectType);

                MainForm.RefreshBrowserWindow(m_CurrentObjectType);
                m_Manager.CursorDefault();
            }
        }

        private void BT_CleanUpGroupAll_Click(object sender, EventArgs e)
        {
            if (AskAloneOnDB())
            {
                m_Manager.CursorWait();
                // Cleans every type rather than the current one, so it refreshes orphans instead
                // of a single browser window.
                HN_CleanUpGroup.CleanUpAllt(m_Manager);
                MainForm.UpdateBackgroundAllOrphans();
                m_Manager.CursorDefault();
            }
        }

        /// <summary>
        /// Shows an OK/Cancel warning built from the WF_ATTE_PD translation table, with the
        /// built-in strings as fallback text. Returns true only for OK; closing the box returns
        /// Cancel, so it gives false.
        /// </summary>
        private bool AskAloneOnDB()
        {
            HN_Translation hT = new HN_Translation("WF_ATTE_PD");
            DialogResult result = MessageBox.Show(hT.Get(4, "__Ensure to be itself the only one current user on DB.") + "\n"
                + hT.Get(5, "__In the opposite case, the process could be not effective."),
                hT.Get(6, "__Clean up groups"),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning);
            // The translation object is disposed once its strings are read, using the same pattern
            // as the other methods here.
            IDisposable disposableTranslation = hT;
            if (disposableTranslation != null)
            {
                disposableTranslation.Dispose();
            }
            // Asks for a repaint of the form after the modal message box closes.
            Invalidate();
            return (result == DialogResult.OK);
        }
        /// <summary>
        /// Shows an information box, built from the same translation table, saying the process was
        /// aborted because not all groups could be opened.
        /// </summary>
        private void ShowResult()
        {
            HN_Translation hT = new HN_Translation("WF_ATTE_PD");
            MessageBox.Show(hT.Get(13, "__It is impossible to OPEN all groups."),
                hT.Get(12, "__Process aborted"),
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Information);
            IDisposable disposableTranslation = hT;
            if (disposableTranslation != null)
            {
                disposableTranslation.Dispose();
            }
        }

        public Dlg_WF_AttentPermanentData()
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
        }

        private void ReleaseUnmanagedResources()
        {
        }

        public CCS_pt_type CurrentObjectType
        {
            get => m_CurrentObjectType;
        }

        /// <summary>
        /// Replaces button and title texts with entries from the WF_ATTE_PD table, using numeric
        /// ids. The title passes its current text as fallback, so an id with no entry keeps the
        /// designer text.
        /// </summary>
        public void Translate()
        {
            HN_Translation hT = new HN_Translation("WF_ATTE_PD");

            hT.Translate(BT_CleanUpGroupAll, 11);
            hT.Translate(BT_CleanUpGroup, 10);
            hT.Translate(BT_RefreshCustomerPalettes, 19);
            hT.Translate(BT_ChangeCodeNumber, 1);
            hT.Translate(BT_Quit, 2);
            hT.Translate(BTN_CalculateStaticsData, 15);
            this.Text = hT.Get(3, this.Text);
            hT.Translate(BTN_GenerateRealisticDrawings, 20);
            hT.Translate(BT_ChangeCurrencyAllDataTypes, 21);
            hT.Translate(BT_ChangeCurrency, 22);
            hT.Translate(BT_DynamicSelectionExport, 36);
            hT.Translate(BT_ChangeCodeNumberFromFile, 37);
            hT.Translate(BT_UpdatePermData, 64);
            hT.Translate(BT_UpdateMatOneJob, 70);
            hT.Translate(BT_UpdateMatAllJobs, 71);
            IDisposable disposableTranslation = hT;
            if (disposableTranslation != null)
            {
                disposableTranslation.Dispose();
            }
        }

        /// <summary>
        /// Call this before showing the form. The clean-up handlers call m_Manager directly, so a
        /// null manager would make them throw.
        /// </summary>
        public void InitFields( CCS_pt_type aDataType, string sCurrentObject, HN_Manager aManager, bool bCleanUpPossible )
        {
            m_Manager = aManager;
            m_CurrentObjectType = aDataType;
            m_SaveCurrentObjectType = aDataType;
            m_sCurrentObject = sCurrentObject;
            m_bCleanUpPossible = bCleanUpPossible;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_AttentPermanentData));
            this.BT_ChangeCodeNumber = new System.Windows.Forms.Button();
            this.BT_RefreshCustomerPalettes = new System.Windows.Forms.Button();
            this.BT_Quit = new System.Windows.Forms.Button();
            this.panelEx1 = new System.Windows.Forms.Panel();
            this.panelEx2 = new System.Windows.Forms.Panel();
            this.BT_UpdateMatAllJobs = new System.Windows.Forms.Button();
            this.BT_UpdateMatOneJob = new System.Windows.Forms.Button();
            this.BT_UpdatePermData = new System.Windows.Forms.Button();
            this.BT_ChangeCodeNumberFromFile = new System.Windows.Forms.Button();
            this.BT_ChangeCurrencyAllDataTypes = new System.Windows.Forms.Button();
            this.BTN_GenerateRealisticDrawings = new System.Windows.Forms.Button();
            this.BTN_CalculateStaticsData = new System.Windows.Forms.Button();
            this.BT_CleanUpGroupAll = new System.Windows.Forms.Button();
            this.BT_CleanUpGroup = new System.Windows.Forms.Button();
            this.CB_PermanentDataType = new MelneRen.CcsComboBox();
            this.BT_ChangeCurrency = new System.Windows.Forms.Button();
            this.BT_DynamicSelectionExport = new System.Windows.Forms.Button();
            this.PB_ExportInfill = new System.Windows.Forms.ProgressBar();
            this.backgroundWorkerExportDynamicSelection = new System.ComponentModel.BackgroundWorker();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BT_ChangeCodeNumber
            // 
            this.BT_ChangeCodeNumber.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_ChangeCodeNumber.BackColor = System.Drawing.Color.Transparent;
            this.BT_ChangeCodeNumber.Location = new System.Drawing.Point(36, 44);
            this.BT_ChangeCodeNumber.Name = "BT_ChangeCodeNumber";
            this.BT_ChangeCodeNumber.Size = new System.Drawing.Size(244, 23);
            this.BT_ChangeCodeNumber.TabIndex = 2;
            this.BT_ChangeCodeNumber.Text = "Change permanent data code number";
            this.BT_ChangeCodeNumber.UseVisualStyleBackColor = false;
            this.BT_ChangeCodeNumber.Click += new System.EventHandler(this.BT_ChangeCodeNumber_Click);
            // 
            // BT_RefreshCustomerPalettes
            // 
            this.BT_RefreshCustomerPalettes.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_RefreshCustomerPalettes.BackColor = System.Drawing.Color.Transparent;
            this.BT_RefreshCustomerPalettes.Location = new System.Drawing.Point(36, 247);
            this.BT_RefreshCustomerPalettes.Name = "BT_RefreshCustomerPalettes";
            this.BT_RefreshCustomerPalettes.Size = new System.Drawing.Size(350, 23);
            this.BT_RefreshCustomerPalettes.TabIndex = 3;
            this.BT_RefreshCustomerPalettes.Text = "Refresh content of customer palettes";
            this.BT_RefreshCustomerPalettes.UseVisualStyleBackColor = false;
            this.BT_RefreshCustomerPalettes.Click += new System.EventHandler(this.BT_RefreshCustomerPalettes_Click);
            // 
            // BT_Quit
            // 
            this.BT_Quit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Quit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Quit.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BT_Quit.Location = new System.Drawing.Point(365, 6);
            this.BT_Quit.Name = "BT_Quit";
            this.BT_Quit.Size = new System.Drawing.Size(75, 23);
            this.BT_Quit.TabIndex = 0;
            this.BT_Quit.Text = "Quit";
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.BT_Quit);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Location = new System.Drawing.Point(0, 401);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(444, 35);
            this.panelEx1.TabIndex = 14;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.SystemColors.Window;
            this.panelEx2.Controls.Add(this.BT_UpdateMatAllJobs);
            this.panelEx2.Controls.Add(this.BT_UpdateMatOneJob);
            this.panelEx2.Controls.Add(this.BT_UpdatePermData);
            this.panelEx2.Controls.Add(this.BT_ChangeCodeNumberFromFile);
            this.panelEx2.Controls.Add(this.BT_ChangeCurrencyAllDataTypes);
            this.panelEx2.Controls.Add(this.BTN_GenerateRealisticDrawings);
            this.panelEx2.Controls.Add(this.BTN_CalculateStaticsData);
            this.panelEx2.Controls.Add(this.BT_CleanUpGroupAll);
            this.panelEx2.Controls.Add(this.BT_CleanUpGroup);
            this.panelEx2.Controls.Add(this.BT_ChangeCodeNumber);
            this.panelEx2.Controls.Add(this.BT_RefreshCustomerPalettes);
            this.panelEx2.Controls.Add(this.CB_PermanentDataType);
            this.panelEx2.Controls.Add(this.BT_ChangeCurrency);
            this.panelEx2.Controls.Add(this.BT_DynamicSelectionExport);
            this.panelEx2.Controls.Add(this.PB_ExportInfill);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(444, 436);
            this.panelEx2.TabIndex = 15;
            // 
            // BT_UpdateMatAllJobs
            // 
            this.BT_UpdateMatAllJobs.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_UpdateMatAllJobs.BackColor = System.Drawing.Color.Transparent;
            this.BT_UpdateMatAllJobs.Location = new System.Drawing.Point(36, 363);
            this.BT_UpdateMatAllJobs.Name = "BT_UpdateMatAllJobs";
            this.BT_UpdateMatAllJobs.Size = new System.Drawing.Size(350, 23);
            this.BT_UpdateMatAllJobs.TabIndex = 13;
            this.BT_UpdateMatAllJobs.Text = "__Update materials in ALL jobs";
            this.BT_UpdateMatAllJobs.UseVisualStyleBackColor = false;
            this.BT_UpdateMatAllJobs.Click += new System.EventHandler(this.BT_UpdateMatAllJobs_Click);
            // 
            // BT_UpdateMatOneJob
            // 
            this.BT_UpdateMatOneJob.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_UpdateMatOneJob.BackColor = System.Drawing.Color.Transparent;
            this.BT_UpdateMatOneJob.Location = new System.Drawing.Point(36, 335);
            this.BT_UpdateMatOneJob.Name = "BT_UpdateMatOneJob";
            this.BT_UpdateMatOneJob.Size = new System.Drawing.Size(350, 23);
            this.BT_UpdateMatOneJob.TabIndex = 12;
            this.BT_UpdateMatOneJob.Text = "__Update materials in ONE job";
            this.BT_UpdateMatOneJob.UseVisualStyleBackColor = false;
            this.BT_UpdateMatOneJob.Click += new System.EventHandler(this.BT_UpdateMatOneJob_Click);
            // 
            // BT_UpdatePermData
            // 
            this.BT_UpdatePermData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_UpdatePermData.BackColor = System.Drawing.Color.Transparent;
            this.BT_UpdatePermData.Location = new System.Drawing.Point(36, 306);
            this.BT_UpdatePermData.Name = "BT_UpdatePermData";
            this.BT_UpdatePermData.Size = new System.Drawing.Size(350, 23);
            this.BT_UpdatePermData.TabIndex = 11;
            this.BT_UpdatePermData.Text = "__Update length article, piece article and glass table data";
            this.BT_UpdatePermData.UseVisualStyleBackColor = false;
            this.BT_UpdatePermData.Click += new System.EventHandler(this.btnUpdatePermData_Click);
            // 
            // BT_ChangeCodeNumberFromFile
            // 
            this.BT_ChangeCodeNumberFromFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_ChangeCodeNumberFromFile.BackColor = System.Drawing.Color.Transparent;
            this.BT_ChangeCodeNumberFromFile.Location = new System.Drawing.Point(289, 44);
            this.BT_ChangeCodeNumberFromFile.Name = "BT_ChangeCodeNumberFromFile";
            this.BT_ChangeCodeNumberFromFile.Size = new System.Drawing.Size(97, 23);
            this.BT_ChangeCodeNumberFromFile.TabIndex = 10;
            this.BT_ChangeCodeNumberFromFile.Text = "_From file";
            this.BT_ChangeCodeNumberFromFile.UseVisualStyleBackColor = false;
            this.BT_ChangeCodeNumberFromFile.Click += new System.EventHandler(this.BT_ChangeCodeNumberFromFile_Click);
            // 
            // BT_ChangeCurrencyAllDataTypes
            // 
            this.BT_ChangeCurrencyAllDataTypes.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_ChangeCurrencyAllDataTypes.BackColor = System.Drawing.Color.Transparent;
            this.BT_ChangeCurrencyAllDataTypes.Location = new System.Drawing.Point(36, 189);
            this.BT_ChangeCurrencyAllDataTypes.Name = "BT_ChangeCurrencyAllDataTypes";
            this.BT_ChangeCurrencyAllDataTypes.Size = new System.Drawing.Size(350, 24);
            this.BT_ChangeCurrencyAllDataTypes.TabIndex = 7;
            this.BT_ChangeCurrencyAllDataTypes.Text = "Change currency (all data types types)";
            this.BT_ChangeCurrencyAllDataTypes.UseVisualStyleBackColor = false;
            this.BT_ChangeCurrencyAllDataTypes.Click += new System.EventHandler(this.BT_ChangeAllCurrency_Click);
            // 
            // BTN_GenerateRealisticDrawings
            // 
            this.BTN_GenerateRealisticDrawings.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_GenerateRealisticDrawings.BackColor = System.Drawing.Color.Transparent;
            this.BTN_GenerateRealisticDrawings.Location = new System.Drawing.Point(36, 218);
            this.BTN_GenerateRealisticDrawings.Name = "BTN_GenerateRealisticDrawings";
            this.BTN_GenerateRealisticDrawings.Size = new System.Drawing.Size(350, 24);
            this.BTN_GenerateRealisticDrawings.TabIndex = 6;
            this.BTN_GenerateRealisticDrawings.Text = "Generate realistic drawings";
            this.BTN_GenerateRealisticDrawings.UseVisualStyleBackColor = false;
            this.BTN_GenerateRealisticDrawings.Click += new System.EventHandler(this.BTN_GenerateRealisticDrawings_Click);
            // 
            // BTN_CalculateStaticsData
            // 
            this.BTN_CalculateStaticsData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_CalculateStaticsData.BackColor = System.Drawing.Color.Transparent;
            this.BTN_CalculateStaticsData.Location = new System.Drawing.Point(36, 131);
            this.BTN_CalculateStaticsData.Name = "BTN_CalculateStaticsData";
            this.BTN_CalculateStaticsData.Size = new System.Drawing.Size(350, 24);
            this.BTN_CalculateStaticsData.TabIndex = 5;
            this.BTN_CalculateStaticsData.Text = "Calculates statics data";
            this.BTN_CalculateStaticsData.UseVisualStyleBackColor = false;
            this.BTN_CalculateStaticsData.Click += new System.EventHandler(this.BTN_CalculateStaticsData_Click);
            // 
            // BT_CleanUpGroupAll
            // 
            this.BT_CleanUpGroupAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_CleanUpGroupAll.BackColor = System.Drawing.Color.Transparent;
            this.BT_CleanUpGroupAll.Location = new System.Drawing.Point(36, 102);
            this.BT_CleanUpGroupAll.Name = "BT_CleanUpGroupAll";
            this.BT_CleanUpGroupAll.Size = new System.Drawing.Size(350, 23);
            this.BT_CleanUpGroupAll.TabIndex = 4;
            this.BT_CleanUpGroupAll.Text = "Clean up groups for all data";
            this.BT_CleanUpGroupAll.UseVisualStyleBackColor = false;
            this.BT_CleanUpGroupAll.Click += new System.EventHandler(this.BT_CleanUpGroupAll_Click);
            // 
            // BT_CleanUpGroup
            // 
            this.BT_CleanUpGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_CleanUpGroup.BackColor = System.Drawing.Color.Transparent;
            this.BT_CleanUpGroup.Location = new System.Drawing.Point(36, 73);
            this.BT_CleanUpGroup.Name = "BT_CleanUpGroup";
            this.BT_CleanUpGroup.Size = new System.Drawing.Size(350, 23);
            this.BT_CleanUpGroup.TabIndex = 3;
            this.BT_CleanUpGroup.Text = "Clean up groups for selected data";
            this.BT_CleanUpGroup.UseVisualStyleBackColor = false;
            this.BT_CleanUpGroup.Click += new System.EventHandler(this.BT_CleanUpGroup_Click);
            // 
            // CB_PermanentDataType
            // 
            this.CB_PermanentDataType.AutoSizeDropDown = true;
            this.CB_PermanentDataType.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CB_PermanentDataType.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CB_PermanentDataType.DisplayMember = "Text";
            this.CB_PermanentDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.CB_PermanentDataType.DropDownHeight = 200;
            this.CB_PermanentDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_PermanentDataType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CB_PermanentDataType.FocusHighlightColor = System.Drawing.SystemColors.Window;
            this.CB_PermanentDataType.FormattingEnabled = true;
            this.CB_PermanentDataType.IntegralHeight = false;
            this.CB_PermanentDataType.IsStandalone = false;
            this.CB_PermanentDataType.ItemHeight = 14;
            this.CB_PermanentDataType.Location = new System.Drawing.Point(36, 16);
            this.CB_PermanentDataType.MaxDropDownItems = 15;
            this.CB_PermanentDataType.Name = "CB_PermanentDataType";
            this.CB_PermanentDataType.Size = new System.Drawing.Size(350, 20);
            this.CB_PermanentDataType.TabIndex = 0;
            this.CB_PermanentDataType.SelectedIndexChanged += new System.EventHandler(this.CB_PermanentDataType_SelectedIndexChanged);
            // 
            // BT_ChangeCurrency
            // 
            this.BT_ChangeCurrency.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_ChangeCurrency.BackColor = System.Drawing.Color.Transparent;
            this.BT_ChangeCurrency.Location = new System.Drawing.Point(36, 160);
            this.BT_ChangeCurrency.Name = "BT_ChangeCurrency";
            this.BT_ChangeCurrency.Size = new System.Drawing.Size(350, 24);
            this.BT_ChangeCurrency.TabIndex = 5;
            this.BT_ChangeCurrency.Text = "Change currency (selected data type)";
            this.BT_ChangeCurrency.UseVisualStyleBackColor = false;
            this.BT_ChangeCurrency.Click += new System.EventHandler(this.BT_ChangeCurrency_Click);
            // 
            // BT_DynamicSelectionExport
            // 
            this.BT_DynamicSelectionExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_DynamicSelectionExport.BackColor = System.Drawing.Color.Transparent;
            this.BT_DynamicSelectionExport.Location = new System.Drawing.Point(36, 276);
            this.BT_DynamicSelectionExport.Name = "BT_DynamicSelectionExport";
            this.BT_DynamicSelectionExport.Size = new System.Drawing.Size(350, 23);
            this.BT_DynamicSelectionExport.TabIndex = 8;
            this.BT_DynamicSelectionExport.Text = "Export dynamic selected groups for infill";
            this.BT_DynamicSelectionExport.UseVisualStyleBackColor = false;
            this.BT_DynamicSelectionExport.Click += new System.EventHandler(this.BT_DynamicSelectionExport_Click);
            // 
            // PB_ExportInfill
            // 
            this.PB_ExportInfill.Location = new System.Drawing.Point(36, 276);
            this.PB_ExportInfill.Name = "PB_ExportInfill";
            this.PB_ExportInfill.Size = new System.Drawing.Size(350, 24);
            this.PB_ExportInfill.TabIndex = 9;
            this.PB_ExportInfill.Text = "PB_ExportInfill";
            this.PB_ExportInfill.Visible = false;
            // 
            // backgroundWorkerExportDynamicSelection
            // 
            this.backgroundWorkerExportDynamicSelection.WorkerReportsProgress = true;
            this.backgroundWorkerExportDynamicSelection.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerExportDynamicSelection_DoWork);
            this.backgroundWorkerExportDynamicSelection.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerExportDynamicSelection_ProgressChanged);
            this.backgroundWorkerExportDynamicSelection.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerExportDynamicSelection_RunWorkerCompleted);
            // 
            // Dlg_WF_AttentPermanentData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.BT_Quit;
            this.ClientSize = new System.Drawing.Size(444, 436);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.panelEx2);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(460, 404);
            this.Name = "Dlg_WF_AttentPermanentData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attend data";
            this.Load += new System.EventHandler(this.Dlg_WF_AttentPermanentData_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void backgroundWorkerExportDynamicSelection_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the thread that started the worker. ProgressBar rejects values outside its
            // Minimum..Maximum range, 0..100 by default, so the worker must report percentages.
            PB_ExportInfill.Value = e.ProgressPercentage;
        }

        private void backgroundWorkerExportDynamicSelection_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The bar and the export button sit at the same location, so the bar is hidden and the
            // button is brought to the front to be clickable again.
            PB_ExportInfill.Hide();
            BT_DynamicSelectionExport.Visible = true;
            BT_DynamicSelectionExport.BringToFront();
        }

        private void btnUpdatePermData_Click(object sender, EventArgs e)
        {
            // Asks MainForm to update permanent data, passing three true flags and one false flag.
            MainForm.UpdatePermanentDataType(true, true, true, false);
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                // The finally block makes sure base.Dispose(true) still runs if urf throws.
                try
                {
                    urf();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only ReleaseUnmanagedResources runs before
                // base.Dispose(false), without touching managed components.
                try
                {
                    ReleaseUnmanagedResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
