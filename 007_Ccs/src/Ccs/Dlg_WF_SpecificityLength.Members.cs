using System;
using System.Windows.Forms;

// The half of the specific length article window (a job's own length article, with an end surface
// finish or a palette, its price and calculation variable) that its own handlers use and the first
// commit lacks: the constructor, the reading of the entry into the controls, the pickers and edits
// of the length article and of the surface finish, the checks of the codes entered and the closing,
// which keeps the choice in the job's entry. The articles are the kernel's (Module1).
namespace Ccs
{
    public partial class Dlg_WF_SpecificityLength
    {
        /// <summary>aSelectAllowed: the length article may be chosen (a new entry); else only its values are edited.</summary>
        public Dlg_WF_SpecificityLength(HN_Manager aManager, HN_SpecificArticle aSpecificArticleLength, HN_SpecificArticleList aSpecificArticleList, bool aSelectAllowed)
        {
            m_pManager = aManager;
            m_pSpecificArticleLength = aSpecificArticleLength;
            m_pSpecificArticleList = aSpecificArticleList;
            m_bSelectAllowed = aSelectAllowed;
            InitializeComponent();
        }

        private unsafe H_SpecificArticleLength* Length
        {
            get { return (H_SpecificArticleLength*)m_pSpecificArticleLength.Item; }
        }

        private unsafe void InitControlsFromObject()
        {
            Module1.PopulateComboBoxWithFabricatorPrefixForSpecificity(CBX_PrefixSpecificityLength, false);
            Module1.SelectComboBoxItemByID(CBX_PrefixSpecificityLength, Module1.PartnerType(m_pSpecificArticleLength.Prefix));
            TXT_CodeLengthFromDb.Text = m_pSpecificArticleLength.SubCode;
            TXT_Description.Text = m_pSpecificArticleLength.Description;
            CBX_PrefixSpecificityLength.Enabled = m_bSelectAllowed;
            TXT_CodeLengthFromDb.Enabled = m_bSelectAllowed;
            BT_PickerLength.Enabled = m_bSelectAllowed;
            GRP_Panel1.Visible = Module1.GetLengthType(Length) == E_SPECIFIC_LENGTH_TYPE.E_SPECIFIC_LENGTH_TYPE_END_SURF_FINISH;
            GRP_Palette.Visible = Module1.GetLengthType(Length) == E_SPECIFIC_LENGTH_TYPE.E_SPECIFIC_LENGTH_TYPE_PALETTE;
        }

        private unsafe void InitControlsFromObjectForSurfacefinish()
        {
            Module1.PopulateComboBoxWithPartnerPrefix(CBX_PrefixSurface, true);
            string code = Module1.GetSpecificArticleCode(Module1.GetSurfaceFinish(Length)) ?? "";
            int sep = code.IndexOf('/');
            Module1.SelectComboBoxItemByID(CBX_PrefixSurface, Module1.PartnerType(sep > 0 ? code.Substring(0, sep) : "-"));
            TXT_CodeSurfaceFromDb.Text = sep >= 0 ? code.Substring(sep + 1) : code;
            TXT_DescriptionSurface.Text = SurfaceInputted() ? Module1.GetSurfaceFinishDescription(SurfaceCode()) ?? "" : "";
            TXT_SurfaceFinishOrderCode.Text = Module1.GetSpecificOrderCode(m_pSpecificArticleLength.Item);
        }

        /// <summary>The palettes of the length article; the entry's own price and variable, or the article's.</summary>
        private unsafe void InitControlsFromObjectForPalette()
        {
            m_pPaletteList = m_pPaletteList ?? new HN_SelectItemList();
            Module1.PopulatePaletteListOfLengthArticle(m_pPaletteList, Module1.GetDbId(m_pSpecificArticleLength.Item));
            Module1.PopulateComboBoxWithSelectList(CBX_Palette, m_pPaletteList);
            m_dOriginalPrice = Module1.GetLengthArticlePrice(Length);
            m_sOriginalVariable = Module1.GetLengthArticleCalculationVariable(Length) ?? "";
            CBX_UsePriceFromLength.Checked = !Module1.HasOwnPrice(Length);
            CBX_UseVariableFromLength.Checked = !Module1.HasOwnCalculationVariable(Length);
            TXT_Price.SetNumericValue(CBX_UsePriceFromLength.Checked ? m_dOriginalPrice : Module1.GetSpecificPrice(Length));
            TXT_CalculationVariable.Text = CBX_UseVariableFromLength.Checked ? m_sOriginalVariable : Module1.GetSpecificCalculationVariable(Length) ?? "";
            TXT_Price.Enabled = !CBX_UsePriceFromLength.Checked;
            TXT_CalculationVariable.Enabled = !CBX_UseVariableFromLength.Checked;
            CheckSelectedPalette();
        }

        /// <summary>Ok needs a palette once the length article has palettes.</summary>
        private void CheckSelectedPalette()
        {
            BT_Ok.Enabled = CBX_Palette.Items.Count == 0 || CBX_Palette.SelectedIndex >= 0;
        }

        private bool LengthInputted()
        {
            return CBX_PrefixSpecificityLength.SelectedItem != null && CBX_PrefixSpecificityLength.SelectedItem.ToString() != "-"
                && TXT_CodeLengthFromDb.Text.Trim() != "";
        }

        private bool SurfaceInputted()
        {
            return CBX_PrefixSurface.SelectedItem != null && CBX_PrefixSurface.SelectedItem.ToString() != "-"
                && TXT_CodeSurfaceFromDb.Text.Trim() != "";
        }

        private string LengthCode()
        {
            return CBX_PrefixSpecificityLength.SelectedItem + "/" + TXT_CodeLengthFromDb.Text.Trim();
        }

        private string SurfaceCode()
        {
            return CBX_PrefixSurface.SelectedItem + "/" + TXT_CodeSurfaceFromDb.Text.Trim();
        }

        /// <summary>The entry stands for the length article entered; the description shows whether it exists.</summary>
        private unsafe bool SetSelectionLength()
        {
            string description = Module1.SetSpecificLengthArticle(Length, LengthCode());
            TXT_Description.Text = description ?? "";
            if (string.IsNullOrEmpty(description))
                return false;
            m_pSpecificArticleLength.Prefix = CBX_PrefixSpecificityLength.SelectedItem.ToString();
            m_pSpecificArticleLength.SubCode = TXT_CodeLengthFromDb.Text.Trim();
            m_pSpecificArticleLength.Description = description;
            return true;
        }

        /// <summary>
        /// The end surface finish entered: 0 when it is set, 1 when none is entered, 2 when the
        /// entered one is unknown (on closing, bShowError says so and the window stays open).
        /// </summary>
        private unsafe int SetSelectionSurface(bool bShowError)
        {
            if (!SurfaceInputted())
            {
                TXT_DescriptionSurface.Text = "";
                return 1;
            }
            string description = Module1.SetSpecificSurfaceFinish(Length, SurfaceCode());
            TXT_DescriptionSurface.Text = description ?? "";
            if (!string.IsNullOrEmpty(description))
                return 0;
            if (bShowError)
            {
                using (HN_Translation translation = new HN_Translation("WF_LENGSPE"))
                    MessageBox.Show(translation.Get(3, "__Invalid entry"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return 2;
        }

        private unsafe void BT_PickerLength_DoClick()
        {
            string code = Module1.PickLengthArticle(m_pManager, LengthCode());
            if (string.IsNullOrEmpty(code))
                return;
            int sep = code.IndexOf('/');
            m_bNotEventOnComboPrefix = true;
            if (sep > 0)
                Module1.SelectComboBoxItemByID(CBX_PrefixSpecificityLength, Module1.PartnerType(code.Substring(0, sep)));
            TXT_CodeLengthFromDb.Text = sep >= 0 ? code.Substring(sep + 1) : code;
            m_bNotEventOnComboPrefix = false;
            TXT_CodeLengthFromDb_KeyUp(null, null);
        }

        private void BTN_PickerSurface_DoClick()
        {
            string code = Module1.PickSurfaceFinish(m_pManager, CBX_PrefixSurface.SelectedItem?.ToString(), TXT_CodeSurfaceFromDb.Text);
            if (string.IsNullOrEmpty(code))
                return;
            int sep = code.IndexOf('/');
            m_bNotEventOnComboPrefix = true;
            if (sep > 0)
                Module1.SelectComboBoxItemByID(CBX_PrefixSurface, Module1.PartnerType(code.Substring(0, sep)));
            TXT_CodeSurfaceFromDb.Text = sep >= 0 ? code.Substring(sep + 1) : code;
            m_bNotEventOnComboPrefix = false;
            TXT_CodeSurfaceFromDb_KeyUp(null, null);
        }

        private void BTN_EditLengthArticleDoClick()
        {
            if (LengthInputted())
                Module1.EditLengthArticle(m_pManager, LengthCode());
        }

        private void BTN_EditSurface_DoClick()
        {
            if (SurfaceInputted())
            {
                Module1.EditSurfaceFinish(m_pManager, SurfaceCode());
                TXT_DescriptionSurface.Text = Module1.GetSurfaceFinishDescription(SurfaceCode()) ?? "";
            }
        }

        private void TXT_SurfaceFinishOrderCode_KeyUp(object sender, KeyEventArgs e)
        {
            AllowEdit();
        }

        /// <summary>
        /// Ok (DialogResult.Yes) needs a known length article that the job holds no other entry
        /// for; then the end surface finish or the palette's price and variable are kept.
        /// </summary>
        private unsafe void Dlg_WF_SpecificityLength_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.Yes)
                return;
            if (m_bSelectAllowed && (!LengthInputted() || !SetSelectionLength() || TestUnicity()))
            {
                e.Cancel = true;
                return;
            }
            E_SPECIFIC_LENGTH_TYPE type = Module1.GetLengthType(Length);
            if (type == E_SPECIFIC_LENGTH_TYPE.E_SPECIFIC_LENGTH_TYPE_END_SURF_FINISH)
            {
                FormClosingForSurfaceFinish(e);
                if (!e.Cancel)
                    Module1.SetSpecificOrderCode(m_pSpecificArticleLength.Item, TXT_SurfaceFinishOrderCode.Text.Trim());
            }
            else if (type == E_SPECIFIC_LENGTH_TYPE.E_SPECIFIC_LENGTH_TYPE_PALETTE)
            {
                Module1.SetSpecificPalette(Length, CBX_Palette.SelectedIndex);
                Module1.SetSpecificPrice(Length, !CBX_UsePriceFromLength.Checked, TXT_Price.GetNumericValue());
                Module1.SetSpecificCalculationVariable(Length, !CBX_UseVariableFromLength.Checked, TXT_CalculationVariable.Text.Trim());
            }
        }
    }
}
