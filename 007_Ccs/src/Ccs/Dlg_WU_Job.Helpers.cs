using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kernel.dotnet;
using Presentation.Winforms.CustomControls;
using cscc;

namespace Ccs
{
    /// <summary>
    /// The helpers that the job dialog's own code calls: addresses, the calculation table, the
    /// local sourcing, the pricing labels, the stock grids and the release of its resources.
    /// </summary>
    public partial class Dlg_WU_Job
    {
        /// <summary>
        /// The text shown beside an address: the name, or for the responsible (8) and the
        /// salesman (9) the first name and name. With bShowCode the prefix and subcode lead.
        /// </summary>
        private string GetAddressDescription(HN_Address aAddress, byte ubAddressType, bool bShowCode)
        {
            if (aAddress == null)
                return "";
            string name = (ubAddressType == 8 || ubAddressType == 9) ? aAddress.NameFirstName : aAddress.Name;
            if (string.IsNullOrEmpty(name))
                return "";
            if (bShowCode && !string.IsNullOrEmpty(aAddress.SubCode))
                return aAddress.Prefix + "/" + aAddress.SubCode + " " + name;
            return name;
        }

        /// <summary>
        /// Every address of the database as a completion item "prefix/code" with its name.
        /// </summary>
        private unsafe List<CcsAutoCompleteComboboxItem> GetAllAddresses()
        {
            var list = new List<CcsAutoCompleteComboboxItem>();
            int count = Module1.H_Address_Count();
            for (int i = 0; i < count; i++)
            {
                string id = Module1.H_Address_IdAt(i);
                if (!string.IsNullOrEmpty(id))
                    list.Add(new CcsAutoCompleteComboboxItem(id, Module1.H_Address_NameAt(i)));
            }
            return list;
        }

        /// <summary>
        /// Fills an address combo with the given addresses; the address type decides nothing
        /// more than the list it is kept in, so every combo offers all addresses.
        /// </summary>
        private void InitComboBoxAddresses(CcsAutoCompleteCombobox aComboBox, CcsAutoCompleteComboboxItem[] aCollection, H_ADDRESS_TYPE eType)
        {
            deactivateSelectedIndexChanged = true;
            aComboBox.Items.Clear();
            aComboBox.AutoCompleteListSource.Clear();
            aComboBox.Items.AddRange(aCollection);
            aComboBox.AutoCompleteListSource.AddRange(aCollection);
            deactivateSelectedIndexChanged = false;
        }

        /// <summary>Whether the database holds the address prefix/subCode.</summary>
        private unsafe bool AddressExist(string prefix, string subCode)
        {
            return new H_AddressPtr().CheckAddressId(prefix + "/" + subCode, "");
        }

        /// <summary>
        /// The responsible and the salesman are only typed in while the job is not locked by its
        /// pricing padlock.
        /// </summary>
        private void ManageControlForResponsibleAndSalesman()
        {
            bool enable = CurrentJob == null || !CurrentJob.PadLockPricingDisplay;
            txtResponsible.Enabled = enable;
            txtSalesman.Enabled = enable;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Puts one rich text editor for each of the job's four texts into its tab page.
        /// </summary>
        private unsafe void InsertTextEditor()
        {
            m_RichTextEditorRemarks = InsertTextEditor(m_RichTextEditorRemarks, Tab_ItemRemarks, CurrentJob.Remarks);
            m_RichTextEditorBefore = InsertTextEditor(m_RichTextEditorBefore, Tab_ItemBefore, CurrentJob.CommBefore);
            m_RichTextEditorAfter = InsertTextEditor(m_RichTextEditorAfter, Tab_ItemAfter, CurrentJob.CommAfter);
            m_RichTextEditorAccomp = InsertTextEditor(m_RichTextEditorAccomp, Tab_ItemAccLetter, CurrentJob.AccLetter);
        }

        private unsafe UserControl InsertTextEditor(UserControl oldEditor, TabPage page, string text)
        {
            if (oldEditor != null)
            {
                page.Controls.Remove(oldEditor);
                oldEditor.Dispose();
            }
            var editor = new Dlg_WU_RtEditor(null, text, Manager);
            editor.Dock = DockStyle.Fill;
            page.Controls.Add(editor);
            return editor;
        }

        /// <summary>Shows the job's pricing state: its price and the prices' padlock.</summary>
        private void RefreshPricingJobDialog()
        {
            if (CurrentJob == null)
                return;
            lPrice.Text = CurrentJob.PricePricingDisplay;
            ManageControlForResponsibleAndSalesman();
            GC.KeepAlive(this);
        }

        /// <summary>Whether spread enforcement may be switched on: a job whose items can be spread.</summary>
        private bool EnableSpreadEnforcement
        {
            get { return CurrentJob != null && CurrentJob.IsPossibleToApplyJobItemSpreading(); }
        }

        /// <summary>
        /// The currency combo follows the calculation table: a table that names a currency
        /// selects it, and the combo is only free while no table is set.
        /// </summary>
        private unsafe void CheckCurrencyFromCalculationTable()
        {
            if (CurrentJob == null)
                return;
            string currency = Module1.CalculationSelection_Currency(Module1.nru(CurrentJob.GetJob()));
            int index = string.IsNullOrEmpty(currency) ? -1 : cbCurrency.FindStringExact(currency);
            if (index >= 0)
                cbCurrency.SelectedIndex = index;
            cbCurrency.Enabled = !IsSetCalculationTable;
        }

        /// <summary>The calculation tables of the database as "prefix/code" completion items.</summary>
        private unsafe List<CcsAutoCompleteComboboxItem> GetAllCalcTabePrefixAndCode()
        {
            var list = new List<CcsAutoCompleteComboboxItem>();
            int count = Module1.CalculationTable_Count();
            for (int i = 0; i < count; i++)
                list.Add(new CcsAutoCompleteComboboxItem(Module1.CalculationTable_IdAt(i), Module1.CalculationTable_DescriptionAt(i)));
            return list;
        }

        /// <summary>
        /// Shows the job's calculation table: its code in the combo (the local entry when the
        /// table is the job's own copy) and its description.
        /// </summary>
        private unsafe void InitCalcTableFromObjects(bool bFirstCalculationTableSelect)
        {
            if (CurrentJob == null)
                return;
            H_CalculationSelection* pCalcSel = Module1.nru(CurrentJob.GetJob());
            m_bDeactivateCheckChange = true;
            m_bCalcTableFromDb = Module1.CalculationSelection_FromDb(pCalcSel);
            string code = Module1.CalculationSelection_Code(pCalcSel);
            TXT_CalculTableDescription.Text = Module1.CalculationSelection_Description(pCalcSel);
            if (!m_bCalcTableFromDb && !string.IsNullOrEmpty(code))
                InsertOrUpdateLocalCalculationTableCB(code);
            else if (!SelectCalcTableComboBoxItemByCode(CBX_CalcTableCode, code) && bFirstCalculationTableSelect)
                CBX_CalcTableCode.SelectedIndex = -1;
            m_bDeactivateCheckChange = false;
            Dis_EnableCalcTableFields();
        }

        /// <summary>Writes the chosen calculation table code back to the job.</summary>
        private unsafe void SaveCalcTableToObjects()
        {
            if (CurrentJob == null)
                return;
            var item = CBX_CalcTableCode.SelectedItem as CcsAutoCompleteComboboxItem;
            if (item == null || item is CcsAutoCompleteComboboxItemSeparator || item.Tag != null)
                return;
            Module1.CalculationSelection_SetCode(Module1.nru(CurrentJob.GetJob()), item.Id);
            TXT_CalculTableDescription.Text = item.Description;
        }

        /// <summary>The additional costs and hours of the calculation table into the grid.</summary>
        private void InitAddCostsAndHours()
        {
            var bs = dataGridViewAddCosts.DataSource as BindingSource ?? new BindingSource();
            PopulateBindingSourceWithAddCostsAndHours(ref bs);
            dataGridViewAddCosts.DataSource = bs;
        }

        private unsafe void PopulateBSWithAddCostsAndHours(ref BindingSource bindingSource)
        {
            H_CalculationItemList* items = CurrentJob.CalcItemList;
            int count = Module1.CalculationItemList_Count(items);
            for (int i = 0; i < count; i++)
                bindingSource.Add(new HN_CalculationItem(Module1.CalculationItemList_At(items, i)));
        }

        /// <summary>The local sourcing partner of the job: prefix and code.</summary>
        private unsafe void SaveLocalSourcingToObjects()
        {
            if (CurrentJob == null || !CheckLocalSourcingIdInput(true))
                return;
            H_LocalSourcing* pLocal = Module1.qhm(Module1.ldv(CurrentJob.GetJob()));
            Module1.LocalSourcing_Set(pLocal, CBX_LocalSourcingPrefix.Text, TXT_LocalSourcingCode.Text);
        }

        /// <summary>
        /// A local sourcing code is only valid together with a prefix; an invalid entry is marked
        /// and, with bShowMessage, told.
        /// </summary>
        private bool CheckLocalSourcingIdInput(bool bShowMessage)
        {
            bool valid = TXT_LocalSourcingCode.Text.Length == 0 || CBX_LocalSourcingPrefix.SelectedIndex >= 0;
            TXT_LocalSourcingCode.BackColor = valid ? System.Drawing.SystemColors.Window : System.Drawing.Color.MistyRose;
            if (!valid && bShowMessage)
                MessageBox.Show(HN_Localization.Translate("WU_JOB", 1068, "__Choose the partner type of the local sourcing.", new object[0]));
            return valid;
        }

        /// <summary>The profiles on stock of the job, one row each.</summary>
        private unsafe void PopulateBindingSourceWithStock(BindingSource bindingSource)
        {
            PopulateWithProfiles(bindingSource, false);
        }

        /// <summary>The rests of the job's optimisation, one row each.</summary>
        private unsafe void PopulateBindingSourceWithRests(BindingSource bindingSource)
        {
            PopulateWithProfiles(bindingSource, true);
        }

        private unsafe void PopulateWithProfiles(BindingSource bindingSource, bool rests)
        {
            var table = new System.Data.DataTable();
            foreach (string column in new[] { "Article", "Length", "SurfaceFinish", "Quantity", "Status", "OptiNumber" })
                table.Columns.Add(column);
            H_Job* job = CurrentJob.GetJob();
            int count = Module1.JobProfileStock_Count(job, rests);
            for (int i = 0; i < count; i++)
                table.Rows.Add((string)Module1.JobProfileStock_Article(job, rests, i), (double)Module1.JobProfileStock_Length(job, rests, i),
                               (string)Module1.JobProfileStock_SurfaceFinish(job, rests, i), (int)Module1.JobProfileStock_Quantity(job, rests, i),
                               (string)Module1.JobProfileStock_Status(job, rests, i), (int)Module1.JobProfileStock_OptiNumber(job, rests, i));
            bindingSource.DataSource = table;
        }

        /// <summary>
        /// Announces that the job's defaults changed: the job items take them over, so the last
        /// optimisation of the job no longer holds (as on UWM_JOBITEMDATA_CHANGED).
        /// </summary>
        public void NotifyDefaultSettingsChange()
        {
            if (CurrentJob != null)
                Optimized = false;
        }

        private void ReleaseManagedResources()
        {
            foreach (var editor in new[] { m_RichTextEditorRemarks, m_RichTextEditorBefore, m_RichTextEditorAfter, m_RichTextEditorAccomp, m_pSpecificArticleListForm })
                editor?.Dispose();
            components?.Dispose();
            ReleaseUnmanagedResources();
        }

        private unsafe void ReleaseUnmanagedResources()
        {
            if (jobResult != null)
            {
                Module1.delete((void*)jobResult, 64ul);
                jobResult = null;
            }
        }
    }
}
