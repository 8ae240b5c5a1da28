// The half of the "print all documents" settings dialog that Module1 (EditPrintAllDocumentsConfiguration)
// and the designer call: the constructor with the settings to edit, the reading and writing of the
// controls, the custom ASCII reports (a partner prefix and a text code each, shown with the text's
// description, picked from the language texts, checked to exist and be WYSIWYG) and the two "check /
// uncheck all" boxes. The settings block is the native kernel's (Module1); document n of the block is, in
// order: the four ASCII texts, the estimate, the parts list, the glass list, the cutting list, the sum
// list, the cost lists by supplier by job item and by job.
using System;
using System.Windows.Forms;
using MelneRen;
using Kernel.dotnet;

namespace Ccs
{
    public partial class Dlg_WF_PrintAllDocuments
    {
        public unsafe Dlg_WF_PrintAllDocuments(HN_Manager aManager, H_PrintAllDocuments* printAllDocuments, bool forPrinting)
        {
            m_printAllDocuments = printAllDocuments;
            m_bForPrinting = forPrinting;
            InitializeComponent();
        }

        private CheckBox[] PrintBoxes => new[] { CBX_PrintText1, CBX_PrintText2, CBX_PrintText3, CBX_PrintText4, CBX_PrintEstimate, CBX_PrintPartList, CBX_PrintGlassList, CBX_PrintCuttingList, CBX_PrintSumList, CBX_PrintCostListBySupplierByJobItem, CBX_PrintCostListBySupplierByJob };
        private CheckBox[] PreviewBoxes => new[] { CBX_PreviewText1, CBX_PreviewText2, CBX_PreviewText3, CBX_PreviewText4, CBX_PreviewEstimate, CBX_PreviewPartList, CBX_PreviewGlassList, CBX_PreviewCuttingList, CBX_PreviewSumList, CBX_PreviewCostListBySupplierByJobItem, CBX_PreviewCostListBySupplierByJob };
        private CcsComboBox[] PrefixBoxes => new[] { CBX_PrefixText1, CBX_PrefixText2, CBX_PrefixText3, CBX_PrefixText4 };
        private TextBox[] TextBoxes => new[] { TXT_PrefixText1, TXT_PrefixText2, TXT_PrefixText3, TXT_PrefixText4 };
        private TextBox[] DescriptionBoxes => new[] { TXT_OutputTextDescr1, TXT_OutputTextDescr2, TXT_OutputTextDescr3, TXT_OutputTextDescr4 };

        private unsafe void InitControlsFromObject()
        {
            m_bLoadingData = true;
            CheckBox[] print = PrintBoxes, preview = PreviewBoxes;
            for (int i = 0; i < print.Length; i++)
            {
                print[i].Checked = m_printAllDocuments != null && Module1.PrintAllDocuments_GetPrint(m_printAllDocuments, i);
                preview[i].Checked = m_printAllDocuments != null && Module1.PrintAllDocuments_GetPreview(m_printAllDocuments, i);
            }
            for (int i = 0; i < 4; i++)
            {
                string id = m_printAllDocuments == null ? "" : Module1.PrintAllDocuments_GetTextId(m_printAllDocuments, i) ?? "";
                int slash = id.IndexOf('/');
                if (slash > 0)
                    Module1.SelectComboBoxItemByDescription(PrefixBoxes[i], id.Substring(0, slash));
                TextBoxes[i].Text = slash >= 0 ? id.Substring(slash + 1) : id;
            }
            m_bLoadingData = false;
        }

        private unsafe void SaveControlsToObjects()
        {
            if (m_printAllDocuments == null)
                return;
            CheckBox[] print = PrintBoxes, preview = PreviewBoxes;
            for (int i = 0; i < print.Length; i++)
            {
                Module1.PrintAllDocuments_SetPrint(m_printAllDocuments, i, print[i].Checked);
                Module1.PrintAllDocuments_SetPreview(m_printAllDocuments, i, preview[i].Checked);
            }
            for (int i = 0; i < 4; i++)
                Module1.PrintAllDocuments_SetTextId(m_printAllDocuments, i, TextId(PrefixBoxes[i], TextBoxes[i]));
        }

        /// <summary>The language text's id: the partner prefix and the code, "prefix/code"; the code alone without prefix.</summary>
        private static string TextId(ComboBox prefix, TextBox code)
        {
            string text = code.Text.Trim();
            return prefix.Text.Trim() == "" || text == "" ? text : prefix.Text.Trim() + "/" + text;
        }

        /// <summary>A report that is printed must exist in the database and be WYSIWYG.</summary>
        private bool checkCustomReport(CheckBox print, CcsComboBox prefix, TextBox code)
        {
            if (!print.Checked)
                return true;
            HP_FormLanguageTextPtr text = HP_FormLanguageTextPtr.Get(TextId(prefix, code));
            if (text == null)
                return false;
            bool wysiwyg = text.IsWYSIWYG();
            text.Release();
            return wysiwyg;
        }

        /// <summary>Shows the description of the text whose prefix or code changed.</summary>
        private void ShowTextDescription(int index)
        {
            HP_FormLanguageTextPtr text = HP_FormLanguageTextPtr.Get(TextId(PrefixBoxes[index], TextBoxes[index]));
            DescriptionBoxes[index].Text = text == null ? "" : text.GetDescription();
            text?.Release();
        }

        private void CBX_PrefixText_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = Array.IndexOf(PrefixBoxes, sender);
            if (index >= 0 && !m_bLoadingData)
                ShowTextDescription(index);
        }

        private void TXT_PrefixText_TextChanged(object sender, EventArgs e)
        {
            int index = Array.IndexOf(TextBoxes, sender);
            if (index >= 0)
                ShowTextDescription(index);
        }

        /// <summary>Picks the text of the button's row among the language texts.</summary>
        private void BTN_PrefixText_Click(object sender, EventArgs e)
        {
            int index = Array.IndexOf(new[] { BTN_PrefixText1, BTN_PrefixText2, BTN_PrefixText3, BTN_PrefixText4 }, sender);
            if (index < 0)
                return;
            string id = Module1.OpenPermanentDataPicker(CCS_pt_type.CCS_FORMLANGUAGE_PT);
            if (string.IsNullOrEmpty(id))
                return;
            int slash = id.IndexOf('/');
            if (slash > 0)
                Module1.SelectComboBoxItemByDescription(PrefixBoxes[index], id.Substring(0, slash));
            TextBoxes[index].Text = id.Substring(slash + 1);
        }

        private void CBX_PrintAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (CheckBox box in PrintBoxes)
                box.Checked = CBX_PrintAll.Checked;
        }

        private void CBX_PreviewAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (CheckBox box in PreviewBoxes)
                box.Checked = CBX_PreviewAll.Checked;
        }
    }
}
