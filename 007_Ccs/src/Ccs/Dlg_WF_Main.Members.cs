// Members of the main window that its own files call: the state of the ribbon tabs and of the
// tree's pop-up menu for the current selection, the moves in the tree, the start-up steps of
// InitData, the closing steps, and the menu commands that the ribbon posts with BeginInvoke
// (MI_*_DoClick). A command whose work is done by a managed dialog of this part opens that
// dialog; a command whose work is done by the native kernel (the database tools, the MFC dialogs)
// calls it through Module1, the kernel's stand-in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Ccs
{
    public partial class Dlg_WF_Main
    {
        // ------------------------------------------------------------------ ribbon state

        /// <summary>The window's calls lay out a ribbon panel as Module1 does.</summary>
        private static void UpdateRibbonTabLayout(RibbonPanel ribbonPanel)
        {
            Module1.UpdateRibbonTabLayout(ribbonPanel);
        }

        /// <summary>
        /// Enables the buttons of a ribbon tab for the current selection and the edited object;
        /// RN_COMMON updates the buttons that several tabs share (the clipboard and the edition).
        /// </summary>
        public void UpdateRibbonTab(RibbonName.eRibbonName tab)
        {
            Dictionary<HN_Group, List<HN_EditedObject>> selection = Manager.GetSelection();
            switch (tab)
            {
                case RibbonName.eRibbonName.RN_COMMON:
                case RibbonName.eRibbonName.RN_EDIT:
                    MI_MenuEditCut_RB.Enabled = CanCut(selection);
                    MI_MenuEditCopy_RB.Enabled = CanCopy(selection);
                    MI_MenuEditPaste_RB.Enabled = CanPaste(selection);
                    MI_MenuEditPasteLink_RB.Enabled = CanPasteLink(selection);
                    MI_MenuEditEdit_RB.Enabled = selection.Count > 0 && Manager.ShowModeType != E_SHOW_MODE_TYPE.eShowMode_Trash;
                    MI_MenuEditEditMainGroup_RB.Enabled = TreeViewGroup.Nodes.Count > 0;
                    _RB_Btn_Tools_Delete.Enabled = selection.Count > 0 && !Manager.DisplayingRootList;
                    if (tab == RibbonName.eRibbonName.RN_COMMON && GetCurrentRibbonActiveTab() == RibbonName.eRibbonName.eTabJob)
                        RefreshJobRibbonButtonsState();
                    break;
                case RibbonName.eRibbonName.eTabJob:
                    RefreshJobRibbonButtonsState();
                    break;
            }
            UpdateAlwaysVisibleButtons();
            GC.KeepAlive(this);
        }

        /// <summary>The job commands run on the job being edited: without one only its opening stays enabled.</summary>
        public void RefreshJobRibbonButtonsState()
        {
            bool editingJob = IsEditingJob();
            foreach (Control control in _RB_Panel_Job.Controls)
            {
                RibbonBar bar = control as RibbonBar;
                if (bar == null)
                    continue;
                foreach (BaseItem item in bar.Items)
                    item.Enabled = editingJob;
            }
            MI_EditJob.Enabled = !editingJob && Manager.CurrentEditedObject == null
                                 && (TreeViewGroup.SelectedNode as HN_TreeNode)?.ItemData is HN_Job;
            GC.KeepAlive(this);
        }

        /// <summary>The buttons of the file tab, shown on every tab: new, edit and save.</summary>
        public void UpdateAlwaysVisibleButtons()
        {
            bool inTrash = Manager.ShowModeType == E_SHOW_MODE_TYPE.eShowMode_Trash;
            MI_New.Enabled = !inTrash;
            MI_Edit.Enabled = !inTrash && TreeViewGroup.SelectedNode is HN_TreeNode;
            MI_Save.Enabled = Manager.CurrentEditedObject != null;
            GC.KeepAlive(this);
        }

        /// <summary>Shows the items of the tree's pop-up menu that apply to the selection.</summary>
        public void CheckPopUpMenu(Dictionary<HN_Group, List<HN_EditedObject>> selection)
        {
            bool any = selection.Count > 0;
            bool inTrash = Manager.ShowModeType == E_SHOW_MODE_TYPE.eShowMode_Trash;
            MI_MenuEditCut.Visible = CanCut(selection);
            MI_MenuEditCopy.Visible = CanCopy(selection);
            MI_MenuEditPaste.Visible = CanPaste(selection);
            MI_MenuEditPasteLink.Visible = CanPasteLink(selection);
            MI_MenuEditUp.Visible = CanMoveUp(selection);
            MI_MenuEditDown.Visible = CanMoveDown(selection);
            MI_MenuEditSendToRecycleBin.Visible = any && !inTrash && !Manager.DisplayingRootList;
            MI_MenuEditDeleteFromRecycleBin.Visible = any && inTrash;
            MI_MenuEditRestoreLink.Visible = any && inTrash;
            MI_MenuEditRestoreAllFromBin.Visible = inTrash;
            MI_MenuEditEmptyRecycleBin.Visible = inTrash;
            GC.KeepAlive(this);
        }

        /// <summary>One selected object, not first among its siblings, outside the recycle bin.</summary>
        private bool CanMoveUp(Dictionary<HN_Group, List<HN_EditedObject>> selection)
        {
            DevComponents.AdvTree.Node node = SingleMovableNode(selection);
            return node != null && SiblingsOf(node).IndexOf(node) > 0;
        }

        /// <summary>One selected object, not last among its siblings, outside the recycle bin.</summary>
        private bool CanMoveDown(Dictionary<HN_Group, List<HN_EditedObject>> selection)
        {
            DevComponents.AdvTree.Node node = SingleMovableNode(selection);
            return node != null && SiblingsOf(node).IndexOf(node) < SiblingsOf(node).Count - 1;
        }

        private DevComponents.AdvTree.Node SingleMovableNode(Dictionary<HN_Group, List<HN_EditedObject>> selection)
        {
            if (selection.Count != 1 || selection.First().Value.Count != 1 || Manager.IsInRecycleBin(selection.First().Key))
                return null;
            return TreeViewGroup.SelectedNode;
        }

        private DevComponents.AdvTree.NodeCollection SiblingsOf(DevComponents.AdvTree.Node node)
        {
            return node.Parent == null ? TreeViewGroup.Nodes : node.Parent.Nodes;
        }

        /// <summary>The ribbon as the start leaves it: the tab of the shown data type, with its buttons.</summary>
        private void InitMainMenu()
        {
            ControlTextTranslation();
            SwitchRibbonTab(m_CurrentObjectType == CCS_pt_type.pt_job ? RibbonName.eRibbonName.eTabJob : RibbonName.eRibbonName.eTabPermanentData);
            UpdateVisibleButtons();
            GC.KeepAlive(this);
        }

        /// <summary>The ribbon tabs in the user's language (section WF_MAIN).</summary>
        private void ControlTextTranslation()
        {
            using (HN_Translation translation = new HN_Translation("WF_MAIN"))
            {
                MI_FileMenu.Text = translation.Get(1, MI_FileMenu.Text);
                MI_EditMenu.Text = translation.Get(2, MI_EditMenu.Text);
                MI_ExtrasMenu.Text = translation.Get(3, MI_ExtrasMenu.Text);
                _RB_Tab_Job.Text = translation.Get(4, _RB_Tab_Job.Text);
                _RB_Tab_PermanentData.Text = translation.Get(5, _RB_Tab_PermanentData.Text);
                MI_Modules.Text = translation.Get(6, MI_Modules.Text);
                MI_HelpMenu.Text = translation.Get(7, MI_HelpMenu.Text);
                MI_DataIntegration.Text = translation.Get(8, MI_DataIntegration.Text);
            }
        }

        /// <summary>After the machine management, the machine menu is built again from the designer's items.</summary>
        private void refreshmachinesSubItems()
        {
            clearMachinesSubItems();
            MI_JobLabelsMachiningData.SubItems.AddRange(new BaseItem[] { MI_JobMachine, MI_JobMachineManagement, MI_JobSawExportN, MI_JobLORRETORResultN, MI_JobLORRETORCreateN, MI_JobLORRETORExportN, MI_JobOptimizeMachineManagement });
            GC.KeepAlive(this);
        }

        // ------------------------------------------------------------------ start-up and closing

        /// <summary>The database that the program works on, in the bottom bar.</summary>
        private void SetLocalLabelDatabase()
        {
            LocalLabelDatabase.Text = Module1.GetLocalDatabaseName();
            GC.KeepAlive(this);
        }

        /// <summary>The session file that the crash left (RestoreSessionFile) holds the job that was being edited: it is loaded and edited again.</summary>
        private void RestoreJobAfterCrash()
        {
            Program.MasterSettings settings = Program.GetMasterSettings();
            if (Program.HasRestoreSessionPendingFile(settings))
            {
                SelectPermanentDataType(CCS_pt_type.pt_job, true);
                Module1.RestoreSessionJob(settings.RestoreSessionFile);
                RefreshBrowser();
            }
            GC.KeepAlive(this);
        }

        /// <summary>The permanent data that was being edited when the program stopped is opened again from the job's history.</summary>
        private void RestorePermanentDataAfterCrash()
        {
            if (!string.IsNullOrEmpty(Manager.LastJob))
                Manager.EditItemFromHistory(TreeViewGroup.Nodes, Manager.LastJob, m_CurrentObjectType);
            GC.KeepAlive(this);
        }

        /// <summary>Runs the database updates that the kernel has pending and lists their errors in the error panel.</summary>
        private void CheckDataBaseUpdates()
        {
            if (Module1.CheckDataBaseUpdates())
                ExpandDatabaseErrorPanel();
            GC.KeepAlive(this);
        }

        /// <summary>The Dorretec entry point opens directly on the jobs.</summary>
        private void EnterDorretecLogicNGMode()
        {
            SelectPermanentDataType(CCS_pt_type.pt_job, true);
            GC.KeepAlive(this);
        }

        /// <summary>Keeps the window's place and size for the next start, in the user's application data.</summary>
        public void SaveWindowPosition()
        {
            Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ccs");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, Name + ".position"),
                string.Join(" ", bounds.X, bounds.Y, bounds.Width, bounds.Height, (int)WindowState));
        }

        // ------------------------------------------------------------------ menu commands

        /// <summary>A code taken from the search box's history is opened among the shown data type's objects.</summary>
        private void EditItemFromHistory(string code)
        {
            Manager.EditItemFromHistory(TreeViewGroup.Nodes, code, m_CurrentObjectType);
        }

        /// <summary>The picture file becomes the image of the piece article of that number, for every fabricator.</summary>
        private void ImportPieceArticleImageForAllFabricators(string pieceArticleNumber, string pngFile)
        {
            Module1.ImportPieceArticleImageForAllFabricators(pieceArticleNumber, pngFile);
        }

        private void MI_LoadJobWithData_DoClick()
        {
            if (InvokeValidation())
            {
                using (Dlg_WF_ImportJobAndData dlg = new Dlg_WF_ImportJobAndData(Manager))
                    dlg.ShowDialog();
                RefreshBrowser();
            }
        }

        private void MI_SaveJobWithData_DoClick()
        {
            if (InvokeValidation())
            {
                using (Velranex.Dlg_WF_ExportPermanentData dlg = new Velranex.Dlg_WF_ExportPermanentData(Manager))
                    dlg.ShowDialog();
            }
        }

        private void MI_LoadData_DoClick()
        {
            if (InvokeValidation())
            {
                using (Dlg_WF_LoadPermanentData dlg = new Dlg_WF_LoadPermanentData(Manager))
                    dlg.ShowDialog();
                RefreshBrowser();
            }
        }

        private void MI_ExportASCII_DoClick()
        {
            if (InvokeValidation())
            {
                using (Dlg_WF_ExportAscii dlg = new Dlg_WF_ExportAscii(Manager))
                    dlg.ShowDialog();
            }
        }

        private void MI_Options_Click_DoClick()
        {
            if (InvokeValidation())
            {
                Manager.EditOptionGeneralSetting();
                SetLocalLabelDatabase();
                RefreshBrowser();
            }
        }

        /// <summary>
        /// The printer chosen is kept in the print control's settings, from which the print
        /// control takes its printer and page settings when it opens.
        /// </summary>
        private void MI_PrinterSetup_DoClick()
        {
            var settings = Presentation.Winforms.PrintControl.Properties.Settings.Default;
            using (PrintDialog dlg = new PrintDialog { PrinterSettings = settings.PrinterSetting ?? new System.Drawing.Printing.PrinterSettings() })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                settings.PrinterName = dlg.PrinterSettings.PrinterName;
                settings.PrinterSetting = dlg.PrinterSettings;
                settings.Save();
            }
        }

        private void MI_ErrorMessages_DoClick()
        {
            ExpandDatabaseErrorPanel();
        }

        private void MI_Help_DoClick()
        {
            Help.ShowHelp(this, Path.Combine(Application.StartupPath, "Ccs.chm"));
        }

        private void MI_AboutSyrotec_DoClick()
        {
            MessageBox.Show(this, Application.ProductName + " " + Application.ProductVersion, MI_AboutSyrotec.Text);
        }

        private void MI_PurgeLastEditedObject_DoClick()
        {
            if (InvokeValidation())
            {
                Manager.ExitCurrentObject(false);
                UpdateVisibleButtons();
            }
        }

        // The database tools and the MFC dialogs of the native kernel.
        private void MI_Replace_DoClick() { if (InvokeValidation()) { Module1.OpenReplace(); RefreshBrowser(); } }
        private void MI_BackupData_DoClick() { if (InvokeValidation()) Module1.BackupData(); }
        private void MI_BackupDataXML_DoClick() { if (InvokeValidation()) Module1.BackupDataXML(); }
        private void MI_CheckXML_DoClick() { if (InvokeValidation()) Module1.CheckXML(); }
        private void MI_ImportAscii_DoClick() { if (InvokeValidation()) { Module1.ImportAscii(); RefreshBrowser(); } }
        private void MI_ImportPriceUpdate_DoClick() { if (InvokeValidation()) { Module1.ImportPriceUpdate(); RefreshBrowser(); } }
        private void MI_ImportGlassPriceUpdate_DoClick() { if (InvokeValidation()) { Module1.ImportGlassPriceUpdate(); RefreshBrowser(); } }
        private void MI_ImportGlazings_DoClick() { if (InvokeValidation()) { Module1.ImportGlazings(); RefreshBrowser(); } }
        private void MI_StockManagement_DoClick() { if (InvokeValidation()) Module1.OpenStockManagement(); }
        private void MI_LORRETORViewer_DoClick() { if (InvokeValidation()) Module1.OpenLORRETORViewer(); }
        /// <summary>The language flag switches the translation edit mode, the window's own texts with it.</summary>
        private void MI_LanguageFlag_DoClick()
        {
            Module1.SetLanguageFlag(MI_LanguageFlag.Checked);
            RefreshTranslatedText();
            Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this, Presentation.Winforms.Translation.H_Translate.TagEnabled);
        }
        private void MI_ImportStandardTexts_DoClick() { if (InvokeValidation()) Module1.ImportStandardTexts(); }
        private void MI_ExportStandardTexts_DoClick() { if (InvokeValidation()) Module1.ExportStandardTexts(); }
        private void MI_ImportTexts_DoClick() { if (InvokeValidation()) { Module1.ImportTexts(); RefreshTranslatedText(); } }
        private void MI_Statistics_DoClick() { if (InvokeValidation()) Module1.OpenStatistics(); }
        private void MI_ASCIIInterface_DoClick() { if (InvokeValidation()) Module1.OpenASCIIInterface(); }
        private void MI_ResetDatabase_DoClick() { if (InvokeValidation()) { Module1.ResetDatabase(); RefreshBrowser(); } }
        private void MI_CountryCodes_DoClick() { if (InvokeValidation()) Module1.OpenCountryCodes(); }
        private void MI_ImportCountryCodes_DoClick() { if (InvokeValidation()) Module1.ImportCountryCodes(); }
        private void MI_ExportCountryCodes_DoClick() { if (InvokeValidation()) Module1.ExportCountryCodes(); }
        private void MI_TransferCountryCodes_DoClick() { if (InvokeValidation()) Module1.TransferCountryCodes(); }
        private void MI_MailJournal_DoClick() { if (InvokeValidation()) Module1.OpenMailJournal(); }
        private void MI_CallAlvetec_DoClick() { if (InvokeValidation()) Module1.CallAlvetec(); }

        // ------------------------------------------------------------------ job tab and order output

        /// <summary>The job form enables the job tab's spreading enforcement as its calculation table allows.</summary>
        public void DisableEnableSpreadEnforcement(bool enable)
        {
            MI_JobSpreadingEnforcement.Enabled = enable;
        }

        // The pop-up menu's output of the edited order (the order list puts its own handlers in their
        // place while one of its rows is selected); the output itself is the native kernel's.
        internal void MI_MenuOutputPrint_Click(object sender, EventArgs e) { OutputOrderResult(H_ResultDestination.PRINTER); }
        internal void MI_MenuOutputSendEMail_Click(object sender, EventArgs e) { OutputOrderResult(H_ResultDestination.EMAIL); }
        internal void MI_MenuOutputSendAlvetec_Click(object sender, EventArgs e) { OutputOrderResult(H_ResultDestination.ALVETEC); }

        private unsafe void OutputOrderResult(H_ResultDestination destination)
        {
            if (InvokeValidation() && Manager.CurrentEditedObject is HN_Order order)
                Module1.OutputOrderResult(order.HPOrder, destination);
        }
    }
}
