/*
 * Event handling for a dialog that edits a specific length article. The user picks a length
 * article and, depending on the article's length type, either a surface finish or a palette with a
 * price and a calculation variable. Load translates the captions, builds the dual-colour control
 * and fills the controls from the object, keeping m_bNotEventOnComboPrefix set the whole time so
 * that the change handlers ignore those programmatic updates. Typing in a code box, leaving it, or
 * changing its prefix combo all go through one KeyUp handler, which refreshes the edit buttons and
 * applies the selection. The designer's Dispose calls ReleaseResources.
 */
using System;
using System.Windows.Forms;
using System.Windows.Interop;

using Kernel.dotnet.Translation;
using Kernel.dotnet.Error;

namespace Ccs
{
    public partial class Dlg_WF_SpecificityLength : Form
    {
        private void CBX_UseVariableFromLength_CheckedChanged(object sender, EventArgs e)
        {
            // While Load is filling the controls the flag is true, so this handler does nothing
            // and the loaded values are not overwritten.
            if (m_bNotEventOnComboPrefix == false)
            {
                // Ticking the box locks the text box and puts m_sOriginalVariable back into it, so
                // a value typed earlier is dropped rather than kept alongside the inherited one.
                this.TXT_CalculationVariable.Enabled = this.CBX_UseVariableFromLength.Checked ? false : true;
                if (this.TXT_CalculationVariable.Enabled == false)
                    this.TXT_CalculationVariable.Text = m_sOriginalVariable;

                // GC.KeepAlive marks the form as reachable up to this point. The same call closes
                // most methods here, several of which pass native pointers taken from the form's
                // fields.
                GC.KeepAlive(this);
            }
        }

        private void CBX_UsePriceFromLength_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNotEventOnComboPrefix == false)
            {
                // Same pattern as the variable box: checked means locked and showing
                // m_dOriginalPrice.
                this.TXT_Price.Enabled = this.CBX_UsePriceFromLength.Checked ? false : true;
                if (this.TXT_Price.Enabled == false)
                    this.TXT_Price.SetNumericValue(m_dOriginalPrice);

                GC.KeepAlive(this);
            }
        }

        private void CBX_Palette_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A palette change during Load is ignored, so CheckSelectedPalette runs only on user
            // selections.
            if (m_bNotEventOnComboPrefix == false)
                CheckSelectedPalette();
        }

        private void BT_PickerLength_Click(object sender,EventArgs e)
        {
		    MFCallBack pCallBack = new MFCallBack(BT_PickerLength_DoClick);
		    // BeginInvoke queues the picker work on the message loop, so it runs after this click
		    // handler has returned instead of inside it. The other picker and edit buttons use the
		    // same pattern.
		    this.BeginInvoke(pCallBack);
        }

        private unsafe void Dlg_WF_SpecificityLength_Load(object sender, EventArgs e)
        {
            HN_Translation pTranslator = new HN_Translation("WF_LENGSPE");
            HN_Translation pButtonTranslator = new HN_Translation("BUTT_TXT");

            this.BT_Ok.Text = pButtonTranslator.Get(1, this.BT_Ok.Text) ;
            this.BT_Cancel.Text = pButtonTranslator.Get(2, this.BT_Cancel.Text);

            // The mode is switched to Dpi at run time, replacing the Font mode set in
            // InitializeComponent.
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            if (pButtonTranslator != null) { pButtonTranslator.Dispose(); pButtonTranslator = null; }
            // Raised before any control is filled and cleared only after AllowEdit, so every
            // SelectedIndexChanged, CheckedChanged and KeyUp fired during loading is ignored.
            m_bNotEventOnComboPrefix = true;

            this.Text = pTranslator.Get(0, this.Text);
            this.GRP_Panel.Text = pTranslator.Get(1, this.GRP_Panel.Text);
            this.GRP_Panel1.Text = pTranslator.Get(4, this.GRP_Panel1.Text);
            this.GRP_Palette.Text = pTranslator.Get(17, this.GRP_Palette.Text);
            this.CBX_UsePriceFromLength.Text = pTranslator.Get(18, this.CBX_UsePriceFromLength.Text);
            this.CBX_UseVariableFromLength.Text = pTranslator.Get(19, this.CBX_UseVariableFromLength.Text);
            this.LBL_Palette.Text = pTranslator.Get(20, this.LBL_Palette.Text);
            this.LBL_CalculationVariable.Text = pTranslator.Get(21, this.LBL_CalculationVariable.Text);
            this.LBL_Price.Text = pTranslator.Get(22, this.LBL_Price.Text);

            m_pLibrairieList = new HN_SelectItemList();
            m_pPaletteList = new HN_SelectItemList();

            // The colour control is created once and docked to fill PNL_Color. A second Load
            // reuses it instead of adding another.
            if (m_DualColorCtrl == null)
            {
                m_DualColorCtrl = new Dlg_WU_DualColorCtrl();
                this.PNL_Color.Controls.Add(m_DualColorCtrl);
                m_DualColorCtrl.Dock = DockStyle.Fill;

            }

		    Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);
            InitControlsFromObject();

            
            // Only the surface-finish and palette length types get extra initialisation. Any other
            // type uses just the common fields.
            if (Module1.GetLengthType((H_SpecificArticleLength*)m_pSpecificArticleLength.Item) == E_SPECIFIC_LENGTH_TYPE.E_SPECIFIC_LENGTH_TYPE_END_SURF_FINISH)
                InitControlsFromObjectForSurfacefinish();

            else if (Module1.GetLengthType((H_SpecificArticleLength*)m_pSpecificArticleLength.Item) == E_SPECIFIC_LENGTH_TYPE.E_SPECIFIC_LENGTH_TYPE_PALETTE)
                InitControlsFromObjectForPalette();

            // Runs once here because the KeyUp handler, which normally refreshes the buttons, is
            // silenced during loading.
            AllowEdit();
            
            m_bNotEventOnComboPrefix = false;

            // Focus starts on the length code box, the first field the user is expected to fill.
            this.TXT_CodeLengthFromDb.Focus();

            if (pTranslator != null) { pTranslator.Dispose();  pTranslator = null; }

            GC.KeepAlive(this);
        }

       
        private void BTN_PickerSurface_Click(object sender, EventArgs e)
        {
		    MFCallBack pCallBack = new MFCallBack(this.BTN_PickerSurface_DoClick);
		    BeginInvoke(pCallBack);
        }

        private void BTN_EditLengthArticle_Click(object sender, EventArgs e)
        {
		    MFCallBack pCallBack = new MFCallBack(this.BTN_EditLengthArticleDoClick);
		    BeginInvoke(pCallBack);
        }

        private void BTN_EditSurface_Click(object sender, EventArgs e)
        {
		    MFCallBack pCallBack = new MFCallBack(this.BTN_EditSurface_DoClick);
		    BeginInvoke(pCallBack);
        }

       
        private void CBX_PrefixSpecificityLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both prefix changes and leaving the code box come here with null arguments. The
            // KeyUp handler reads neither argument, so the nulls are harmless.
            this.TXT_CodeLengthFromDb_KeyUp(null, null);
        }

        private unsafe void TXT_CodeLengthFromDb_KeyUp(object sender, KeyEventArgs e)
        {
            if (m_bNotEventOnComboPrefix == false)
            {
                // Button states are refreshed on every key, before the selection is applied.
                AllowEdit();
                if (LengthInputted() == true)
                    SetSelectionLength();

                // For palette articles the palette controls are rebuilt after each change of the
                // length code.
                if (Module1.GetLengthType((H_SpecificArticleLength*)m_pSpecificArticleLength.Item) == E_SPECIFIC_LENGTH_TYPE.E_SPECIFIC_LENGTH_TYPE_PALETTE)
                    InitControlsFromObjectForPalette();

            }
        }

        private void TXT_CodeSurfaceFromDb_KeyUp(object sender, KeyEventArgs e)
        {
            if (m_bNotEventOnComboPrefix == false)
            {
                AllowEdit();
                // SetSelectionSurface is passed false here, while the closing path passes true.
                if (SurfaceInputted() == true)
                    SetSelectionSurface(false);

            }
        }

        private void CBX_PrefixSpecificitySurface_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same routing as the length prefix: the surface prefix combo and leaving the surface
            // code box both run the surface KeyUp logic.
            this.TXT_CodeSurfaceFromDb_KeyUp(null, null);
        }

        private unsafe void AllowEdit()
        {
            // Length editing needs only a length code. Surface editing, for surface-finish
            // articles, also needs length editing enabled, a surface prefix other than "-", and a
            // surface code.
            this.BTN_EditLengthArticle.Enabled = LengthInputted();
            if (Module1.GetLengthType((H_SpecificArticleLength*)m_pSpecificArticleLength.Item) == E_SPECIFIC_LENGTH_TYPE.E_SPECIFIC_LENGTH_TYPE_END_SURF_FINISH)
                this.BTN_EditSurface.Enabled = this.BTN_EditLengthArticle.Enabled && ((this.CBX_PrefixSurface.SelectedItem).ToString() != "-") && SurfaceInputted();
           
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns true after showing a warning when the entry already exists in
        /// m_pSpecificArticleList, and false otherwise. Nothing is checked unless m_bSelectAllowed
        /// is set and a length is inputted.
        /// </summary>
        private unsafe bool TestUnicity()
        {
	        HN_Translation pTranslator = new HN_Translation("WF_LENGSPE");

            if (Module1.GetLengthType((H_SpecificArticleLength*)m_pSpecificArticleLength.Item) == E_SPECIFIC_LENGTH_TYPE.E_SPECIFIC_LENGTH_TYPE_PALETTE)
            {
			    // For a palette article the duplicate key is the pair of length database id and
			    // palette database id.
			    if ((m_bSelectAllowed == true) && (LengthInputted() == true) && (m_pSpecificArticleList.ExistLength(Module1.GetDbId(m_pSpecificArticleLength.Item), Module1.GetPaletteDbId(Module1.GetPalette((H_SpecificArticleLength*)m_pSpecificArticleLength.Item)), E_SEARCH_SPECIFIC_LENGTH.E_SEARCH_SPECIFIC_LENGTH_PALETTE) == true))
                {
				    MessageBox.Show(pTranslator.Get(15, "__The couple length article and palette is already existing!"), pTranslator.Get(3, "__Invalid entry"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				    if (pTranslator != null) { pTranslator.Dispose();  pTranslator = null; }
                    GC.KeepAlive(this);
				    return true;
			    }
	        }

	        else if (Module1.GetLengthType((H_SpecificArticleLength*)m_pSpecificArticleLength.Item) == E_SPECIFIC_LENGTH_TYPE.E_SPECIFIC_LENGTH_TYPE_END_SURF_FINISH)
            {
			    // For a surface-finish article the key is the length id paired with the surface
			    // finish id, and a surface code must also be inputted.
			    if ((m_bSelectAllowed == true) && (LengthInputted() == true) && (SurfaceInputted() == true) && (m_pSpecificArticleList.ExistLength(Module1.GetDbId(m_pSpecificArticleLength.Item), Module1.GetDbId(Module1.GetSurfaceFinish((H_SpecificArticleLength*)m_pSpecificArticleLength.Item)), E_SEARCH_SPECIFIC_LENGTH.E_SEARCH_SPECIFIC_LENGTH_SURF_FINISH) == true))
                {
				    MessageBox.Show(pTranslator.Get(14, "__The couple length article and surface finish is already existing!"), pTranslator.Get(3, "__Invalid entry"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				    if (pTranslator != null) { pTranslator.Dispose(); pTranslator = null; }
                    GC.KeepAlive(this);
				    return true;
			    }
	        }
            else if ((m_bSelectAllowed == true) && (LengthInputted() == true) && (m_pSpecificArticleList.ExistLength(Module1.GetDbId(m_pSpecificArticleLength.Item)) == true))
            {
			    MessageBox.Show(pTranslator.Get(13, "__There's already an entry for this length article!"), pTranslator.Get(3, "__Invalid entry"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			    if (pTranslator != null) { pTranslator.Dispose(); pTranslator = null; }
                GC.KeepAlive(this);
			    return true;
		    }

            if (pTranslator != null) { pTranslator.Dispose(); pTranslator = null; }
            GC.KeepAlive(this);
	        return false;
        }

        private unsafe bool SetCalculationVariable(H_DbId* aDbId, bool bSetCalculationVariable, bool bShowErrorMessage)
        {
            // Thin wrapper over Module1.SetCalculationVariable for the edited article; the two
            // flags are forwarded as they are.
            bool bResult = Module1.SetCalculationVariable((H_SpecificArticleLength*)m_pSpecificArticleLength.Item, aDbId, bSetCalculationVariable, bShowErrorMessage);
            GC.KeepAlive(this);
	        return bResult;
        }

       
        private unsafe void FormClosingForSurfaceFinish(FormClosingEventArgs e)
        {
	        // Result 0 copies the calculation variable from the chosen surface finish, without
	        // messages. Result 2 cancels the closing. Any other result lets the form close with
	        // nothing more done.
	        int iResult = SetSelectionSurface(true);
	        if (iResult == 0)
            {
		        SetCalculationVariable(Module1.GetDbId(Module1.GetSurfaceFinish((H_SpecificArticleLength*)m_pSpecificArticleLength.Item)), false, false);
	        }
	        else if (iResult == 2)
            {
                e.Cancel = true;
	        }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Called from Dispose(true). The lists and the colour control are set to null after
        /// disposal, so a repeated call skips them.
        /// </summary>
        private void ReleaseResources()
        {
            if (components != null)
                components.Dispose();

            if (m_pLibrairieList != null)
                ((IDisposable)m_pLibrairieList).Dispose();
            m_pLibrairieList = null;

            if (m_pPaletteList != null)
                ((IDisposable)m_pPaletteList).Dispose();
            m_pPaletteList = null;

            if (m_DualColorCtrl != null)
            {
                m_DualColorCtrl.Dispose();
                m_DualColorCtrl = null;
            }
        }

    }
}
