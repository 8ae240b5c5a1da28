/*
 * A dialog that lets the user pick integrity checks for length and piece articles, palettes,
 * surface finishes, supplier values and zones and shells, then runs the chosen checks against one
 * shared result list. The radio buttons and check boxes drive the enabled state of their dependent
 * inputs through small CheckedChanged handlers. ActiveCheckBox reports whether the current options
 * select any work, and CheckProcess then calls the check methods in a fixed order. The choice of
 * article checks comes from m_articleType and the choice of supplier check from m_articleSelected.
 * Translate swaps every caption for a translated one and takes picker icons from m_pManager. Load
 * fills the prefix combo boxes, and Shown can start the zone and shell check at once.
 */
using System.Drawing;
using System;
using System.Windows.Forms;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;
using std;
using Kernel.dotnet.Database;
using Kernel.dotnet.Error;
using System.ComponentModel;
using Kernel.dotnet.MemoryBuffer;
namespace Ccs
{
	public partial class Dlg_WF_CheckArticleIntegrity : System.Windows.Forms.Form
	{
		/// <summary>
		/// SizeChanged is hooked before InitializeComponent runs. The handler can therefore also
		/// fire for size changes the designer code makes, so it must cope with a form that is only
		/// partly built.
		/// </summary>
		public Dlg_WF_CheckArticleIntegrity() : base()
		{
			base.SizeChanged += new System.EventHandler(this.Dlg_WF_CheckArticleIntegrity_SizeChanged);
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		//Form remplace la méthode Dispose pour nettoyer la liste des composants.
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			// The try/finally makes base.Dispose run even if disposing the component container
			// throws.
			try
			{
				// The designer container, which owns toolTip1, is released only on an explicit
				// Dispose and not from the finalizer path.
				if (disposing)
				{
					if (! (components == null))
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
			// Keeps the form reachable until disposal has fully finished.
			GC.KeepAlive(this);
		}

		//Requis par le Concepteur Windows Form
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ComboBox cob_SupChoose;
		private System.Windows.Forms.ComboBox cob_SupReplace;
		/// <summary>
		/// Receives the same prefix list as the two supplier combo boxes, in the same order, when
		/// the form loads.
		/// </summary>
		private System.Windows.Forms.ComboBox mConfigurableComboBox;
		private System.Windows.Forms.GroupBox mSupCtrlGrpBox;
		private System.Windows.Forms.GroupBox boxSup;
		private System.Windows.Forms.Button btn_SupPicker;
		private System.Windows.Forms.Panel pan_SupArticle;
		private System.Windows.Forms.Label lb_SupSelect;
		private System.Windows.Forms.RadioButton rb_SupPiece;
		private System.Windows.Forms.RadioButton rb_SupSurface;
		private System.Windows.Forms.RadioButton rb_SupLength;
		private System.Windows.Forms.CheckBox chb_SupIfEmpty;
		private System.Windows.Forms.CheckBox chb_SupReplace;
		private System.Windows.Forms.CheckBox chb_SupIfDifferentThan;
		private System.Windows.Forms.Label lb_SupReplace;
		private System.Windows.Forms.TextBox tx_SupChoose;
		private System.Windows.Forms.RadioButton rb_SupOff;
		private System.Windows.Forms.RadioButton rb_SupOn;
		private System.Windows.Forms.Button btn_SupPickerReplace;
		private System.Windows.Forms.TextBox tx_SupReplace;
		private System.Windows.Forms.GroupBox mSurfCtrlGrpBox;
		private System.Windows.Forms.Label mSurfFinCtrlErrTypLabel;
		private System.Windows.Forms.RadioButton mSurfCtrlRadioButton;
		private System.Windows.Forms.CheckBox mSurfCtrlNotUniqueIdOfDualColCheckBox;
		private System.Windows.Forms.RadioButton mSurfCtrlOffRadioButton;

		private System.Windows.Forms.GroupBox mPalCtrlGrpBox;
		private System.Windows.Forms.Label mPalCtrlSurfFinLabel;
		private System.Windows.Forms.RadioButton mPalettesCtrlRadioButton;
		private System.Windows.Forms.CheckBox mPalCtrlSurfFinRefNotDbCheckBox;
		private System.Windows.Forms.RadioButton mPalettesCtrlOffRadioButton;
		private System.Windows.Forms.Label mErrTypPalLabel;
		private System.Windows.Forms.Label mSFErrTypLabel;
		private System.Windows.Forms.RadioButton mArtOffRadioButton;
		private System.Windows.Forms.CheckBox mArtPalIsDualColCheckBox;
		private System.Windows.Forms.CheckBox mArtDualColorNotUniqueCheckBox;
		private System.Windows.Forms.CheckBox mPalCtrlSurfFinRefIdNotDefinedCheckBox;
		private System.Windows.Forms.CheckBox mUniquenessColorInMonoPalCheckBox;
		private System.Windows.Forms.CheckBox mMissingColorInMonoPalCheckBox;
		private System.Windows.Forms.CheckBox mConfigurableCheckBox;
		private System.Windows.Forms.Button mConfigurableButton;
		private System.Windows.Forms.TextBox mConfigurableTextBox;
		private System.Windows.Forms.DataGridViewTextBoxColumn pArticle;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.CheckBox cbSFDefined;
		private System.Windows.Forms.CheckBox cbSFInPalettes;
		private System.Windows.Forms.CheckBox cbSFInDB;
		private System.Windows.Forms.CheckBox cbPaletteInDB;
		private System.Windows.Forms.CheckBox cbPaletteDefined;
		private System.Windows.Forms.Panel panelGeneral;
		private System.Windows.Forms.DataGridView dataGridViewResult;
		private System.Windows.Forms.GroupBox grpSelection;
		private System.Windows.Forms.RadioButton rbPieceArt;
		private System.Windows.Forms.RadioButton rbBoth;
		private System.Windows.Forms.RadioButton rbLengthArt;
		private System.Windows.Forms.ProgressBar progressBarProcess;
		private System.Windows.Forms.GroupBox GBX_ZonesShells;
		private System.Windows.Forms.RadioButton rbCheckZoneShellsOff;
		private System.Windows.Forms.CheckBox CHB_ZoneShellLengthArticlePartZoneEmpty;
		private System.Windows.Forms.CheckBox CHB_ZoneShellLengthArticleZoneShell;
		private System.Windows.Forms.RadioButton rbZoneShellsOn;
		private System.Windows.Forms.CheckBox CHB_ZoneShellLengthArticleZoneEmpty;
		private System.Windows.Forms.Label LBL_ZoneShellLengthArticlePart;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.DataGridViewTextBoxColumn ArtAbbrev;
		private System.Windows.Forms.DataGridViewTextBoxColumn articleId;
		private System.Windows.Forms.DataGridViewTextBoxColumn pd;
		private System.Windows.Forms.DataGridViewTextBoxColumn pdId;
		private System.Windows.Forms.DataGridViewTextBoxColumn error;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox cbOnStockColors;
		private System.Windows.Forms.CheckBox cbSetupCosts;
		private System.Windows.Forms.Label LBL_ZoneShellLengthArticle;

		bool m_bCheckZoneAndShellForLengthArticle;//< faut-il aussi contrôler des zones et les shells avec l'option des article longueur
		/// <summary>
		/// Supplies IconList22x20, which Translate reads, so it must be set before Translate is
		/// called.
		/// </summary>
		HN_Manager m_pManager;
		/// <summary>
		/// Selects which article integrity checks CheckProcess runs. eNone makes the article part
		/// of ActiveCheckBox false whatever boxes are ticked.
		/// </summary>
		eArticleType m_articleType;
		/// <summary>
		/// Selects the single supplier check CheckProcess runs: eLength, ePiece or eSurFinish. Any
		/// other value runs none.
		/// </summary>
		eArticleSelected m_articleSelected;
		string m_ArticleShortCut;

		/// <summary>
		/// Attached to both the On and Off radio buttons of the zone group, so either toggle
		/// re-evaluates. The three zone check boxes are enabled exactly when rbZoneShellsOn is
		/// checked.
		/// </summary>
		void rbZoneShellsOn_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			CHB_ZoneShellLengthArticlePartZoneEmpty.Enabled = rbZoneShellsOn.Checked;
			CHB_ZoneShellLengthArticleZoneShell.Enabled = rbZoneShellsOn.Checked;
			CHB_ZoneShellLengthArticleZoneEmpty.Enabled = rbZoneShellsOn.Checked;
		}

		//à l'init, vérifie les zones et les shells si cela a été demandé
		void Dlg_WF_CheckArticleIntegrity_Shown(System.Object sender, System.EventArgs e)
		{
			// Shown fires after the form is first painted, so this check runs with the dialog
			// already visible.
			if (m_bCheckZoneAndShellForLengthArticle)//< faut-il aussi contrôler des zones et les shells avec l'option des article longueur
			{
				CheckZoneAndShellForLengthArticle();
			}
		}

		/// <summary>
		/// Each caption is looked up by numeric key in the WF_CHECKPD table, with the current or a
		/// literal text passed as the second argument. Some keys are shared: 9 serves btnClose,
		/// cbSFDefined and cbPaletteDefined, and 29 serves btnStart and grpSelection. Editing one
		/// table entry therefore changes every control that uses that key.
		/// </summary>
		private void Translate()
		{
			HN_Translation mTranslation = new HN_Translation("WF_CHECKPD");

			//fenêtre
			Text = mTranslation.Get(0, Text);

			//boutons basic
			btnStart.Text = mTranslation.Get(29, "__Start");
			btnClose.Text = mTranslation.Get(9, btnClose.Text);

			//groupe d'option
			grpSelection.Text = mTranslation.Get(29, grpSelection.Text);

			rbBoth.Text = mTranslation.Get(23, rbBoth.Text);//"__Length and piece articles";
			rbLengthArt.Text = mTranslation.Get(24, rbLengthArt.Text);//"__Only length e articles";
			rbPieceArt.Text = mTranslation.Get(25, rbPieceArt.Text);//"__Only piece articles";


			//groupe de dépendants articles
			cbSFDefined.Text = mTranslation.Get(9, cbSFDefined.Text);//"__Is defined";
			// Keys 10 and 11 label the surface finish database and palette checks. Key 10 is
			// reused for the palette database box below.
			cbSFInDB.Text = mTranslation.Get(10, cbSFInDB.Text);//"__Is in Database";
			cbSFInPalettes.Text = mTranslation.Get(11, cbSFInPalettes.Text);//"__Is in Article's Palettes";

			cbPaletteDefined.Text = mTranslation.Get(9, cbPaletteDefined.Text);//"__Is defined";
			cbPaletteInDB.Text = mTranslation.Get(10, cbPaletteInDB.Text);//"__Is in Database";

			//colonnes
			ArtAbbrev.HeaderText = mTranslation.Get(28, ArtAbbrev.HeaderText);//"__ArtType";
			articleId.HeaderText = mTranslation.Get(2, articleId.HeaderText);//"__Article ID";
			pd.HeaderText = mTranslation.Get(3, pd.HeaderText);//"__Permanent Data";
			pdId.HeaderText = mTranslation.Get(4, pdId.HeaderText);//"__ID";
			error.HeaderText = mTranslation.Get(5, error.HeaderText);//"__Error";

			//groupe de dépendants dual color
			mSFErrTypLabel.Text = mTranslation.Get(6, mSFErrTypLabel.Text);//"__Default Surface Finish";
			// The dual-color option labels and group titles use keys 1, 6 and 30 to 38.
			mErrTypPalLabel.Text = mTranslation.Get(1, mErrTypPalLabel.Text);//"__Palette";
			mArtOffRadioButton.Text = mTranslation.Get(30, mArtOffRadioButton.Text);//"__Off";
			mArtPalIsDualColCheckBox.Text = mTranslation.Get(33, mArtPalIsDualColCheckBox.Text);//"__Palette is dual color (for piece article)";
			mArtDualColorNotUniqueCheckBox.Text = mTranslation.Get(34, mArtDualColorNotUniqueCheckBox.Text);//"__Dual color is not unique (for length article)";
			mPalCtrlGrpBox.Text = mTranslation.Get(31, mPalCtrlGrpBox.Text);//"__Selection palette control";
			mSurfCtrlGrpBox.Text = mTranslation.Get(32, mSurfCtrlGrpBox.Text);//"__Selection surface finish control";
			mPalettesCtrlRadioButton.Text = mTranslation.Get(35, mPalettesCtrlRadioButton.Text);//"__Control palettes Dual Color";
			mPalettesCtrlOffRadioButton.Text = mTranslation.Get(36, mPalettesCtrlOffRadioButton.Text);//"__Off";
			mSurfCtrlRadioButton.Text = mTranslation.Get(37, mSurfCtrlRadioButton.Text);//"__Control surfaces finish";
			mSurfCtrlOffRadioButton.Text = mTranslation.Get(38, mSurfCtrlOffRadioButton.Text);//"__Off";

			mPalCtrlSurfFinLabel.Text = mTranslation.Get(39, mPalCtrlSurfFinLabel.Text);//"__Error types - surface finish";
			mSurfFinCtrlErrTypLabel.Text = mTranslation.Get(40, mSurfFinCtrlErrTypLabel.Text);//"__Error types";
			mPalCtrlSurfFinRefNotDbCheckBox.Text = mTranslation.Get(41, mPalCtrlSurfFinRefNotDbCheckBox.Text);//"__Surface finish reference not exist in database";

			// The controls keep their old captions when a key has no entry. In that case the
			// designer defaults starting with "__" stay visible.
			mSurfCtrlNotUniqueIdOfDualColCheckBox.Text = mTranslation.Get(42, mSurfCtrlNotUniqueIdOfDualColCheckBox.Text);//"__Unique numeric ID from SAP";
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.Text = mTranslation.Get(48, mPalCtrlSurfFinRefIdNotDefinedCheckBox.Text);//"__Surface finish reference Id not defined";
			mMissingColorInMonoPalCheckBox.Text = mTranslation.Get(52, mMissingColorInMonoPalCheckBox.Text);//"__Missing color in mono palettes (for length article)";
			mUniquenessColorInMonoPalCheckBox.Text = mTranslation.Get(53, mUniquenessColorInMonoPalCheckBox.Text);//"__Color is not unique in mono palettes";
			ArtAbbrev.HeaderText = mTranslation.Get(28, ArtAbbrev.HeaderText);//"__ArtType";
			articleId.HeaderText = mTranslation.Get(2, articleId.HeaderText);//"__Article ID";
			pd.HeaderText = mTranslation.Get(3, pd.HeaderText);//"__Permanent Data";
			pdId.HeaderText = mTranslation.Get(4, pdId.HeaderText);//"__ID";
			error.HeaderText = mTranslation.Get(5, error.HeaderText);//"__Error";

			//---------------------- supplier readjustment ------------------------
			boxSup.Text = mTranslation.Get(56, boxSup.Text);//"__Selection supplier empty/replace";
			// The supplier group uses keys 56 to 66. Key 60 is reused further down for
			// LBL_ZoneShellLengthArticle.
			rb_SupOff.Text = mTranslation.Get(57, rb_SupOff.Text);//"__Off";
			rb_SupOn.Text = mTranslation.Get(58, rb_SupOn.Text);//"__Supplier empty/replace";
			lb_SupSelect.Text = mTranslation.Get(59, lb_SupSelect.Text);//"__Scan articles type:";
			rb_SupLength.Text = mTranslation.Get(60, rb_SupLength.Text);//"__Length article";
			rb_SupPiece.Text = mTranslation.Get(61, rb_SupPiece.Text);//"__Piece article";
			rb_SupSurface.Text = mTranslation.Get(62, rb_SupSurface.Text);//"__Surface finish";
			lb_SupReplace.Text = mTranslation.Get(63, lb_SupReplace.Text);//"__Empty and/or replace supplier";
			chb_SupIfEmpty.Text = mTranslation.Get(64, chb_SupIfEmpty.Text);//"__If empty";
			chb_SupIfDifferentThan.Text = mTranslation.Get(65, chb_SupIfDifferentThan.Text);//"__If different than";
			chb_SupReplace.Text = mTranslation.Get(66, chb_SupReplace.Text);//"__Replace by if different";
			mConfigurableCheckBox.Text = mTranslation.Get(73, mConfigurableCheckBox.Text);//"__Palette Configurable";
			// Icon index 37 is shared by the three picker buttons. A null m_pManager makes this
			// line throw a NullReferenceException and stops the rest of the translation.
			btn_SupPicker.Image = m_pManager.IconList22x20[37];
			btn_SupPickerReplace.Image = m_pManager.IconList22x20[37];
			mConfigurableButton.Image = m_pManager.IconList22x20[37];

			//------------------------- zone and shells -------------------------------
			GBX_ZonesShells.Text = mTranslation.Get(74, GBX_ZonesShells.Text);//"__Zones and shells";
			// The zone and shell captions use keys 74 to 80. Keys 76 and 79 are separate entries,
			// although both designer defaults read "__Drawing and zone".
			rbCheckZoneShellsOff.Text = mTranslation.Get(75, rbCheckZoneShellsOff.Text);//"__Off";
			CHB_ZoneShellLengthArticlePartZoneEmpty.Text = mTranslation.Get(76, CHB_ZoneShellLengthArticlePartZoneEmpty.Text);//"__Drawing and zone";
			CHB_ZoneShellLengthArticleZoneShell.Text = mTranslation.Get(77, CHB_ZoneShellLengthArticleZoneShell.Text);//"__Zones and shells matching";
			rbZoneShellsOn.Text = mTranslation.Get(78, rbZoneShellsOn.Text);//"__Check zones and shells";
			CHB_ZoneShellLengthArticleZoneEmpty.Text = mTranslation.Get(79, CHB_ZoneShellLengthArticleZoneEmpty.Text);//"__Drawing and zone";
			LBL_ZoneShellLengthArticlePart.Text = mTranslation.Get(80, LBL_ZoneShellLengthArticlePart.Text);//"__Length article part";
			LBL_ZoneShellLengthArticle.Text = mTranslation.Get(60, LBL_ZoneShellLengthArticle.Text);//"__Length article";

			// Keys 85 and 86 label the stock color and setup cost boxes.
			cbOnStockColors.Text = mTranslation.Get(85, cbOnStockColors.Text);//On stock colors
			cbSetupCosts.Text = mTranslation.Get(86, cbSetupCosts.Text);//Setup costs

			//tooltip
			HN_Translation mTranslationToolTip = new HN_Translation("TOOLTIP");
			if (! (mTranslationToolTip == null))
			{
				// Tooltip texts come from a second table, TOOLTIP, with keys 34 and 21.
				toolTip1.SetToolTip(btnSave, mTranslationToolTip.Get(34, "__Save"));
				toolTip1.SetToolTip(btnPrint, mTranslationToolTip.Get(21, "__Print"));
			}


			// The translation objects are released only when their type implements IDisposable.
			// Otherwise they are simply dropped.
			if (mTranslationToolTip is IDisposable)
			{
				((IDisposable) mTranslationToolTip).Dispose();
			}

			//Souris
			TranslationControlEvents.AddMouseTranslationEvent(this);

			// mTranslation is released after AddMouseTranslationEvent has run, so that call does
			// not depend on it staying alive.
			if (mTranslation is IDisposable)
			{
				((IDisposable) mTranslation).Dispose();
			}

			// Applies the same 50-character limit the designer sets on the two supplier text boxes
			// and the configurable text box.
			tx_SupReplace.MaxLength = 50;
			tx_SupChoose.MaxLength = 50;
			mConfigurableTextBox.MaxLength = 50;
		}

		private void btnPrint_Click(System.Object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Runs every check the options select, in a fixed order. The form is disabled for the
		/// whole run so the options cannot change part way through. The same pResults is passed to every
		/// check.
		/// </summary>
		private unsafe void CheckProcess(std.aol* pResults)
		{
			this.Enabled = false;

			// eBoth runs the length checks before the piece checks, so length findings come first
			// in pResults. eNone matches no case and skips article checks.
			switch (m_articleType)
			{
				case eArticleType.eLength:
					CheckLengthArticleIntegrity(pResults);
					break;
				case eArticleType.ePiece:
					CheckPieceArticleIntegrity(pResults);
					break;
				case eArticleType.eBoth:
					CheckLengthArticleIntegrity(pResults);
					CheckPieceArticleIntegrity(pResults);
					break;
			}

			// The palette check runs only when the group is switched on and at least one of its
			// two error boxes is ticked. Only pResults is passed to it, not the box states.
			if (mPalettesCtrlRadioButton.Checked)
			{
				if (mPalCtrlSurfFinRefNotDbCheckBox.Checked || mPalCtrlSurfFinRefIdNotDefinedCheckBox.Checked)
				{
					CheckSurfaceReferenceInAllDualPalettes(pResults);
				}
			}

			// The unique-ID check for surface finishes needs both the group radio and its check
			// box.
			if (mSurfCtrlRadioButton.Checked)
			{
				if (mSurfCtrlNotUniqueIdOfDualColCheckBox.Checked)
				{
					CheckSurfFinishMonoColorsIdUnity(pResults);
				}
			}

			// At most one supplier check runs per call, chosen by m_articleSelected.
			switch (m_articleSelected)
			{
				case eArticleSelected.eLength:
					CheckLengthArticleIntegritySupplier(pResults);
					break;
				case eArticleSelected.ePiece:
					CheckPieceArticleIntegritySupplier(pResults);
					break;
				case eArticleSelected.eSurFinish:
					CheckSurfaceFinishIntegritySupplier(pResults);
					break;
			}

			// Length article zones are handled before length article parts. Each step has its own
			// guard, so either can run alone.
			if (rbZoneShellsOn.Checked)
			{
				if (CHB_ZoneShellLengthArticleZoneEmpty.Checked || CHB_ZoneShellLengthArticleZoneShell.Checked)
				{
					// Passes the two check box states so one call covers whichever of the
					// empty-zone and zone-shell tests are ticked.
					GenerateZonesOfLengthArticles(pResults, CHB_ZoneShellLengthArticleZoneEmpty.Checked, CHB_ZoneShellLengthArticleZoneShell.Checked);
				}
			}

			if (rbZoneShellsOn.Checked)
			{
				if (CHB_ZoneShellLengthArticlePartZoneEmpty.Checked)
				{
					GenerateZonesOfLengthArticleParts(pResults);
				}
			}


			this.Enabled = true;
		}


		/// <summary>
		/// Returns true when at least one check group has something to run. Example: with
		/// m_articleType equal to ePiece and only mArtDualColorNotUniqueCheckBox ticked among the
		/// article boxes, that box counts only for eBoth or eLength. The first term is then false,
		/// and the result is false unless a palette, surface, supplier or zone group is switched on
		/// with a box ticked.
		/// </summary>
		private bool ActiveCheckBox()
		{

			// The five default surface finish and palette boxes and
			// mUniquenessColorInMonoPalCheckBox count for any type except eNone. cbOnStockColors
			// counts only for eLength and not for eBoth.
			bool bRetVal = m_articleType != eArticleType.eNone && (cbSFDefined.Checked || cbSFInDB.Checked || cbSFInPalettes.Checked || mUniquenessColorInMonoPalCheckBox.Checked || cbPaletteDefined.Checked || cbPaletteInDB.Checked || (m_articleType == eArticleType.eBoth && mArtPalIsDualColCheckBox.Checked) || (m_articleType == eArticleType.ePiece && mArtPalIsDualColCheckBox.Checked) || (m_articleType == eArticleType.eBoth && mArtDualColorNotUniqueCheckBox.Checked) || (m_articleType == eArticleType.eLength && mArtDualColorNotUniqueCheckBox.Checked) || (m_articleType == eArticleType.eBoth && mMissingColorInMonoPalCheckBox.Checked) || (m_articleType == eArticleType.eLength && mMissingColorInMonoPalCheckBox.Checked) || (m_articleType == eArticleType.eBoth && mConfigurableCheckBox.Checked) || (m_articleType == eArticleType.eLength && mConfigurableCheckBox.Checked) || (m_articleType == eArticleType.ePiece && mConfigurableCheckBox.Checked) || (m_articleType == eArticleType.eLength && cbOnStockColors.Checked));
			// Each later group counts only when its On radio button is checked, so ticked boxes
			// under an Off radio are ignored.
			bRetVal = bRetVal || (mPalettesCtrlRadioButton.Checked && (mPalCtrlSurfFinRefNotDbCheckBox.Checked || mPalCtrlSurfFinRefIdNotDefinedCheckBox.Checked));
			// cbSetupCosts counts here even though CheckProcess does not test it.
			bRetVal = bRetVal || (mSurfCtrlRadioButton.Checked && (mSurfCtrlNotUniqueIdOfDualColCheckBox.Checked || cbSetupCosts.Checked));
			bRetVal = bRetVal || (rb_SupOn.Checked && (chb_SupIfEmpty.Checked || chb_SupIfDifferentThan.Checked));
			bRetVal = bRetVal || (rbZoneShellsOn.Checked && (CHB_ZoneShellLengthArticlePartZoneEmpty.Checked || CHB_ZoneShellLengthArticleZoneShell.Checked || CHB_ZoneShellLengthArticleZoneEmpty.Checked));

			GC.KeepAlive(this);
			return bRetVal;
		}

		/// <summary>
		/// Minimum is set to 0 and Value reset after Maximum is set, so the bar restarts empty for
		/// a run of aMaximunValue steps. The wait cursor stays until CloseProgressBar.
		/// </summary>
		private void OpenProgressBar(int aMaximunValue)
		{
			progressBarProcess.Maximum = aMaximunValue;
			progressBarProcess.Minimum = 0;
			progressBarProcess.Step = 1;
			progressBarProcess.Value = 0;
			Cursor = Cursors.WaitCursor;
		}
		/// <summary>
		/// ProgressBar.Value throws ArgumentOutOfRangeException above Maximum, so callers may
		/// increment at most aMaximunValue times after OpenProgressBar.
		/// </summary>
		private void IncrementProgressBar()
		{
			progressBarProcess.Value = progressBarProcess.Value + 1;
		}
		/// <summary>
		/// Restores the designer range of 0 to 100 and the default cursor set aside by
		/// OpenProgressBar.
		/// </summary>
		private void CloseProgressBar()
		{
			progressBarProcess.Maximum = 100;
			progressBarProcess.Minimum = 0;
			progressBarProcess.Step = 1;
			progressBarProcess.Value = 0;
			Cursor = Cursors.Default;
		}
		/// <summary>
		/// Runs on every CheckedChanged of the palette On button, including when it becomes
		/// unchecked. The paired Off handler sets the opposite state.
		/// </summary>
		private void OnPalCtrlCheckedChanged(object sender, EventArgs e)
		{
			SetPalettesControlOptionsEnabled(true);
		}
		private void OnPalCtrlOffCheckedChanged(object sender, EventArgs e)
		{
			SetPalettesControlOptionsEnabled(false);
		}
		private void OnSurfCtrlCheckedChanged(object sender, EventArgs e)
		{
			SetSurfacesControlOptionsEnabled(true);
		}
		private void OnSurfCtrlOffCheckedChanged(object sender, EventArgs e)
		{
			SetSurfacesControlOptionsEnabled(false);
		}
		private void OnArtCtrlOffCheckedChanged(object sender, EventArgs e)
		{
			SetArticlesControlOptionsEnabled(false);
		}
		private void OnBothArtCtrlCheckedChanged(object sender, EventArgs e)
		{
			SetArticlesControlOptionsEnabled(true);
		}
		/// <summary>
		/// Length-only mode enables everything, then turns off the dual-color palette box, which
		/// applies only to piece articles.
		/// </summary>
		private void OnLenArtCtrlCheckedChanged(object sender, EventArgs e)
		{
			SetArticlesControlOptionsEnabled(true);
			mArtPalIsDualColCheckBox.Enabled = false;
		}
		/// <summary>
		/// Piece-only mode turns off the three boxes that apply only to length articles, matching
		/// the type tests in ActiveCheckBox.
		/// </summary>
		private void OnPcArtCtrlCheckedChanged(object sender, EventArgs e)
		{
			SetArticlesControlOptionsEnabled(true);
			mArtDualColorNotUniqueCheckBox.Enabled = false;
			mMissingColorInMonoPalCheckBox.Enabled = false;
			cbOnStockColors.Enabled = false;
		}
		/// <summary>
		/// The configurable combo box, text box and picker are enabled only when their check box is
		/// both ticked and enabled. Turning the group off therefore also greys them out.
		/// </summary>
		private void SetArticlesControlOptionsEnabled(bool iIsEnabled)
		{
			cbSFDefined.Enabled = iIsEnabled;
			cbSFInDB.Enabled = iIsEnabled;
			cbSFInPalettes.Enabled = iIsEnabled;
			cbPaletteDefined.Enabled = iIsEnabled;
			cbPaletteInDB.Enabled = iIsEnabled;
			mArtPalIsDualColCheckBox.Enabled = iIsEnabled;
			mArtDualColorNotUniqueCheckBox.Enabled = iIsEnabled;
			mUniquenessColorInMonoPalCheckBox.Enabled = iIsEnabled;
			mMissingColorInMonoPalCheckBox.Enabled = iIsEnabled;
			mConfigurableCheckBox.Enabled = iIsEnabled;
			mConfigurableComboBox.Enabled = mConfigurableCheckBox.Checked && mConfigurableCheckBox.Enabled;
			mConfigurableTextBox.Enabled = mConfigurableCheckBox.Checked && mConfigurableCheckBox.Enabled;
			mConfigurableButton.Enabled = mConfigurableCheckBox.Checked && mConfigurableCheckBox.Enabled;
			cbOnStockColors.Enabled = iIsEnabled;
			GC.KeepAlive(this);
		}
		private void SetPalettesControlOptionsEnabled(bool iIsEnabled)
		{
			mPalCtrlSurfFinRefNotDbCheckBox.Enabled = iIsEnabled;
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.Enabled = iIsEnabled;
			GC.KeepAlive(this);
		}
		private void SetSurfacesControlOptionsEnabled(bool iIsEnabled)
		{
			mSurfCtrlNotUniqueIdOfDualColCheckBox.Enabled = iIsEnabled;
			cbSetupCosts.Enabled = iIsEnabled;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Enables the "different than" and "replace" inputs without regard to their check boxes.
		/// Callers that switch on must narrow them afterwards.
		/// </summary>
		private void SetSupplierControlOptionsEnabled(bool iIsEnabled)
		{
			rb_SupLength.Enabled = iIsEnabled;
			rb_SupPiece.Enabled = iIsEnabled;
			rb_SupSurface.Enabled = iIsEnabled;
			chb_SupIfEmpty.Enabled = iIsEnabled;
			chb_SupIfDifferentThan.Enabled = iIsEnabled;
			cob_SupChoose.Enabled = iIsEnabled;
			tx_SupChoose.Enabled = iIsEnabled;
			btn_SupPicker.Enabled = iIsEnabled;
			chb_SupReplace.Enabled = iIsEnabled;
			cob_SupReplace.Enabled = iIsEnabled;
			tx_SupReplace.Enabled = iIsEnabled;
			btn_SupPickerReplace.Enabled = iIsEnabled;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Called with null arguments, which the two handlers never read. The "if different"
		/// handler runs first because it may untick chb_SupReplace, and the replace handler then
		/// disables the replace inputs.
		/// </summary>
		private void rb_SupOn_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (rb_SupOn.Checked)
			{
				SetSupplierControlOptionsEnabled(true);
				chb_SupIfDifferentThan_CheckedChanged(null, null);
				chb_SupReplace_CheckedChanged(null, null);
			}
		}

		/// <summary>
		/// Only enabled states change, so ticks made earlier survive switching the group off and on
		/// again.
		/// </summary>
		private void rb_SupOff_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (rb_SupOff.Checked)
			{
				SetSupplierControlOptionsEnabled(false);
			}
		}


		//---------------- supplier readjustment ----------------

		private void chb_SupIfDifferentThan_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// The chooser inputs and the replace box follow the "if different" tick.
			cob_SupChoose.Enabled = chb_SupIfDifferentThan.Checked;
			tx_SupChoose.Enabled = chb_SupIfDifferentThan.Checked;
			btn_SupPicker.Enabled = chb_SupIfDifferentThan.Checked;
			chb_SupReplace.Enabled = chb_SupIfDifferentThan.Checked;

			// Unticking also clears chb_SupReplace. That raises the replace box's own
			// CheckedChanged, which disables the replace inputs.
			if (! chb_SupIfDifferentThan.Checked)
			{
				chb_SupReplace.Checked = false;
				chb_SupReplace.Enabled = false;
				cob_SupChoose.Enabled = false;
				tx_SupChoose.Enabled = false;
				btn_SupPicker.Enabled = false;
			}
		}

		/// <summary>
		/// Loads the prefix lists when the form loads, before the user can open any of the three
		/// combo boxes.
		/// </summary>
		private void Dlg_WF_CheckArticleIntegrity_Load(System.Object sender, System.EventArgs e)
		{
			//par défaut le sup est considéré comme désactivé, on doit déclencher les bonnes équations
			rb_SupOn_CheckedChanged(null, null);
			FillComboboxLibrairie();
		}

		/// <summary>
		/// The replacement prefix, text and picker are usable only while "replace" is ticked.
		/// </summary>
		private void chb_SupReplace_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			cob_SupReplace.Enabled = chb_SupReplace.Checked;
			tx_SupReplace.Enabled = chb_SupReplace.Checked;
			btn_SupPickerReplace.Enabled = chb_SupReplace.Checked;
		}
		//---------------- configurable ------------------

		private void mConfigurableCheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			mConfigurableComboBox.Enabled = mConfigurableCheckBox.Checked;
			mConfigurableTextBox.Enabled = mConfigurableCheckBox.Checked;
			mConfigurableButton.Enabled = mConfigurableCheckBox.Checked;
		}
		/// <summary>
		/// Fill Combobox with librairie element from fabricator data permanents tabs
		/// </summary>
		private void FillComboboxLibrairie()
		{
			HN_SelectItemList pPermanentDataList = new HN_SelectItemList();

			Module1.PopulateWithFabricatorPrefixForPermanentData(pPermanentDataList, false);
			Module1.PopulatePrefixForPermanentData(CCS_pt_type.pt_setup, pPermanentDataList, false);

			cob_SupChoose.Items.Clear();
			cob_SupReplace.Items.Clear();
			mConfigurableComboBox.Items.Clear();

			// Walks indices 0 through Count - 1. When Count is 0 the loop body never runs.
			int i;
			for (i = 0; i <= pPermanentDataList.Count - 1; i++)
			{
				cob_SupChoose.Items.Add(pPermanentDataList.TextByIndex(i));
				cob_SupReplace.Items.Add(pPermanentDataList.TextByIndex(i));
				mConfigurableComboBox.Items.Add(pPermanentDataList.TextByIndex(i));
			}

			// Setting SelectedIndex to 0 throws ArgumentOutOfRangeException when the list is
			// empty, so at least one prefix must be produced.
			cob_SupChoose.SelectedIndex = 0;
			cob_SupReplace.SelectedIndex = 0;
			mConfigurableComboBox.SelectedIndex = 0;
			if (! (pPermanentDataList == null))
			{
				((IDisposable) pPermanentDataList).Dispose();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Builds the controls, wires their handlers and lays them out inside panelGeneral, which
		/// fills the form. panel1 is docked at the bottom and holds the progress bar and buttons.
		/// Initial Checked values are assigned before each CheckedChanged handler is attached, so
		/// no handler runs here and every input starts enabled. Every Off radio starts checked and
		/// most check boxes start ticked. btnClose is the AcceptButton and returns DialogResult.OK.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			btnClose = new System.Windows.Forms.Button();
			btnSave = new System.Windows.Forms.Button();
			btnPrint = new System.Windows.Forms.Button();
			dataGridViewResult = new System.Windows.Forms.DataGridView();
			ArtAbbrev = new System.Windows.Forms.DataGridViewTextBoxColumn();
			articleId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			pd = new System.Windows.Forms.DataGridViewTextBoxColumn();
			pdId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			error = new System.Windows.Forms.DataGridViewTextBoxColumn();
			pArticle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			progressBarProcess = new System.Windows.Forms.ProgressBar();
			btnStart = new System.Windows.Forms.Button();
			cbSFDefined = new System.Windows.Forms.CheckBox();
			cbSFInDB = new System.Windows.Forms.CheckBox();
			cbSFInPalettes = new System.Windows.Forms.CheckBox();
			cbPaletteInDB = new System.Windows.Forms.CheckBox();
			cbPaletteDefined = new System.Windows.Forms.CheckBox();
			panelGeneral = new System.Windows.Forms.Panel();
			panel1 = new System.Windows.Forms.Panel();
			GBX_ZonesShells = new System.Windows.Forms.GroupBox();
			LBL_ZoneShellLengthArticlePart = new System.Windows.Forms.Label();
			LBL_ZoneShellLengthArticle = new System.Windows.Forms.Label();
			rbCheckZoneShellsOff = new System.Windows.Forms.RadioButton();
			CHB_ZoneShellLengthArticlePartZoneEmpty = new System.Windows.Forms.CheckBox();
			CHB_ZoneShellLengthArticleZoneShell = new System.Windows.Forms.CheckBox();
			rbZoneShellsOn = new System.Windows.Forms.RadioButton();
			CHB_ZoneShellLengthArticleZoneEmpty = new System.Windows.Forms.CheckBox();
			boxSup = new System.Windows.Forms.GroupBox();
			btn_SupPickerReplace = new System.Windows.Forms.Button();
			tx_SupReplace = new System.Windows.Forms.TextBox();
			cob_SupReplace = new System.Windows.Forms.ComboBox();
			btn_SupPicker = new System.Windows.Forms.Button();
			pan_SupArticle = new System.Windows.Forms.Panel();
			lb_SupSelect = new System.Windows.Forms.Label();
			rb_SupPiece = new System.Windows.Forms.RadioButton();
			rb_SupSurface = new System.Windows.Forms.RadioButton();
			rb_SupLength = new System.Windows.Forms.RadioButton();
			chb_SupIfEmpty = new System.Windows.Forms.CheckBox();
			chb_SupReplace = new System.Windows.Forms.CheckBox();
			chb_SupIfDifferentThan = new System.Windows.Forms.CheckBox();
			lb_SupReplace = new System.Windows.Forms.Label();
			tx_SupChoose = new System.Windows.Forms.TextBox();
			cob_SupChoose = new System.Windows.Forms.ComboBox();
			rb_SupOff = new System.Windows.Forms.RadioButton();
			rb_SupOn = new System.Windows.Forms.RadioButton();
			mSurfCtrlGrpBox = new System.Windows.Forms.GroupBox();
			cbSetupCosts = new System.Windows.Forms.CheckBox();
			mSurfFinCtrlErrTypLabel = new System.Windows.Forms.Label();
			mSurfCtrlRadioButton = new System.Windows.Forms.RadioButton();
			mSurfCtrlNotUniqueIdOfDualColCheckBox = new System.Windows.Forms.CheckBox();
			mSurfCtrlOffRadioButton = new System.Windows.Forms.RadioButton();
			mPalCtrlGrpBox = new System.Windows.Forms.GroupBox();
			mPalCtrlSurfFinRefIdNotDefinedCheckBox = new System.Windows.Forms.CheckBox();
			mPalCtrlSurfFinLabel = new System.Windows.Forms.Label();
			mPalettesCtrlRadioButton = new System.Windows.Forms.RadioButton();
			mPalCtrlSurfFinRefNotDbCheckBox = new System.Windows.Forms.CheckBox();
			mPalettesCtrlOffRadioButton = new System.Windows.Forms.RadioButton();
			grpSelection = new System.Windows.Forms.GroupBox();
			cbOnStockColors = new System.Windows.Forms.CheckBox();
			mConfigurableButton = new System.Windows.Forms.Button();
			mConfigurableTextBox = new System.Windows.Forms.TextBox();
			mConfigurableComboBox = new System.Windows.Forms.ComboBox();
			mConfigurableCheckBox = new System.Windows.Forms.CheckBox();
			mArtDualColorNotUniqueCheckBox = new System.Windows.Forms.CheckBox();
			mArtPalIsDualColCheckBox = new System.Windows.Forms.CheckBox();
			mUniquenessColorInMonoPalCheckBox = new System.Windows.Forms.CheckBox();
			mErrTypPalLabel = new System.Windows.Forms.Label();
			mSFErrTypLabel = new System.Windows.Forms.Label();
			mMissingColorInMonoPalCheckBox = new System.Windows.Forms.CheckBox();
			mArtOffRadioButton = new System.Windows.Forms.RadioButton();
			rbPieceArt = new System.Windows.Forms.RadioButton();
			rbBoth = new System.Windows.Forms.RadioButton();
			rbLengthArt = new System.Windows.Forms.RadioButton();
			toolTip1 = new System.Windows.Forms.ToolTip(components);
			((System.ComponentModel.ISupportInitialize) dataGridViewResult).BeginInit();
			panelGeneral.SuspendLayout();
			panel1.SuspendLayout();
			GBX_ZonesShells.SuspendLayout();
			boxSup.SuspendLayout();
			pan_SupArticle.SuspendLayout();
			mSurfCtrlGrpBox.SuspendLayout();
			mPalCtrlGrpBox.SuspendLayout();
			grpSelection.SuspendLayout();
			SuspendLayout();
			//
			//btnClose
			//
			btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnClose.BackColor = System.Drawing.Color.Transparent;
			btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			btnClose.Location = new System.Drawing.Point(986, 6);
			btnClose.MinimumSize = new System.Drawing.Size(0, 20);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(75, 23);
			btnClose.TabIndex = 9;
			btnClose.Text = "__Close";
			btnClose.UseVisualStyleBackColor = false;
			//
			//btnSave
			//
			btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnSave.BackColor = System.Drawing.Color.Transparent;
			btnSave.Location = new System.Drawing.Point(879, 7);
			btnSave.MaximumSize = new System.Drawing.Size(20, 20);
			btnSave.MinimumSize = new System.Drawing.Size(20, 20);
			btnSave.Name = "btnSave";
			btnSave.Size = new System.Drawing.Size(20, 20);
			btnSave.TabIndex = 1;
			btnSave.Text = " ";
			toolTip1.SetToolTip(btnSave, "__Save");
			btnSave.UseVisualStyleBackColor = false;
			btnSave.Click += new System.EventHandler(btnSave_Click);
			//
			//btnPrint
			//
			btnPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnPrint.BackColor = System.Drawing.Color.Transparent;
			btnPrint.Location = new System.Drawing.Point(853, 7);
			btnPrint.MaximumSize = new System.Drawing.Size(20, 20);
			btnPrint.MinimumSize = new System.Drawing.Size(20, 20);
			btnPrint.Name = "btnPrint";
			btnPrint.Size = new System.Drawing.Size(20, 20);
			btnPrint.TabIndex = 2;
			btnPrint.Text = " ";
			toolTip1.SetToolTip(btnPrint, "__Print");
			btnPrint.UseVisualStyleBackColor = false;
			btnPrint.Click += new System.EventHandler(btnPrint_Click);
			//
			//dataGridViewResult
			//
			dataGridViewResult.AllowUserToAddRows = false;
			dataGridViewResult.AllowUserToDeleteRows = false;
			dataGridViewResult.AllowUserToResizeRows = false;
			dataGridViewResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			dataGridViewResult.BackgroundColor = System.Drawing.SystemColors.Window;
			dataGridViewResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewResult.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			dataGridViewResult.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			dataGridViewResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			dataGridViewResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {ArtAbbrev, articleId, pd, pdId, error});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			dataGridViewResult.DefaultCellStyle = dataGridViewCellStyle2;
			dataGridViewResult.GridColor = System.Drawing.SystemColors.WindowText;
			dataGridViewResult.Location = new System.Drawing.Point(7, 466);
			dataGridViewResult.MinimumSize = new System.Drawing.Size(50, 50);
			dataGridViewResult.MultiSelect = false;
			dataGridViewResult.Name = "dataGridViewResult";
			dataGridViewResult.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			dataGridViewResult.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			dataGridViewResult.RowHeadersVisible = false;
			dataGridViewResult.RowHeadersWidth = 20;
			dataGridViewResult.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			dataGridViewResult.Size = new System.Drawing.Size(1054, 111);
			dataGridViewResult.TabIndex = 10;
			//
			//ArtAbbrev
			//
			ArtAbbrev.HeaderText = "__ArtType";
			ArtAbbrev.MinimumWidth = 40;
			ArtAbbrev.Name = "ArtAbbrev";
			ArtAbbrev.ReadOnly = true;
			ArtAbbrev.Width = 40;
			//
			//articleId
			//
			articleId.HeaderText = "__Article ID";
			articleId.MinimumWidth = 100;
			articleId.Name = "articleId";
			articleId.ReadOnly = true;
			//
			//pd
			//
			pd.HeaderText = "__Permanent Data";
			pd.MinimumWidth = 120;
			pd.Name = "pd";
			pd.ReadOnly = true;
			pd.Width = 120;
			//
			//pdId
			//
			pdId.HeaderText = "__ID";
			pdId.MinimumWidth = 100;
			pdId.Name = "pdId";
			pdId.ReadOnly = true;
			//
			//error
			//
			error.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			error.HeaderText = "__Error";
			error.MinimumWidth = 200;
			error.Name = "error";
			error.ReadOnly = true;
			//
			//pArticle
			//
			pArticle.Name = "pArticle";
			//
			//progressBarProcess
			//
			progressBarProcess.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			progressBarProcess.Location = new System.Drawing.Point(9, 8);
			progressBarProcess.Name = "progressBarProcess";
			progressBarProcess.Size = new System.Drawing.Size(838, 16);
			progressBarProcess.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			progressBarProcess.TabIndex = 4;
			progressBarProcess.TabStop = false;
			//
			//btnStart
			//
			btnStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btnStart.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnStart.BackColor = System.Drawing.Color.Transparent;
			btnStart.Location = new System.Drawing.Point(905, 6);
			btnStart.MinimumSize = new System.Drawing.Size(0, 20);
			btnStart.Name = "btnStart";
			btnStart.Size = new System.Drawing.Size(75, 23);
			btnStart.TabIndex = 8;
			btnStart.Text = "__Execute";
			btnStart.UseVisualStyleBackColor = false;
			btnStart.Click += new System.EventHandler(btnStart_Click);
			//
			//cbSFDefined
			//
			cbSFDefined.AutoSize = true;
			cbSFDefined.BackColor = System.Drawing.Color.Transparent;
			cbSFDefined.Checked = true;
			cbSFDefined.CheckState = System.Windows.Forms.CheckState.Checked;
			cbSFDefined.ForeColor = System.Drawing.SystemColors.WindowText;
			cbSFDefined.Location = new System.Drawing.Point(201, 30);
			cbSFDefined.MaximumSize = new System.Drawing.Size(170, 15);
			cbSFDefined.MinimumSize = new System.Drawing.Size(170, 15);
			cbSFDefined.Name = "cbSFDefined";
			cbSFDefined.Size = new System.Drawing.Size(170, 15);
			cbSFDefined.TabIndex = 3;
			cbSFDefined.Text = "__Is defined";
			cbSFDefined.UseVisualStyleBackColor = false;
			//
			//cbSFInDB
			//
			cbSFInDB.AutoSize = true;
			cbSFInDB.BackColor = System.Drawing.Color.Transparent;
			cbSFInDB.Checked = true;
			cbSFInDB.CheckState = System.Windows.Forms.CheckState.Checked;
			cbSFInDB.ForeColor = System.Drawing.SystemColors.WindowText;
			cbSFInDB.Location = new System.Drawing.Point(201, 51);
			cbSFInDB.MaximumSize = new System.Drawing.Size(170, 15);
			cbSFInDB.MinimumSize = new System.Drawing.Size(170, 15);
			cbSFInDB.Name = "cbSFInDB";
			cbSFInDB.Size = new System.Drawing.Size(170, 15);
			cbSFInDB.TabIndex = 4;
			cbSFInDB.Text = "__Is in Database";
			cbSFInDB.UseVisualStyleBackColor = false;
			//
			//cbSFInPalettes
			//
			cbSFInPalettes.AutoSize = true;
			cbSFInPalettes.BackColor = System.Drawing.Color.Transparent;
			cbSFInPalettes.Checked = true;
			cbSFInPalettes.CheckState = System.Windows.Forms.CheckState.Checked;
			cbSFInPalettes.ForeColor = System.Drawing.SystemColors.WindowText;
			cbSFInPalettes.Location = new System.Drawing.Point(201, 72);
			cbSFInPalettes.MaximumSize = new System.Drawing.Size(170, 15);
			cbSFInPalettes.MinimumSize = new System.Drawing.Size(170, 15);
			cbSFInPalettes.Name = "cbSFInPalettes";
			cbSFInPalettes.Size = new System.Drawing.Size(170, 15);
			cbSFInPalettes.TabIndex = 5;
			cbSFInPalettes.Text = "__Is in Article's Palettes";
			cbSFInPalettes.UseVisualStyleBackColor = false;
			//
			//cbPaletteInDB
			//
			cbPaletteInDB.AutoSize = true;
			cbPaletteInDB.BackColor = System.Drawing.Color.Transparent;
			cbPaletteInDB.Checked = true;
			cbPaletteInDB.CheckState = System.Windows.Forms.CheckState.Checked;
			cbPaletteInDB.ForeColor = System.Drawing.SystemColors.WindowText;
			cbPaletteInDB.Location = new System.Drawing.Point(370, 51);
			cbPaletteInDB.MaximumSize = new System.Drawing.Size(230, 15);
			cbPaletteInDB.MinimumSize = new System.Drawing.Size(230, 15);
			cbPaletteInDB.Name = "cbPaletteInDB";
			cbPaletteInDB.Size = new System.Drawing.Size(230, 15);
			cbPaletteInDB.TabIndex = 7;
			cbPaletteInDB.Text = "__Is in Database";
			cbPaletteInDB.UseVisualStyleBackColor = false;
			//
			//cbPaletteDefined
			//
			cbPaletteDefined.AutoSize = true;
			cbPaletteDefined.BackColor = System.Drawing.Color.Transparent;
			cbPaletteDefined.Checked = true;
			cbPaletteDefined.CheckState = System.Windows.Forms.CheckState.Checked;
			cbPaletteDefined.ForeColor = System.Drawing.SystemColors.WindowText;
			cbPaletteDefined.Location = new System.Drawing.Point(370, 30);
			cbPaletteDefined.MaximumSize = new System.Drawing.Size(230, 15);
			cbPaletteDefined.MinimumSize = new System.Drawing.Size(230, 15);
			cbPaletteDefined.Name = "cbPaletteDefined";
			cbPaletteDefined.Size = new System.Drawing.Size(230, 15);
			cbPaletteDefined.TabIndex = 6;
			cbPaletteDefined.Text = "__Is defined";
			cbPaletteDefined.UseVisualStyleBackColor = false;
			//
			//panelGeneral
			//
			panelGeneral.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			panelGeneral.BackColor = System.Drawing.SystemColors.Window;
			panelGeneral.Controls.Add(panel1);
			panelGeneral.Controls.Add(GBX_ZonesShells);
			panelGeneral.Controls.Add(boxSup);
			panelGeneral.Controls.Add(mSurfCtrlGrpBox);
			panelGeneral.Controls.Add(dataGridViewResult);
			panelGeneral.Controls.Add(mPalCtrlGrpBox);
			panelGeneral.Controls.Add(grpSelection);
			panelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			panelGeneral.Location = new System.Drawing.Point(0, 0);
			panelGeneral.Margin = new System.Windows.Forms.Padding(0);
			panelGeneral.Name = "panelGeneral";
			panelGeneral.Size = new System.Drawing.Size(1067, 612);
			panelGeneral.TabIndex = 13;
			panelGeneral.Text = " ";
			//
			//panel1
			//
			panel1.BackColor = System.Drawing.SystemColors.Control;
			panel1.Controls.Add(progressBarProcess);
			panel1.Controls.Add(btnClose);
			panel1.Controls.Add(btnSave);
			panel1.Controls.Add(btnStart);
			panel1.Controls.Add(btnPrint);
			panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			panel1.Location = new System.Drawing.Point(0, 577);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(1067, 35);
			panel1.TabIndex = 24;
			//
			//GBX_ZonesShells
			//
			GBX_ZonesShells.AccessibleDescription = "5";
			GBX_ZonesShells.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			GBX_ZonesShells.Controls.Add(LBL_ZoneShellLengthArticlePart);
			GBX_ZonesShells.Controls.Add(LBL_ZoneShellLengthArticle);
			GBX_ZonesShells.Controls.Add(rbCheckZoneShellsOff);
			GBX_ZonesShells.Controls.Add(CHB_ZoneShellLengthArticlePartZoneEmpty);
			GBX_ZonesShells.Controls.Add(CHB_ZoneShellLengthArticleZoneShell);
			GBX_ZonesShells.Controls.Add(rbZoneShellsOn);
			GBX_ZonesShells.Controls.Add(CHB_ZoneShellLengthArticleZoneEmpty);
			GBX_ZonesShells.ForeColor = System.Drawing.SystemColors.WindowText;
			GBX_ZonesShells.Location = new System.Drawing.Point(7, 369);
			GBX_ZonesShells.Name = "GBX_ZonesShells";
			GBX_ZonesShells.Size = new System.Drawing.Size(1054, 91);
			GBX_ZonesShells.TabIndex = 23;
			GBX_ZonesShells.TabStop = false;
			GBX_ZonesShells.Text = "__Zones and shells";
			//
			//LBL_ZoneShellLengthArticlePart
			//
			LBL_ZoneShellLengthArticlePart.BackColor = System.Drawing.Color.Transparent;
			LBL_ZoneShellLengthArticlePart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			LBL_ZoneShellLengthArticlePart.ForeColor = System.Drawing.SystemColors.WindowText;
			LBL_ZoneShellLengthArticlePart.Location = new System.Drawing.Point(464, 15);
			LBL_ZoneShellLengthArticlePart.MinimumSize = new System.Drawing.Size(0, 15);
			LBL_ZoneShellLengthArticlePart.Name = "LBL_ZoneShellLengthArticlePart";
			LBL_ZoneShellLengthArticlePart.Size = new System.Drawing.Size(214, 23);
			LBL_ZoneShellLengthArticlePart.TabIndex = 18;
			LBL_ZoneShellLengthArticlePart.Text = "__Length article part";
			//
			//LBL_ZoneShellLengthArticle
			//
			LBL_ZoneShellLengthArticle.AutoSize = true;
			LBL_ZoneShellLengthArticle.BackColor = System.Drawing.Color.Transparent;
			LBL_ZoneShellLengthArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
			LBL_ZoneShellLengthArticle.ForeColor = System.Drawing.SystemColors.WindowText;
			LBL_ZoneShellLengthArticle.Location = new System.Drawing.Point(282, 15);
			LBL_ZoneShellLengthArticle.MinimumSize = new System.Drawing.Size(0, 15);
			LBL_ZoneShellLengthArticle.Name = "LBL_ZoneShellLengthArticle";
			LBL_ZoneShellLengthArticle.Size = new System.Drawing.Size(99, 15);
			LBL_ZoneShellLengthArticle.TabIndex = 19;
			LBL_ZoneShellLengthArticle.Text = "__Length article";
			//
			//rbCheckZoneShellsOff
			//
			rbCheckZoneShellsOff.AccessibleDescription = "9";
			rbCheckZoneShellsOff.AutoSize = true;
			rbCheckZoneShellsOff.BackColor = System.Drawing.Color.Transparent;
			rbCheckZoneShellsOff.Checked = true;
			rbCheckZoneShellsOff.ForeColor = System.Drawing.SystemColors.WindowText;
			rbCheckZoneShellsOff.Location = new System.Drawing.Point(9, 48);
			rbCheckZoneShellsOff.MaximumSize = new System.Drawing.Size(180, 20);
			rbCheckZoneShellsOff.MinimumSize = new System.Drawing.Size(180, 20);
			rbCheckZoneShellsOff.Name = "rbCheckZoneShellsOff";
			rbCheckZoneShellsOff.Size = new System.Drawing.Size(180, 20);
			rbCheckZoneShellsOff.TabIndex = 14;
			rbCheckZoneShellsOff.TabStop = true;
			rbCheckZoneShellsOff.Text = "__Off";
			rbCheckZoneShellsOff.UseVisualStyleBackColor = false;
			rbCheckZoneShellsOff.CheckedChanged += new System.EventHandler(rbZoneShellsOn_CheckedChanged);
			//
			//CHB_ZoneShellLengthArticlePartZoneEmpty
			//
			CHB_ZoneShellLengthArticlePartZoneEmpty.AutoSize = true;
			CHB_ZoneShellLengthArticlePartZoneEmpty.BackColor = System.Drawing.Color.Transparent;
			CHB_ZoneShellLengthArticlePartZoneEmpty.Checked = true;
			CHB_ZoneShellLengthArticlePartZoneEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
			CHB_ZoneShellLengthArticlePartZoneEmpty.ForeColor = System.Drawing.SystemColors.WindowText;
			CHB_ZoneShellLengthArticlePartZoneEmpty.Location = new System.Drawing.Point(467, 40);
			CHB_ZoneShellLengthArticlePartZoneEmpty.MaximumSize = new System.Drawing.Size(170, 15);
			CHB_ZoneShellLengthArticlePartZoneEmpty.MinimumSize = new System.Drawing.Size(170, 15);
			CHB_ZoneShellLengthArticlePartZoneEmpty.Name = "CHB_ZoneShellLengthArticlePartZoneEmpty";
			CHB_ZoneShellLengthArticlePartZoneEmpty.Size = new System.Drawing.Size(170, 15);
			CHB_ZoneShellLengthArticlePartZoneEmpty.TabIndex = 5;
			CHB_ZoneShellLengthArticlePartZoneEmpty.Text = "__Drawing and zone";
			CHB_ZoneShellLengthArticlePartZoneEmpty.UseVisualStyleBackColor = false;
			//
			//CHB_ZoneShellLengthArticleZoneShell
			//
			CHB_ZoneShellLengthArticleZoneShell.AutoSize = true;
			CHB_ZoneShellLengthArticleZoneShell.BackColor = System.Drawing.Color.Transparent;
			CHB_ZoneShellLengthArticleZoneShell.Checked = true;
			CHB_ZoneShellLengthArticleZoneShell.CheckState = System.Windows.Forms.CheckState.Checked;
			CHB_ZoneShellLengthArticleZoneShell.ForeColor = System.Drawing.SystemColors.WindowText;
			CHB_ZoneShellLengthArticleZoneShell.Location = new System.Drawing.Point(285, 61);
			CHB_ZoneShellLengthArticleZoneShell.MaximumSize = new System.Drawing.Size(170, 15);
			CHB_ZoneShellLengthArticleZoneShell.MinimumSize = new System.Drawing.Size(170, 15);
			CHB_ZoneShellLengthArticleZoneShell.Name = "CHB_ZoneShellLengthArticleZoneShell";
			CHB_ZoneShellLengthArticleZoneShell.Size = new System.Drawing.Size(170, 15);
			CHB_ZoneShellLengthArticleZoneShell.TabIndex = 4;
			CHB_ZoneShellLengthArticleZoneShell.Text = "__Zones and shells matching";
			CHB_ZoneShellLengthArticleZoneShell.UseVisualStyleBackColor = false;
			//
			//rbZoneShellsOn
			//
			rbZoneShellsOn.AccessibleDescription = "8";
			rbZoneShellsOn.AutoSize = true;
			rbZoneShellsOn.BackColor = System.Drawing.Color.Transparent;
			rbZoneShellsOn.ForeColor = System.Drawing.SystemColors.WindowText;
			rbZoneShellsOn.Location = new System.Drawing.Point(9, 25);
			rbZoneShellsOn.Name = "rbZoneShellsOn";
			rbZoneShellsOn.Size = new System.Drawing.Size(149, 17);
			rbZoneShellsOn.TabIndex = 11;
			rbZoneShellsOn.Text = "__Check zones and shells";
			rbZoneShellsOn.UseVisualStyleBackColor = false;
			rbZoneShellsOn.CheckedChanged += new System.EventHandler(rbZoneShellsOn_CheckedChanged);
			//
			//CHB_ZoneShellLengthArticleZoneEmpty
			//
			CHB_ZoneShellLengthArticleZoneEmpty.AutoSize = true;
			CHB_ZoneShellLengthArticleZoneEmpty.BackColor = System.Drawing.Color.Transparent;
			CHB_ZoneShellLengthArticleZoneEmpty.Checked = true;
			CHB_ZoneShellLengthArticleZoneEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
			CHB_ZoneShellLengthArticleZoneEmpty.ForeColor = System.Drawing.SystemColors.WindowText;
			CHB_ZoneShellLengthArticleZoneEmpty.Location = new System.Drawing.Point(285, 40);
			CHB_ZoneShellLengthArticleZoneEmpty.MaximumSize = new System.Drawing.Size(170, 15);
			CHB_ZoneShellLengthArticleZoneEmpty.MinimumSize = new System.Drawing.Size(170, 15);
			CHB_ZoneShellLengthArticleZoneEmpty.Name = "CHB_ZoneShellLengthArticleZoneEmpty";
			CHB_ZoneShellLengthArticleZoneEmpty.Size = new System.Drawing.Size(170, 15);
			CHB_ZoneShellLengthArticleZoneEmpty.TabIndex = 3;
			CHB_ZoneShellLengthArticleZoneEmpty.Text = "__Drawing and zone";
			CHB_ZoneShellLengthArticleZoneEmpty.UseVisualStyleBackColor = false;
			//
			//boxSup
			//
			boxSup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			boxSup.Controls.Add(btn_SupPickerReplace);
			boxSup.Controls.Add(tx_SupReplace);
			boxSup.Controls.Add(cob_SupReplace);
			boxSup.Controls.Add(btn_SupPicker);
			boxSup.Controls.Add(pan_SupArticle);
			boxSup.Controls.Add(chb_SupIfEmpty);
			boxSup.Controls.Add(chb_SupReplace);
			boxSup.Controls.Add(chb_SupIfDifferentThan);
			boxSup.Controls.Add(lb_SupReplace);
			boxSup.Controls.Add(tx_SupChoose);
			boxSup.Controls.Add(cob_SupChoose);
			boxSup.Controls.Add(rb_SupOff);
			boxSup.Controls.Add(rb_SupOn);
			boxSup.ForeColor = System.Drawing.SystemColors.WindowText;
			boxSup.Location = new System.Drawing.Point(7, 235);
			boxSup.Name = "boxSup";
			boxSup.Size = new System.Drawing.Size(1054, 128);
			boxSup.TabIndex = 22;
			boxSup.TabStop = false;
			boxSup.Text = "__Selection supplier empty/replace";
			//
			//btn_SupPickerReplace
			//
			btn_SupPickerReplace.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btn_SupPickerReplace.BackColor = System.Drawing.Color.Transparent;
			btn_SupPickerReplace.Location = new System.Drawing.Point(1024, 92);
			btn_SupPickerReplace.Name = "btn_SupPickerReplace";
			btn_SupPickerReplace.Size = new System.Drawing.Size(20, 20);
			btn_SupPickerReplace.TabIndex = 21;
			btn_SupPickerReplace.TabStop = false;
			btn_SupPickerReplace.UseVisualStyleBackColor = false;
			btn_SupPickerReplace.Click += new System.EventHandler(btn_SupPickerReplace_Click);
			//
			//tx_SupReplace
			//
			tx_SupReplace.BackColor = System.Drawing.SystemColors.Window;
			tx_SupReplace.ForeColor = System.Drawing.SystemColors.WindowText;
			tx_SupReplace.Location = new System.Drawing.Point(798, 91);
			tx_SupReplace.MaxLength = 50;
			tx_SupReplace.MinimumSize = new System.Drawing.Size(4, 20);
			tx_SupReplace.Name = "tx_SupReplace";
			tx_SupReplace.Size = new System.Drawing.Size(220, 20);
			tx_SupReplace.TabIndex = 20;
			tx_SupReplace.WordWrap = false;
			//
			//cob_SupReplace
			//
			cob_SupReplace.DisplayMember = "Text";
			cob_SupReplace.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cob_SupReplace.DropDownHeight = 200;
			cob_SupReplace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cob_SupReplace.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			cob_SupReplace.ForeColor = System.Drawing.Color.Black;
			cob_SupReplace.FormattingEnabled = true;
			cob_SupReplace.IntegralHeight = false;
			cob_SupReplace.ItemHeight = 15;
			cob_SupReplace.Location = new System.Drawing.Point(730, 91);
			cob_SupReplace.MaxDropDownItems = 60;
			cob_SupReplace.Name = "cob_SupReplace";
			cob_SupReplace.Size = new System.Drawing.Size(62, 21);
			cob_SupReplace.TabIndex = 19;
			//
			//btn_SupPicker
			//
			btn_SupPicker.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			btn_SupPicker.BackColor = System.Drawing.Color.Transparent;
			btn_SupPicker.Location = new System.Drawing.Point(969, 66);
			btn_SupPicker.Name = "btn_SupPicker";
			btn_SupPicker.Size = new System.Drawing.Size(20, 20);
			btn_SupPicker.TabIndex = 18;
			btn_SupPicker.TabStop = false;
			btn_SupPicker.UseVisualStyleBackColor = false;
			btn_SupPicker.Click += new System.EventHandler(btn_SupPicker_Click);
			//
			//pan_SupArticle
			//
			pan_SupArticle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			pan_SupArticle.Controls.Add(lb_SupSelect);
			pan_SupArticle.Controls.Add(rb_SupPiece);
			pan_SupArticle.Controls.Add(rb_SupSurface);
			pan_SupArticle.Controls.Add(rb_SupLength);
			pan_SupArticle.ForeColor = System.Drawing.SystemColors.WindowText;
			pan_SupArticle.Location = new System.Drawing.Point(220, 10);
			pan_SupArticle.Name = "pan_SupArticle";
			pan_SupArticle.Size = new System.Drawing.Size(151, 113);
			pan_SupArticle.TabIndex = 17;
			//
			//lb_SupSelect
			//
			lb_SupSelect.AutoSize = true;
			lb_SupSelect.BackColor = System.Drawing.Color.Transparent;
			lb_SupSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
			lb_SupSelect.ForeColor = System.Drawing.SystemColors.WindowText;
			lb_SupSelect.Location = new System.Drawing.Point(3, 6);
			lb_SupSelect.MinimumSize = new System.Drawing.Size(0, 15);
			lb_SupSelect.Name = "lb_SupSelect";
			lb_SupSelect.Size = new System.Drawing.Size(127, 15);
			lb_SupSelect.TabIndex = 17;
			lb_SupSelect.Text = "__Scan articles type:";
			//
			//rb_SupPiece
			//
			rb_SupPiece.AutoSize = true;
			rb_SupPiece.BackColor = System.Drawing.Color.Transparent;
			rb_SupPiece.Location = new System.Drawing.Point(17, 55);
			rb_SupPiece.MaximumSize = new System.Drawing.Size(0, 20);
			rb_SupPiece.MinimumSize = new System.Drawing.Size(0, 20);
			rb_SupPiece.Name = "rb_SupPiece";
			rb_SupPiece.Size = new System.Drawing.Size(95, 20);
			rb_SupPiece.TabIndex = 9;
			rb_SupPiece.Text = "__Piece article";
			rb_SupPiece.UseVisualStyleBackColor = false;
			//
			//rb_SupSurface
			//
			rb_SupSurface.AutoSize = true;
			rb_SupSurface.BackColor = System.Drawing.Color.Transparent;
			rb_SupSurface.Location = new System.Drawing.Point(17, 81);
			rb_SupSurface.MaximumSize = new System.Drawing.Size(0, 20);
			rb_SupSurface.MinimumSize = new System.Drawing.Size(0, 20);
			rb_SupSurface.Name = "rb_SupSurface";
			rb_SupSurface.Size = new System.Drawing.Size(101, 20);
			rb_SupSurface.TabIndex = 10;
			rb_SupSurface.Text = "__Surface finish";
			rb_SupSurface.UseVisualStyleBackColor = false;
			//
			//rb_SupLength
			//
			rb_SupLength.AutoSize = true;
			rb_SupLength.BackColor = System.Drawing.Color.Transparent;
			rb_SupLength.Checked = true;
			rb_SupLength.Location = new System.Drawing.Point(17, 29);
			rb_SupLength.MaximumSize = new System.Drawing.Size(0, 20);
			rb_SupLength.MinimumSize = new System.Drawing.Size(0, 20);
			rb_SupLength.Name = "rb_SupLength";
			rb_SupLength.Size = new System.Drawing.Size(101, 20);
			rb_SupLength.TabIndex = 8;
			rb_SupLength.TabStop = true;
			rb_SupLength.Text = "__Length article";
			rb_SupLength.UseVisualStyleBackColor = false;
			//
			//chb_SupIfEmpty
			//
			chb_SupIfEmpty.AutoSize = true;
			chb_SupIfEmpty.BackColor = System.Drawing.Color.Transparent;
			chb_SupIfEmpty.ForeColor = System.Drawing.SystemColors.WindowText;
			chb_SupIfEmpty.Location = new System.Drawing.Point(454, 41);
			chb_SupIfEmpty.MaximumSize = new System.Drawing.Size(0, 20);
			chb_SupIfEmpty.MinimumSize = new System.Drawing.Size(0, 20);
			chb_SupIfEmpty.Name = "chb_SupIfEmpty";
			chb_SupIfEmpty.Size = new System.Drawing.Size(75, 20);
			chb_SupIfEmpty.TabIndex = 14;
			chb_SupIfEmpty.Text = "__If empty";
			chb_SupIfEmpty.UseVisualStyleBackColor = false;
			//
			//chb_SupReplace
			//
			chb_SupReplace.AutoSize = true;
			chb_SupReplace.BackColor = System.Drawing.Color.Transparent;
			chb_SupReplace.ForeColor = System.Drawing.SystemColors.WindowText;
			chb_SupReplace.Location = new System.Drawing.Point(477, 91);
			chb_SupReplace.MaximumSize = new System.Drawing.Size(0, 20);
			chb_SupReplace.MinimumSize = new System.Drawing.Size(0, 20);
			chb_SupReplace.Name = "chb_SupReplace";
			chb_SupReplace.Size = new System.Drawing.Size(141, 20);
			chb_SupReplace.TabIndex = 13;
			chb_SupReplace.Text = "__Replace by if different";
			chb_SupReplace.UseVisualStyleBackColor = false;
			chb_SupReplace.CheckedChanged += new System.EventHandler(chb_SupReplace_CheckedChanged);
			//
			//chb_SupIfDifferentThan
			//
			chb_SupIfDifferentThan.AutoSize = true;
			chb_SupIfDifferentThan.BackColor = System.Drawing.Color.Transparent;
			chb_SupIfDifferentThan.ForeColor = System.Drawing.SystemColors.WindowText;
			chb_SupIfDifferentThan.Location = new System.Drawing.Point(454, 65);
			chb_SupIfDifferentThan.MaximumSize = new System.Drawing.Size(0, 20);
			chb_SupIfDifferentThan.MinimumSize = new System.Drawing.Size(0, 20);
			chb_SupIfDifferentThan.Name = "chb_SupIfDifferentThan";
			chb_SupIfDifferentThan.Size = new System.Drawing.Size(109, 20);
			chb_SupIfDifferentThan.TabIndex = 12;
			chb_SupIfDifferentThan.Text = "__If different than";
			chb_SupIfDifferentThan.UseVisualStyleBackColor = false;
			chb_SupIfDifferentThan.CheckedChanged += new System.EventHandler(chb_SupIfDifferentThan_CheckedChanged);
			//
			//lb_SupReplace
			//
			lb_SupReplace.BackColor = System.Drawing.Color.Transparent;
			lb_SupReplace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			lb_SupReplace.ForeColor = System.Drawing.SystemColors.WindowText;
			lb_SupReplace.Location = new System.Drawing.Point(451, 16);
			lb_SupReplace.MinimumSize = new System.Drawing.Size(0, 15);
			lb_SupReplace.Name = "lb_SupReplace";
			lb_SupReplace.Size = new System.Drawing.Size(214, 23);
			lb_SupReplace.TabIndex = 6;
			lb_SupReplace.Text = "__Empty and/or replace supplier";
			//
			//tx_SupChoose
			//
			tx_SupChoose.BackColor = System.Drawing.SystemColors.Window;
			tx_SupChoose.ForeColor = System.Drawing.SystemColors.WindowText;
			tx_SupChoose.Location = new System.Drawing.Point(743, 65);
			tx_SupChoose.MaxLength = 50;
			tx_SupChoose.MinimumSize = new System.Drawing.Size(4, 20);
			tx_SupChoose.Name = "tx_SupChoose";
			tx_SupChoose.Size = new System.Drawing.Size(220, 20);
			tx_SupChoose.TabIndex = 4;
			tx_SupChoose.WordWrap = false;
			//
			//cob_SupChoose
			//
			cob_SupChoose.DisplayMember = "Text";
			cob_SupChoose.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			cob_SupChoose.DropDownHeight = 200;
			cob_SupChoose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cob_SupChoose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			cob_SupChoose.ForeColor = System.Drawing.Color.Black;
			cob_SupChoose.FormattingEnabled = true;
			cob_SupChoose.IntegralHeight = false;
			cob_SupChoose.ItemHeight = 15;
			cob_SupChoose.Location = new System.Drawing.Point(675, 65);
			cob_SupChoose.MaxDropDownItems = 60;
			cob_SupChoose.Name = "cob_SupChoose";
			cob_SupChoose.Size = new System.Drawing.Size(62, 21);
			cob_SupChoose.TabIndex = 3;
			//
			//rb_SupOff
			//
			rb_SupOff.AutoSize = true;
			rb_SupOff.BackColor = System.Drawing.Color.Transparent;
			rb_SupOff.Checked = true;
			rb_SupOff.ForeColor = System.Drawing.SystemColors.WindowText;
			rb_SupOff.Location = new System.Drawing.Point(9, 51);
			rb_SupOff.MinimumSize = new System.Drawing.Size(0, 20);
			rb_SupOff.Name = "rb_SupOff";
			rb_SupOff.Size = new System.Drawing.Size(51, 20);
			rb_SupOff.TabIndex = 1;
			rb_SupOff.TabStop = true;
			rb_SupOff.Text = "__Off";
			rb_SupOff.UseVisualStyleBackColor = false;
			rb_SupOff.CheckedChanged += new System.EventHandler(rb_SupOff_CheckedChanged);
			//
			//rb_SupOn
			//
			rb_SupOn.AutoSize = true;
			rb_SupOn.BackColor = System.Drawing.Color.Transparent;
			rb_SupOn.ForeColor = System.Drawing.SystemColors.WindowText;
			rb_SupOn.Location = new System.Drawing.Point(9, 25);
			rb_SupOn.MinimumSize = new System.Drawing.Size(0, 20);
			rb_SupOn.Name = "rb_SupOn";
			rb_SupOn.Size = new System.Drawing.Size(146, 20);
			rb_SupOn.TabIndex = 0;
			rb_SupOn.Text = "__Supplier empty/replace";
			rb_SupOn.UseVisualStyleBackColor = false;
			rb_SupOn.CheckedChanged += new System.EventHandler(rb_SupOn_CheckedChanged);
			//
			//mSurfCtrlGrpBox
			//
			mSurfCtrlGrpBox.AccessibleDescription = "5";
			mSurfCtrlGrpBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			mSurfCtrlGrpBox.Controls.Add(cbSetupCosts);
			mSurfCtrlGrpBox.Controls.Add(mSurfFinCtrlErrTypLabel);
			mSurfCtrlGrpBox.Controls.Add(mSurfCtrlRadioButton);
			mSurfCtrlGrpBox.Controls.Add(mSurfCtrlNotUniqueIdOfDualColCheckBox);
			mSurfCtrlGrpBox.Controls.Add(mSurfCtrlOffRadioButton);
			mSurfCtrlGrpBox.ForeColor = System.Drawing.SystemColors.WindowText;
			mSurfCtrlGrpBox.Location = new System.Drawing.Point(542, 144);
			mSurfCtrlGrpBox.Name = "mSurfCtrlGrpBox";
			mSurfCtrlGrpBox.Size = new System.Drawing.Size(519, 85);
			mSurfCtrlGrpBox.TabIndex = 21;
			mSurfCtrlGrpBox.TabStop = false;
			mSurfCtrlGrpBox.Text = "__Selection surface finish control";
			//
			//cbSetupCosts
			//
			cbSetupCosts.AutoSize = true;
			cbSetupCosts.BackColor = System.Drawing.Color.Transparent;
			cbSetupCosts.Checked = true;
			cbSetupCosts.CheckState = System.Windows.Forms.CheckState.Checked;
			cbSetupCosts.ForeColor = System.Drawing.SystemColors.WindowText;
			cbSetupCosts.Location = new System.Drawing.Point(242, 56);
			cbSetupCosts.MaximumSize = new System.Drawing.Size(0, 20);
			cbSetupCosts.MinimumSize = new System.Drawing.Size(0, 20);
			cbSetupCosts.Name = "cbSetupCosts";
			cbSetupCosts.Size = new System.Drawing.Size(94, 20);
			cbSetupCosts.TabIndex = 16;
			cbSetupCosts.Text = "__Setup costs";
			cbSetupCosts.UseVisualStyleBackColor = false;
			//
			//mSurfFinCtrlErrTypLabel
			//
			mSurfFinCtrlErrTypLabel.AutoSize = true;
			mSurfFinCtrlErrTypLabel.BackColor = System.Drawing.Color.Transparent;
			mSurfFinCtrlErrTypLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
			mSurfFinCtrlErrTypLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			mSurfFinCtrlErrTypLabel.Location = new System.Drawing.Point(239, 11);
			mSurfFinCtrlErrTypLabel.MinimumSize = new System.Drawing.Size(0, 15);
			mSurfFinCtrlErrTypLabel.Name = "mSurfFinCtrlErrTypLabel";
			mSurfFinCtrlErrTypLabel.Size = new System.Drawing.Size(82, 15);
			mSurfFinCtrlErrTypLabel.TabIndex = 15;
			mSurfFinCtrlErrTypLabel.Text = "__Error types";
			//
			//mSurfCtrlRadioButton
			//
			mSurfCtrlRadioButton.AccessibleDescription = "8";
			mSurfCtrlRadioButton.AutoSize = true;
			mSurfCtrlRadioButton.BackColor = System.Drawing.Color.Transparent;
			mSurfCtrlRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
			mSurfCtrlRadioButton.Location = new System.Drawing.Point(14, 30);
			mSurfCtrlRadioButton.MinimumSize = new System.Drawing.Size(0, 20);
			mSurfCtrlRadioButton.Name = "mSurfCtrlRadioButton";
			mSurfCtrlRadioButton.Size = new System.Drawing.Size(140, 20);
			mSurfCtrlRadioButton.TabIndex = 11;
			mSurfCtrlRadioButton.Text = "__Control surfaces finish";
			mSurfCtrlRadioButton.UseVisualStyleBackColor = false;
			mSurfCtrlRadioButton.CheckedChanged += new System.EventHandler(OnSurfCtrlCheckedChanged);
			//
			//mSurfCtrlNotUniqueIdOfDualColCheckBox
			//
			mSurfCtrlNotUniqueIdOfDualColCheckBox.AutoSize = true;
			mSurfCtrlNotUniqueIdOfDualColCheckBox.BackColor = System.Drawing.Color.Transparent;
			mSurfCtrlNotUniqueIdOfDualColCheckBox.Checked = true;
			mSurfCtrlNotUniqueIdOfDualColCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			mSurfCtrlNotUniqueIdOfDualColCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			mSurfCtrlNotUniqueIdOfDualColCheckBox.Location = new System.Drawing.Point(242, 30);
			mSurfCtrlNotUniqueIdOfDualColCheckBox.MaximumSize = new System.Drawing.Size(0, 20);
			mSurfCtrlNotUniqueIdOfDualColCheckBox.MinimumSize = new System.Drawing.Size(0, 20);
			mSurfCtrlNotUniqueIdOfDualColCheckBox.Name = "mSurfCtrlNotUniqueIdOfDualColCheckBox";
			mSurfCtrlNotUniqueIdOfDualColCheckBox.Size = new System.Drawing.Size(173, 20);
			mSurfCtrlNotUniqueIdOfDualColCheckBox.TabIndex = 3;
			mSurfCtrlNotUniqueIdOfDualColCheckBox.Text = "__Unique numeric ID from SAP";
			mSurfCtrlNotUniqueIdOfDualColCheckBox.UseVisualStyleBackColor = false;
			//
			//mSurfCtrlOffRadioButton
			//
			mSurfCtrlOffRadioButton.AccessibleDescription = "9";
			mSurfCtrlOffRadioButton.AutoSize = true;
			mSurfCtrlOffRadioButton.BackColor = System.Drawing.Color.Transparent;
			mSurfCtrlOffRadioButton.Checked = true;
			mSurfCtrlOffRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
			mSurfCtrlOffRadioButton.Location = new System.Drawing.Point(14, 51);
			mSurfCtrlOffRadioButton.MinimumSize = new System.Drawing.Size(0, 20);
			mSurfCtrlOffRadioButton.Name = "mSurfCtrlOffRadioButton";
			mSurfCtrlOffRadioButton.Size = new System.Drawing.Size(51, 20);
			mSurfCtrlOffRadioButton.TabIndex = 12;
			mSurfCtrlOffRadioButton.TabStop = true;
			mSurfCtrlOffRadioButton.Text = "__Off";
			mSurfCtrlOffRadioButton.UseVisualStyleBackColor = false;
			mSurfCtrlOffRadioButton.CheckedChanged += new System.EventHandler(OnSurfCtrlOffCheckedChanged);
			//
			//mPalCtrlGrpBox
			//
			mPalCtrlGrpBox.AccessibleDescription = "5";
			mPalCtrlGrpBox.Controls.Add(mPalCtrlSurfFinRefIdNotDefinedCheckBox);
			mPalCtrlGrpBox.Controls.Add(mPalCtrlSurfFinLabel);
			mPalCtrlGrpBox.Controls.Add(mPalettesCtrlRadioButton);
			mPalCtrlGrpBox.Controls.Add(mPalCtrlSurfFinRefNotDbCheckBox);
			mPalCtrlGrpBox.Controls.Add(mPalettesCtrlOffRadioButton);
			mPalCtrlGrpBox.ForeColor = System.Drawing.SystemColors.WindowText;
			mPalCtrlGrpBox.Location = new System.Drawing.Point(7, 144);
			mPalCtrlGrpBox.MaximumSize = new System.Drawing.Size(529, 0);
			mPalCtrlGrpBox.MinimumSize = new System.Drawing.Size(529, 85);
			mPalCtrlGrpBox.Name = "mPalCtrlGrpBox";
			mPalCtrlGrpBox.Size = new System.Drawing.Size(529, 85);
			mPalCtrlGrpBox.TabIndex = 20;
			mPalCtrlGrpBox.TabStop = false;
			mPalCtrlGrpBox.Text = "__Selection palette control";
			//
			//mPalCtrlSurfFinRefIdNotDefinedCheckBox
			//
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.AutoSize = true;
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.BackColor = System.Drawing.Color.Transparent;
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.Checked = true;
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.Location = new System.Drawing.Point(237, 51);
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.MaximumSize = new System.Drawing.Size(0, 20);
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.MinimumSize = new System.Drawing.Size(0, 20);
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.Name = "mPalCtrlSurfFinRefIdNotDefinedCheckBox";
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.Size = new System.Drawing.Size(218, 20);
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.TabIndex = 16;
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.Text = "__Surface finish reference Id not defined";
			mPalCtrlSurfFinRefIdNotDefinedCheckBox.UseVisualStyleBackColor = false;
			//
			//mPalCtrlSurfFinLabel
			//
			mPalCtrlSurfFinLabel.AutoSize = true;
			mPalCtrlSurfFinLabel.BackColor = System.Drawing.Color.Transparent;
			mPalCtrlSurfFinLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
			mPalCtrlSurfFinLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			mPalCtrlSurfFinLabel.Location = new System.Drawing.Point(234, 11);
			mPalCtrlSurfFinLabel.MinimumSize = new System.Drawing.Size(0, 15);
			mPalCtrlSurfFinLabel.Name = "mPalCtrlSurfFinLabel";
			mPalCtrlSurfFinLabel.Size = new System.Drawing.Size(170, 15);
			mPalCtrlSurfFinLabel.TabIndex = 15;
			mPalCtrlSurfFinLabel.Text = "__Error types - surface finish";
			//
			//mPalettesCtrlRadioButton
			//
			mPalettesCtrlRadioButton.AccessibleDescription = "8";
			mPalettesCtrlRadioButton.AutoSize = true;
			mPalettesCtrlRadioButton.BackColor = System.Drawing.Color.Transparent;
			mPalettesCtrlRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
			mPalettesCtrlRadioButton.Location = new System.Drawing.Point(9, 25);
			mPalettesCtrlRadioButton.MinimumSize = new System.Drawing.Size(0, 20);
			mPalettesCtrlRadioButton.Name = "mPalettesCtrlRadioButton";
			mPalettesCtrlRadioButton.Size = new System.Drawing.Size(162, 20);
			mPalettesCtrlRadioButton.TabIndex = 11;
			mPalettesCtrlRadioButton.Text = "__Control palettes Dual Color";
			mPalettesCtrlRadioButton.UseVisualStyleBackColor = false;
			mPalettesCtrlRadioButton.CheckedChanged += new System.EventHandler(OnPalCtrlCheckedChanged);
			//
			//mPalCtrlSurfFinRefNotDbCheckBox
			//
			mPalCtrlSurfFinRefNotDbCheckBox.AutoSize = true;
			mPalCtrlSurfFinRefNotDbCheckBox.BackColor = System.Drawing.Color.Transparent;
			mPalCtrlSurfFinRefNotDbCheckBox.Checked = true;
			mPalCtrlSurfFinRefNotDbCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			mPalCtrlSurfFinRefNotDbCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			mPalCtrlSurfFinRefNotDbCheckBox.Location = new System.Drawing.Point(237, 30);
			mPalCtrlSurfFinRefNotDbCheckBox.MaximumSize = new System.Drawing.Size(0, 20);
			mPalCtrlSurfFinRefNotDbCheckBox.MinimumSize = new System.Drawing.Size(0, 20);
			mPalCtrlSurfFinRefNotDbCheckBox.Name = "mPalCtrlSurfFinRefNotDbCheckBox";
			mPalCtrlSurfFinRefNotDbCheckBox.Size = new System.Drawing.Size(250, 20);
			mPalCtrlSurfFinRefNotDbCheckBox.TabIndex = 3;
			mPalCtrlSurfFinRefNotDbCheckBox.Text = "__Surface finish reference not exist in database";
			mPalCtrlSurfFinRefNotDbCheckBox.UseVisualStyleBackColor = false;
			//
			//mPalettesCtrlOffRadioButton
			//
			mPalettesCtrlOffRadioButton.AccessibleDescription = "9";
			mPalettesCtrlOffRadioButton.AutoSize = true;
			mPalettesCtrlOffRadioButton.BackColor = System.Drawing.Color.Transparent;
			mPalettesCtrlOffRadioButton.Checked = true;
			mPalettesCtrlOffRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
			mPalettesCtrlOffRadioButton.Location = new System.Drawing.Point(9, 51);
			mPalettesCtrlOffRadioButton.MinimumSize = new System.Drawing.Size(0, 20);
			mPalettesCtrlOffRadioButton.Name = "mPalettesCtrlOffRadioButton";
			mPalettesCtrlOffRadioButton.Size = new System.Drawing.Size(51, 20);
			mPalettesCtrlOffRadioButton.TabIndex = 12;
			mPalettesCtrlOffRadioButton.TabStop = true;
			mPalettesCtrlOffRadioButton.Text = "__Off";
			mPalettesCtrlOffRadioButton.UseVisualStyleBackColor = false;
			mPalettesCtrlOffRadioButton.CheckedChanged += new System.EventHandler(OnPalCtrlOffCheckedChanged);
			//
			//grpSelection
			//
			grpSelection.AccessibleDescription = "5";
			grpSelection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			grpSelection.Controls.Add(cbOnStockColors);
			grpSelection.Controls.Add(mConfigurableButton);
			grpSelection.Controls.Add(mConfigurableTextBox);
			grpSelection.Controls.Add(mConfigurableComboBox);
			grpSelection.Controls.Add(mConfigurableCheckBox);
			grpSelection.Controls.Add(mArtDualColorNotUniqueCheckBox);
			grpSelection.Controls.Add(mArtPalIsDualColCheckBox);
			grpSelection.Controls.Add(mUniquenessColorInMonoPalCheckBox);
			grpSelection.Controls.Add(mErrTypPalLabel);
			grpSelection.Controls.Add(mSFErrTypLabel);
			grpSelection.Controls.Add(mMissingColorInMonoPalCheckBox);
			grpSelection.Controls.Add(mArtOffRadioButton);
			grpSelection.Controls.Add(cbPaletteInDB);
			grpSelection.Controls.Add(cbSFInPalettes);
			grpSelection.Controls.Add(cbPaletteDefined);
			grpSelection.Controls.Add(rbPieceArt);
			grpSelection.Controls.Add(cbSFInDB);
			grpSelection.Controls.Add(rbBoth);
			grpSelection.Controls.Add(cbSFDefined);
			grpSelection.Controls.Add(rbLengthArt);
			grpSelection.ForeColor = System.Drawing.SystemColors.WindowText;
			grpSelection.Location = new System.Drawing.Point(7, 9);
			grpSelection.Name = "grpSelection";
			grpSelection.Size = new System.Drawing.Size(1054, 129);
			grpSelection.TabIndex = 19;
			grpSelection.TabStop = false;
			grpSelection.Text = "__Options";
			//
			//cbOnStockColors
			//
			cbOnStockColors.AutoSize = true;
			cbOnStockColors.BackColor = System.Drawing.Color.Transparent;
			cbOnStockColors.Checked = true;
			cbOnStockColors.CheckState = System.Windows.Forms.CheckState.Checked;
			cbOnStockColors.ForeColor = System.Drawing.SystemColors.WindowText;
			cbOnStockColors.Location = new System.Drawing.Point(622, 93);
			cbOnStockColors.MaximumSize = new System.Drawing.Size(280, 15);
			cbOnStockColors.MinimumSize = new System.Drawing.Size(280, 15);
			cbOnStockColors.Name = "cbOnStockColors";
			cbOnStockColors.Size = new System.Drawing.Size(280, 15);
			cbOnStockColors.TabIndex = 24;
			cbOnStockColors.Text = "__On stock colors";
			cbOnStockColors.UseVisualStyleBackColor = false;
			//
			//mConfigurableButton
			//
			mConfigurableButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			mConfigurableButton.BackColor = System.Drawing.Color.Transparent;
			mConfigurableButton.Location = new System.Drawing.Point(1024, 70);
			mConfigurableButton.Name = "mConfigurableButton";
			mConfigurableButton.Size = new System.Drawing.Size(20, 20);
			mConfigurableButton.TabIndex = 23;
			mConfigurableButton.TabStop = false;
			mConfigurableButton.UseVisualStyleBackColor = false;
			mConfigurableButton.Click += new System.EventHandler(mConfigurableButton_Click);
			//
			//mConfigurableTextBox
			//
			mConfigurableTextBox.BackColor = System.Drawing.SystemColors.Window;
			mConfigurableTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
			mConfigurableTextBox.Location = new System.Drawing.Point(827, 70);
			mConfigurableTextBox.MaxLength = 50;
			mConfigurableTextBox.MinimumSize = new System.Drawing.Size(4, 20);
			mConfigurableTextBox.Name = "mConfigurableTextBox";
			mConfigurableTextBox.Size = new System.Drawing.Size(191, 20);
			mConfigurableTextBox.TabIndex = 22;
			mConfigurableTextBox.WordWrap = false;
			//
			//mConfigurableComboBox
			//
			mConfigurableComboBox.DisplayMember = "Text";
			mConfigurableComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			mConfigurableComboBox.DropDownHeight = 200;
			mConfigurableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			mConfigurableComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			mConfigurableComboBox.ForeColor = System.Drawing.Color.Black;
			mConfigurableComboBox.FormattingEnabled = true;
			mConfigurableComboBox.IntegralHeight = false;
			mConfigurableComboBox.ItemHeight = 15;
			mConfigurableComboBox.Location = new System.Drawing.Point(758, 70);
			mConfigurableComboBox.MaxDropDownItems = 60;
			mConfigurableComboBox.Name = "mConfigurableComboBox";
			mConfigurableComboBox.Size = new System.Drawing.Size(62, 21);
			mConfigurableComboBox.TabIndex = 22;
			//
			//mConfigurableCheckBox
			//
			mConfigurableCheckBox.BackColor = System.Drawing.Color.Transparent;
			mConfigurableCheckBox.Checked = true;
			mConfigurableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			mConfigurableCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			mConfigurableCheckBox.Location = new System.Drawing.Point(622, 72);
			mConfigurableCheckBox.MaximumSize = new System.Drawing.Size(130, 15);
			mConfigurableCheckBox.MinimumSize = new System.Drawing.Size(130, 15);
			mConfigurableCheckBox.Name = "mConfigurableCheckBox";
			mConfigurableCheckBox.Size = new System.Drawing.Size(130, 15);
			mConfigurableCheckBox.TabIndex = 21;
			mConfigurableCheckBox.Text = "__Palette Configurable";
			mConfigurableCheckBox.UseVisualStyleBackColor = false;
			mConfigurableCheckBox.CheckedChanged += new System.EventHandler(mConfigurableCheckBox_CheckedChanged);
			//
			//mArtDualColorNotUniqueCheckBox
			//
			mArtDualColorNotUniqueCheckBox.AutoSize = true;
			mArtDualColorNotUniqueCheckBox.BackColor = System.Drawing.Color.Transparent;
			mArtDualColorNotUniqueCheckBox.Checked = true;
			mArtDualColorNotUniqueCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			mArtDualColorNotUniqueCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			mArtDualColorNotUniqueCheckBox.Location = new System.Drawing.Point(370, 93);
			mArtDualColorNotUniqueCheckBox.MaximumSize = new System.Drawing.Size(230, 15);
			mArtDualColorNotUniqueCheckBox.MinimumSize = new System.Drawing.Size(230, 15);
			mArtDualColorNotUniqueCheckBox.Name = "mArtDualColorNotUniqueCheckBox";
			mArtDualColorNotUniqueCheckBox.Size = new System.Drawing.Size(230, 15);
			mArtDualColorNotUniqueCheckBox.TabIndex = 18;
			mArtDualColorNotUniqueCheckBox.Text = "__Dual color is not unique (for length article)";
			mArtDualColorNotUniqueCheckBox.UseVisualStyleBackColor = false;
			//
			//mArtPalIsDualColCheckBox
			//
			mArtPalIsDualColCheckBox.AutoSize = true;
			mArtPalIsDualColCheckBox.BackColor = System.Drawing.Color.Transparent;
			mArtPalIsDualColCheckBox.Checked = true;
			mArtPalIsDualColCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			mArtPalIsDualColCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			mArtPalIsDualColCheckBox.Location = new System.Drawing.Point(370, 72);
			mArtPalIsDualColCheckBox.MaximumSize = new System.Drawing.Size(230, 15);
			mArtPalIsDualColCheckBox.MinimumSize = new System.Drawing.Size(230, 15);
			mArtPalIsDualColCheckBox.Name = "mArtPalIsDualColCheckBox";
			mArtPalIsDualColCheckBox.Size = new System.Drawing.Size(230, 15);
			mArtPalIsDualColCheckBox.TabIndex = 17;
			mArtPalIsDualColCheckBox.Text = "__Palette is dual color (for piece article)";
			mArtPalIsDualColCheckBox.UseVisualStyleBackColor = false;
			//
			//mUniquenessColorInMonoPalCheckBox
			//
			mUniquenessColorInMonoPalCheckBox.AutoSize = true;
			mUniquenessColorInMonoPalCheckBox.BackColor = System.Drawing.Color.Transparent;
			mUniquenessColorInMonoPalCheckBox.Checked = true;
			mUniquenessColorInMonoPalCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			mUniquenessColorInMonoPalCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			mUniquenessColorInMonoPalCheckBox.Location = new System.Drawing.Point(622, 51);
			mUniquenessColorInMonoPalCheckBox.MaximumSize = new System.Drawing.Size(280, 15);
			mUniquenessColorInMonoPalCheckBox.MinimumSize = new System.Drawing.Size(280, 15);
			mUniquenessColorInMonoPalCheckBox.Name = "mUniquenessColorInMonoPalCheckBox";
			mUniquenessColorInMonoPalCheckBox.Size = new System.Drawing.Size(280, 15);
			mUniquenessColorInMonoPalCheckBox.TabIndex = 20;
			mUniquenessColorInMonoPalCheckBox.Text = "__Color is not unique in mono palettes";
			mUniquenessColorInMonoPalCheckBox.UseVisualStyleBackColor = false;
			//
			//mErrTypPalLabel
			//
			mErrTypPalLabel.BackColor = System.Drawing.Color.Transparent;
			mErrTypPalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
			mErrTypPalLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			mErrTypPalLabel.Location = new System.Drawing.Point(367, 12);
			mErrTypPalLabel.Name = "mErrTypPalLabel";
			mErrTypPalLabel.Size = new System.Drawing.Size(241, 15);
			mErrTypPalLabel.TabIndex = 16;
			mErrTypPalLabel.Text = "__Palette";
			//
			//mSFErrTypLabel
			//
			mSFErrTypLabel.BackColor = System.Drawing.Color.Transparent;
			mSFErrTypLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
			mSFErrTypLabel.ForeColor = System.Drawing.SystemColors.WindowText;
			mSFErrTypLabel.Location = new System.Drawing.Point(198, 12);
			mSFErrTypLabel.Name = "mSFErrTypLabel";
			mSFErrTypLabel.Size = new System.Drawing.Size(159, 15);
			mSFErrTypLabel.TabIndex = 15;
			mSFErrTypLabel.Text = "__Default Surface Finish";
			//
			//mMissingColorInMonoPalCheckBox
			//
			mMissingColorInMonoPalCheckBox.AutoSize = true;
			mMissingColorInMonoPalCheckBox.BackColor = System.Drawing.Color.Transparent;
			mMissingColorInMonoPalCheckBox.Checked = true;
			mMissingColorInMonoPalCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			mMissingColorInMonoPalCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
			mMissingColorInMonoPalCheckBox.Location = new System.Drawing.Point(622, 30);
			mMissingColorInMonoPalCheckBox.MaximumSize = new System.Drawing.Size(280, 15);
			mMissingColorInMonoPalCheckBox.MinimumSize = new System.Drawing.Size(280, 15);
			mMissingColorInMonoPalCheckBox.Name = "mMissingColorInMonoPalCheckBox";
			mMissingColorInMonoPalCheckBox.Size = new System.Drawing.Size(280, 15);
			mMissingColorInMonoPalCheckBox.TabIndex = 19;
			mMissingColorInMonoPalCheckBox.Text = "__Missing color in mono palettes (for length article)";
			mMissingColorInMonoPalCheckBox.UseVisualStyleBackColor = false;
			//
			//mArtOffRadioButton
			//
			mArtOffRadioButton.AccessibleDescription = "9";
			mArtOffRadioButton.AutoSize = true;
			mArtOffRadioButton.BackColor = System.Drawing.Color.Transparent;
			mArtOffRadioButton.Checked = true;
			mArtOffRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
			mArtOffRadioButton.Location = new System.Drawing.Point(9, 103);
			mArtOffRadioButton.MaximumSize = new System.Drawing.Size(180, 20);
			mArtOffRadioButton.MinimumSize = new System.Drawing.Size(180, 20);
			mArtOffRadioButton.Name = "mArtOffRadioButton";
			mArtOffRadioButton.Size = new System.Drawing.Size(180, 20);
			mArtOffRadioButton.TabIndex = 14;
			mArtOffRadioButton.TabStop = true;
			mArtOffRadioButton.Text = "__Off";
			mArtOffRadioButton.UseVisualStyleBackColor = false;
			mArtOffRadioButton.CheckedChanged += new System.EventHandler(OnArtCtrlOffCheckedChanged);
			//
			//rbPieceArt
			//
			rbPieceArt.AccessibleDescription = "9";
			rbPieceArt.AutoSize = true;
			rbPieceArt.BackColor = System.Drawing.Color.Transparent;
			rbPieceArt.ForeColor = System.Drawing.SystemColors.WindowText;
			rbPieceArt.Location = new System.Drawing.Point(9, 77);
			rbPieceArt.MaximumSize = new System.Drawing.Size(180, 20);
			rbPieceArt.MinimumSize = new System.Drawing.Size(180, 20);
			rbPieceArt.Name = "rbPieceArt";
			rbPieceArt.Size = new System.Drawing.Size(180, 20);
			rbPieceArt.TabIndex = 13;
			rbPieceArt.Text = "__Only piece articles";
			rbPieceArt.UseVisualStyleBackColor = false;
			rbPieceArt.CheckedChanged += new System.EventHandler(OnPcArtCtrlCheckedChanged);
			//
			//rbBoth
			//
			rbBoth.AccessibleDescription = "8";
			rbBoth.AutoSize = true;
			rbBoth.BackColor = System.Drawing.Color.Transparent;
			rbBoth.ForeColor = System.Drawing.SystemColors.WindowText;
			rbBoth.Location = new System.Drawing.Point(9, 25);
			rbBoth.MaximumSize = new System.Drawing.Size(180, 20);
			rbBoth.MinimumSize = new System.Drawing.Size(180, 20);
			rbBoth.Name = "rbBoth";
			rbBoth.Size = new System.Drawing.Size(180, 20);
			rbBoth.TabIndex = 11;
			rbBoth.Text = "__Length and piece articles";
			rbBoth.UseVisualStyleBackColor = false;
			rbBoth.CheckedChanged += new System.EventHandler(OnBothArtCtrlCheckedChanged);
			//
			//rbLengthArt
			//
			rbLengthArt.AccessibleDescription = "9";
			rbLengthArt.AutoSize = true;
			rbLengthArt.BackColor = System.Drawing.Color.Transparent;
			rbLengthArt.ForeColor = System.Drawing.SystemColors.WindowText;
			rbLengthArt.Location = new System.Drawing.Point(9, 51);
			rbLengthArt.MaximumSize = new System.Drawing.Size(180, 20);
			rbLengthArt.MinimumSize = new System.Drawing.Size(180, 20);
			rbLengthArt.Name = "rbLengthArt";
			rbLengthArt.Size = new System.Drawing.Size(180, 20);
			rbLengthArt.TabIndex = 12;
			rbLengthArt.Text = "__Only length e articles";
			rbLengthArt.UseVisualStyleBackColor = false;
			rbLengthArt.CheckedChanged += new System.EventHandler(OnLenArtCtrlCheckedChanged);
			//
			//Dlg_WF_CheckArticleIntegrity
			//
			AcceptButton = btnClose;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Window;
			ClientSize = new System.Drawing.Size(1067, 612);
			Controls.Add(panelGeneral);
			ForeColor = System.Drawing.SystemColors.WindowText;
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(1020, 650);
			Name = "Dlg_WF_CheckArticleIntegrity";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "__Check Article Integrity";
			Load += new System.EventHandler(Dlg_WF_CheckArticleIntegrity_Load);
			Shown += new System.EventHandler(Dlg_WF_CheckArticleIntegrity_Shown);
			((System.ComponentModel.ISupportInitialize) dataGridViewResult).EndInit();
			panelGeneral.ResumeLayout(false);
			panel1.ResumeLayout(false);
			GBX_ZonesShells.ResumeLayout(false);
			GBX_ZonesShells.PerformLayout();
			boxSup.ResumeLayout(false);
			boxSup.PerformLayout();
			pan_SupArticle.ResumeLayout(false);
			pan_SupArticle.PerformLayout();
			mSurfCtrlGrpBox.ResumeLayout(false);
			mSurfCtrlGrpBox.PerformLayout();
			mPalCtrlGrpBox.ResumeLayout(false);
			mPalCtrlGrpBox.PerformLayout();
			grpSelection.ResumeLayout(false);
			grpSelection.PerformLayout();
			ResumeLayout(false);
		}
	}
}
