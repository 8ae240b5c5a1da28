/*
 * Dialog for editing one length-article line of an order. The constructor wraps the given article,
 * or creates a new one in the list, and keeps a native copy of the line as it was on entry. The
 * CheckIsModified methods compare against that copy to set the modified flags. On Load the form
 * translates its texts and fills the article and surface-finish prefix combos while integer flags
 * guard their change handlers, then adds the dual-colour control and refreshes every display.
 * Editing the quantity to order writes it into the article, updates the order price through the
 * list's current order and redraws the read-only figures; GetNewArticle returns the edited
 * article.
 */
using Presentation.StaticConstruction;
using Presentation.Model.Velranex.Ccs;
#region Using Directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using Module = global::Module1;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using MelneRen;

using Kernel.dotnet.Translation;

using Presentation.Winforms.Translation;
#endregion

namespace Ccs
{
	public unsafe partial class Dlg_WF_OrderLengthArticle : Form, IDlg_WF_OrderArticle
	{
		#region Private Properties

		/// <summary>
		/// Article being edited; every Module call in this class reaches its native line through
		/// the Item pointer.
		/// </summary>
		private HN_OrderLengthArticle m_pOrderArticle;
		/// <summary>
		/// May be null here; the quantity handler checks it and its CurrentOrder before
		/// recalculating the order price.
		/// </summary>
		private HN_OrderArticleList m_pOrderArticleList;
		
		private int m_bIsOrderAlreadyProcessed;
		/// <summary>
		/// Stored as 1 or 0; Load uses it to focus the article code box for a new article and the
		/// quantity box otherwise.
		/// </summary>
		private int m_bNewArticle;

		/// <summary>The order's length article (a new one when aNewArticle) in the order's article list.</summary>
		public Dlg_WF_OrderLengthArticle(HN_Manager aManager, HN_OrderLengthArticle aArticle, HN_OrderArticleList aArticleList, bool aNewArticle)
		{
			// With no article passed, a new length article is created from the list and manager;
			// the cast assumes CreateNew returns that subclass for this type.
			m_pOrderArticle = aArticle ?? (HN_OrderLengthArticle)HN_OrderArticle.CreateNew(CCS_pt_type.CCS_MANAGEMENT_TYPE_ORDER_LENGTH_ARTICLE, aArticleList, aManager);
			m_pOrderArticleList = aArticleList;
			m_bNewArticle = aNewArticle ? 1 : 0;
			// Copied before InitializeComponent and before any edit, so it holds the line as it
			// was when the dialog opened; both CheckIsModified methods compare the live line
			// against it.
			m_pOriginalArticleCopy = (H_OrderLengthArticle*)HN_OrderArticle.CopyLine(m_pOrderArticle.Item);
			InitializeComponent();
		}

		// Disattiva le gestioni degli evnt combobox.
		private int m_bNotEventOnCmbArtPrefix;
		/// <summary>
		/// Load sets these to 1 around its own changes to the prefix combos and sets them back to 0
		/// afterwards.
		/// </summary>
		private int m_bNotEventOnCmbSfPrefix;

		// Copia dell'articolo originario da non modificare mai
		private H_OrderLengthArticle* m_pOriginalArticleCopy;

		/// <summary>
		/// Created lazily in Load and docked into PNL_Color; DisposeManagedResources disposes it
		/// and sets it to null.
		/// </summary>
		private Dlg_WU_DualColorCtrl m_DualColorCtrl;
		#endregion

		#region Component managment

		//
		//
		private CcsComboBox CMB_PrefixArticle;
		private CcsComboBox CMB_PrefixSf;
		/// <summary>
		/// The only editable figure in the results group; its TextChanged handler writes back to
		/// the article, and UpdCtrlsWithResultType sets its NumberDigit.
		/// </summary>
		private CcsNumericTextBox TXT_QuantToOrder;
		
		/// <summary>
		/// The designer hides these icons; UpdCtrls shows PB_MODIF_ARTICLE_ID and
		/// PB_MODIF_QUANT_TO_ORDER whenever the article's matching modified flag is nonzero.
		/// </summary>
		private PictureBox PB_MODIF_QUANT_TO_ORDER;
		private PictureBox PB_MODIF_SF_ID;
		private PictureBox PB_MODIF_ARTICLE_ID;
		private Button BTN_PickerArticle;
		private Button BTN_PickerSurfaceFinish;

		private GroupBox GRP_General;

		private Label LBL_Surface;
		private Label LBL_Article;
		private Label LBL_PriceTotalDiscount;
		private Label LBL_PriceTotal;
		private Label LBL_QuantPackaged;
		private Label LBL_QuantCalc;
		private Label LBL_PackUnit;
		private Label LBL_PricePerPackUnit;
		private Label LBL_QuantToOrderUnit;
		private Label LBL_QuantToOrder;
		private Label LBL_ResultType;
		private Label LBL_QuantPackUnit;
		private Label LBL_PricePerUnit;

		private Panel PNL_Receptor;

		private TextBox TXT_DescSf;
		private TextBox TXT_Desc;
		private TextBox TXT_CodeArticleFromDb;
		private TextBox TXT_CodeSfFromDb;
		/// <summary>
		/// Read-only result boxes, disabled in the designer, that UpdCtrls fills as strings from
		/// the article's properties.
		/// </summary>
		private TextBox TXT_PriceTotalDiscount;
		private TextBox TXT_PriceTotal;
		private TextBox TXT_QuantPackaged;
		private TextBox TXT_QuantCalc;
		private TextBox TXT_PackUnit;
		private TextBox TXT_PricePerPackUnit;
		private TextBox TXT_ResultType;
		private TextBox TXT_QuantPackUnit;
		private TextBox TXT_PricePerUnit;

		/// <summary>
		/// Red markers driven by UpdCtrlsDataIntegrity; BT_Ok stays disabled while either the
		/// article marker or the surface-finish marker is visible.
		/// </summary>
		private Label LBL_GeneralWng;
		private Label LBL_ArtWng;
		private Label LBL_SfWng;
		private TextBox TXT_SurfaceFinishOrderCode;
		private Button BT_Cancel;
		private Button BT_Ok;
		private Panel PNL_Color;
		private Panel panel1;
		private ToolTip toolTip1;
		private CheckBox CHK_ReverseDualColor;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Methods
		#region Private Methods
		//
		//
		protected override void Dispose(bool disposing)
		{
			// On the managed path, components and the colour control are disposed along with
			// unmanaged state; on the finalizer path only unmanaged state is freed. In both paths
			// try/finally makes base.Dispose run even if freeing throws.
			if (disposing) 
			{
				try
				{
					// Free managed and unmanaged resources
					DisposeManagedResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try { FreeUnmanagedResources(); }
				finally { base.Dispose(false); }
			}
		}

		//
		//
		private void DisposeManagedResources()
		{
			if (components != null)
				components.Dispose();
			if (m_DualColorCtrl != null)
			{
				m_DualColorCtrl.Dispose();
				m_DualColorCtrl = null;
			}
			// Called here too, so an explicit Dispose releases unmanaged state as well, not only
			// the finalizer path.
			FreeUnmanagedResources();
		}

		//
		//
		public virtual HN_OrderArticle GetNewArticle()
		{
			// Returns the article given to the constructor, or the one it created.
			return m_pOrderArticle;
		}

		//
		// Verifica che il solo Surface Finish inserito dall'operatore sia valido
		//
		private void CheckInputtedSfValid(H_DbId* a_SfDbId) 
		{
			// Same as the two-argument overload with false as the second argument.
			CheckInputtedSfValid(a_SfDbId, false);
		}

		//
		//
		private void CheckIsModifiedArticleId()
		{
			int eq;
			// non è una riga aggiunta manualmente dall'operatore
			// non è una riga di descrizione
			if (m_pOrderArticle.IsManuallyAdded == 0 && 
				Module.IsDescriptionRow(m_pOriginalArticleCopy) == 0)
			{
				// eq is 1 when the current article DbId differs from the one in the original copy,
				// so the flag means changed since the dialog opened; manually added rows and
				// description rows keep their existing flag.
				if (Module.CompareDbId(Module.GetArticleDbId(m_pOrderArticle.Item), Module.GetArticleDbId((H_OrderArticle*)m_pOriginalArticleCopy)) == cmp_type.CMP_EQUAL)
					eq = 0;
				else
					eq = 1;
				m_pOrderArticle.IsModifiedArticleId = eq;
			}
		}

		//
		//
		private void CheckIsModifiedSfId()
		{
			int eq;
			// non è una riga aggiunta manualmente dall'operatore
			// non è una riga di descrizione
			if (m_pOrderArticle.IsManuallyAdded == 0 && 
				Module.IsSfDescriptionRow(m_pOriginalArticleCopy) == 0)
			{
				// Same test for the surface finish: current against original surface-finish DbId,
				// and it is skipped for manual rows and surface-finish description rows.
				if (Module.CompareDbId(Module.GetSfDbId(Module.GetSurfaceFinish((H_OrderLengthArticle*)m_pOrderArticle.Item)), Module.GetSfDbId(Module.GetSurfaceFinish(m_pOriginalArticleCopy))) == cmp_type.CMP_EQUAL)
					eq = 0;
				else
					eq = 1;
				m_pOrderArticle.IsModifiedSfId = eq;
			}
		}

		//
		//
		private int IsInputtedArticleInDb(H_DbId* a_ArtDbId)
		{
			bool ok;
			// Returns 1 only when the id is valid and found for this article's object type; an
			// invalid id returns 0 without opening the article database.
			if (Module.IsDbIdValid(a_ArtDbId, 0) != 0)
			{
				Module.OpenArticleDatabase();
				ok = Module.IsArticleInDb(a_ArtDbId, m_pOrderArticle.TypeObject);
				return ok ? 1 : 0;
			}
			return 0;
		}

		//
		//
		private void ResetArticleProperties()
		{
			Module.ResetOrderArticleProperties(m_pOrderArticle.Item);
		}

		//
		//
		private void ResetSf()
		{
			Module.ClearSurfaceFinish(Module.GetSurfaceFinish((H_OrderLengthArticle*)m_pOrderArticle.Item));
			// Slot 4 is the one UpdCtrlsDataIntegrity reads for the surface-finish marker, so
			// setting it to 1 after clearing hides LBL_SfWng on the next refresh.
			Module.SetDataIntegrity(m_pOrderArticle.Item, 4, 1);
		}

		//
		//
		private void UpdCtrls(int a_bUpdQuantToOrder)
		{
			int ic1;
			// Results
			if (m_pOrderArticle.IsModifiedArticleId == 0)
				ic1 = 0;
			else
				ic1 = 1;
			PB_MODIF_ARTICLE_ID.Visible = (ic1 != 0);
			//
			TXT_PackUnit.Text = m_pOrderArticle.PackUnit;
			TXT_QuantCalc.Text = m_pOrderArticle.QuantCalc;
			// The quantity handler passes 0 so the box being typed in is not rewritten, since that
			// would raise TextChanged again and reset the caret; Load passes 1.
			if (a_bUpdQuantToOrder != 0)
				TXT_QuantToOrder.Text = m_pOrderArticle.QuantToOrderWithoutUnit;
			//
			int ic2;
			// Modified TXT_QuantToOrder 
			if (m_pOrderArticle.IsModifiedQuantToOrder == 0)
				ic2 = 0;
			else
				ic2 = 1;
			PB_MODIF_QUANT_TO_ORDER.Visible = (ic2 != 0);
			//
			//
			TXT_QuantPackaged.Text = m_pOrderArticle.QuantPackaged;
			TXT_QuantPackUnit.Text = m_pOrderArticle.QuantPackUnit;
			TXT_PricePerPackUnit.Text = m_pOrderArticle.PricePerPackUnit;
			TXT_PricePerUnit.Text = m_pOrderArticle.PricePerUnit;
			TXT_PriceTotal.Text = m_pOrderArticle.PriceTotal;
			TXT_PriceTotalDiscount.Text = m_pOrderArticle.PriceTotalDiscount;
		}

		//
		//
		private void UpdCtrlsDataIntegrity()
		{
			byte ic1;
			byte bErr;
			// A zero integrity value means error, so it is inverted: GetDataIntegrity(item, 1) ==
			// 0 gives bErr 1 and shows LBL_ArtWng.
			bErr = Module.GetDataIntegrity(m_pOrderArticle.Item, 1) == 0 ? ((byte)1) : ((byte)0);
			LBL_ArtWng.Visible = (bErr != 0);
			bErr = Module.GetDataIntegrity(m_pOrderArticle.Item, 4) == 0 ? ((byte)1) : ((byte)0);
			LBL_SfWng.Visible = (bErr != 0);
			if (!LBL_ArtWng.Visible && !LBL_SfWng.Visible)
				ic1 = 0;
			else
				ic1 = 1;
			LBL_GeneralWng.Visible = (ic1 != 0);
			byte ic2;
			if (!LBL_ArtWng.Visible && !LBL_SfWng.Visible)
				ic2 = 1;
			else
				ic2 = 0;
			// OK is enabled exactly when the general warning is hidden, that is, when neither
			// field marker is visible.
			BT_Ok.Enabled = (ic2 != 0);
		}

		//
		//
		private unsafe void UpdCtrlsWithResultType()
		{
			H_ResultType ResultType;
			HN_Translation trans = new HN_Translation("WF_ORDLENG");
			// The results group can be used only while the article part (slot 1) has no integrity
			// error.
			GRP_General.Enabled = (Module.GetDataIntegrity(m_pOrderArticle.Item, 1) != 0);
			// Results
			ResultType = Module.GetResultType(m_pOrderArticle.Item);
			// No errors gives 0 decimals and a hidden unit label; a formula or data type error
			// gives 2 decimals and shows the unit; NONE clears the text. Any other value leaves
			// the previous settings as they were.
			if (ResultType == H_ResultType.HE_RESULT_NO_ERRORS)
			{
				TXT_ResultType.Text = trans.Get(2, LBL_ResultType.Text);
				LBL_QuantToOrderUnit.Visible = false;
				TXT_QuantToOrder.NumberDigit = 0;
			}
			else if (ResultType == H_ResultType.HE_RESULT_FORMULA_ERROR)
			{
				TXT_ResultType.Text = trans.Get(3, LBL_ResultType.Text);
				LBL_QuantToOrderUnit.Visible = true;
				TXT_QuantToOrder.NumberDigit = 2;
			}
			else if (ResultType == H_ResultType.HE_RESULT_DATA_TYPE_ERROR)
			{
				TXT_ResultType.Text = trans.Get(4, LBL_ResultType.Text);
				LBL_QuantToOrderUnit.Visible = true;
				TXT_QuantToOrder.NumberDigit = 2;
			}
			else if (ResultType == H_ResultType.HE_RESULT_NONE)
			{
				TXT_ResultType.Text = "";
				LBL_QuantToOrderUnit.Visible = false;
				TXT_QuantToOrder.NumberDigit = 0;
			}
			trans.Dispose();
		}

		//
		private void TXT_SurfaceFinishOrderCode_Validating(object sender, CancelEventArgs e)
		{
			// Runs the order-code check but never sets e.Cancel, so focus can always leave the
			// box.
			CheckSurfaceFinishOrderCode();
		}
		#endregion
		#endregion

		#region Event Handlers
		unsafe private void Dlg_WF_OrderLengthArticle_Load(object sender, EventArgs e)
		{
			HN_Translation trans = new HN_Translation("WF_ORDLENG");
			//
			// Imposta textbox pulsanti
			//
			using (HN_Translation tbu = new HN_Translation("BUTT_TXT"))
			{
				BT_Ok.Text = tbu.Get(1, BT_Ok.Text);
				BT_Cancel.Text = tbu.Get(2, BT_Cancel.Text);
			}
			//
			// Setto flag per evitare che l'evento sulla combo faccia in automatico
			// azioni che non sono necessarie perchè si verificano nel processo di
			// open della dialog.
			//
			// Inserito per fixare il problema del ridimensionamento del font nella dialog
			AutoScaleMode = AutoScaleMode.Dpi;

			// With no accept button, pressing Enter in a text box does not close the dialog
			// through BT_Ok.
			AcceptButton = null;
			// The flag stays 1 for the rest of Load and is cleared only after all controls are
			// filled.
			m_bNotEventOnCmbArtPrefix = 1;
			
			//
			// Translation
			//
			Text = trans.Get(0, "__Order Length Article");
			trans.Translate(LBL_Article, 20, "__Length Article:");
			trans.Translate(LBL_Surface, 5, "__Surface Finish");
			trans.Translate(GRP_General, 1, "__Length Article");
			trans.Translate(LBL_ResultType, 8, "__Type");
			trans.Translate(LBL_PackUnit, 9, "__Package Unit");
			trans.Translate(LBL_QuantCalc, 12, "__Calculated Quantity");
			trans.Translate(LBL_QuantToOrder, 13, "__Quantity To Order");
			trans.Translate(LBL_QuantToOrderUnit, 11, "__m");
			trans.Translate(LBL_QuantPackaged, 14, "__Packaged Quantity");
			trans.Translate(LBL_QuantPackUnit, 15, "__Package Unit Quantity");
			trans.Translate(LBL_PricePerPackUnit, 16, "__Per Pack Unit Price");
			trans.Translate(LBL_PricePerUnit, 17, "__Per Unit Price");
			trans.Translate(LBL_PriceTotal, 18, "__Total Price");
			trans.Translate(LBL_PriceTotalDiscount, 19, "__Total Discounted Price");
			trans.Translate(LBL_GeneralWng, 107, "__(*)Data integrity error on field!");

			trans.Translate(CHK_ReverseDualColor, 24, "__Reverse color");
            //
            TranslationControlEvents.AddMouseTranslationEvent(this);
			//
			// Translation Tooltip
			//
			HN_Translation trnTooltip = new HN_Translation("TOOLTIP");
			//
			if (trnTooltip != null)
			{
				toolTip1.SetToolTip(BTN_PickerArticle, trnTooltip.Get(1, "__Select"));
				toolTip1.SetToolTip(BTN_PickerSurfaceFinish, trnTooltip.Get(1, "__Select"));
			}
			trnTooltip.Dispose();
			//
			// Sistema Dialog
			//
			Module.PopulateComboBoxWithFabricatorPrefixForSpecificity(CMB_PrefixArticle, false);
			// Seleziona nella combo il prefisso dell'articolo.
			Module.SelectComboBoxItemByDescription(CMB_PrefixArticle, new string(Module.GetDbIdPrefix(Module.GetArticleDbId(m_pOrderArticle.Item))));
			// If the article's prefix is not among the combo items, the first prefix is selected
			// instead.
			if (CMB_PrefixArticle.SelectedItem == null)
				CMB_PrefixArticle.SelectedIndex = 0;
			TXT_CodeArticleFromDb.Text = new string(Module.GetDbIdCode(Module.GetArticleDbId(m_pOrderArticle.Item)));
			TXT_Desc.Text = m_pOrderArticle.Description;
			//
			// Crea il colorControl e lo inserisce nel pannello
			// Il controllo fara' il dock al centro del pannello
			//
			if (m_DualColorCtrl == null)
			{
				m_DualColorCtrl = new Dlg_WU_DualColorCtrl();
				PNL_Color.Controls.Add(m_DualColorCtrl);
				m_DualColorCtrl.Dock = DockStyle.Fill;
			}
			//
			// SectionAdded
			//
			m_bNotEventOnCmbSfPrefix = 1;
			// Both the filling and the fallback selection below are bracketed by the flag;
			// UpdCtrlsSf runs between them with the flag cleared.
			Module.PopulateComboBoxWithPartnerPrefix(CMB_PrefixSf, false);
			m_bNotEventOnCmbSfPrefix = 0;
			UpdCtrlsSf();
			if (CMB_PrefixSf.SelectedItem == null)
			{
				m_bNotEventOnCmbSfPrefix = 1;
				CMB_PrefixSf.SelectedIndex = 0;
				m_bNotEventOnCmbSfPrefix = 0;
			}
			//
			UpdCtrls(1);
			UpdCtrlsDataIntegrity();
			AllowCtrlsSfSelect();
			UpdCtrlsWithResultType();
			//
			m_bNotEventOnCmbArtPrefix = 0;
			//
			// Setta il focus su Id Article se e' nuovo articolo altrimenti sulla quantita
			//
			if (m_bNewArticle != 0)
				TXT_CodeArticleFromDb.Focus();
			else
				TXT_QuantToOrder.Focus();
			trans.Dispose();
		}

		//
		//
		private void BTN_PickerArticle_Click(object sender, EventArgs e)
		{
			// BeginInvoke queues the picker, so it starts after the click event has returned
			// instead of inside it.
			this.BeginInvoke(new MFCallBack(BTN_PickerArticle_DoClick));
		}

		//
		//
		private void BTN_PickerSurfaceFinish_Click(object sender, EventArgs e)
		{
			this.BeginInvoke(new MFCallBack(BTN_PickerSurfaceFinish_DoClick));
		}

		//
		//
		unsafe private void TXT_QuantToOrder_TextChanged(object sender, EventArgs e)
		{
			string sTmp;
			double dQuantToOrder;
			//
			// Se il calcolo Formule e Tabelle è andato a buon fine
			// allora vado a modificare la quantità da ordinare e 
			// di conseguenza ricalcolo il prezzo.
			//
			H_ResultType ResultType = Module.GetResultType(m_pOrderArticle.Item);
			// With HE_RESULT_NONE, or any other result, typed quantities are ignored.
			if (ResultType == H_ResultType.HE_RESULT_NO_ERRORS ||
				ResultType == H_ResultType.HE_RESULT_FORMULA_ERROR ||
				ResultType == H_ResultType.HE_RESULT_DATA_TYPE_ERROR)
			{
				dQuantToOrder = TXT_QuantToOrder.GetNumericValue();
				// Only a real change of value goes further, so rewriting the text with the same
				// value does nothing.
				if (dQuantToOrder != Module.GetQuantToOrder(m_pOrderArticle.Item))
				{
					// When the quantity rises from below 1 to at least 1, the text is cut after
					// the decimal point and padded with NumberDigit zeros: stored 0.5 and text
					// "12.50" with NumberDigit 2 become "12.00". The caret is then put after the
					// first character and the value is reread.
					if (dQuantToOrder >= 1.0 && Module.GetQuantToOrder(m_pOrderArticle.Item) < 1.0)
					{
						sTmp = TXT_QuantToOrder.Text;
						int p = sTmp.IndexOf('.');
						if (p > 0)
						{
							sTmp = sTmp.Substring(0, p + 1);
							for (int i = 1; i <= TXT_QuantToOrder.NumberDigit; i++)
							{
								sTmp = sTmp + "0";
							}
							TXT_QuantToOrder.Text = sTmp;
							TXT_QuantToOrder.Select(1, 0);
							dQuantToOrder = TXT_QuantToOrder.GetNumericValue();
						}
					}
                    int ic1;
                    // The flag compares against the calculated quantity, not the previous value,
                    // so typing the calculated value back in hides the modified icon.
                    if (dQuantToOrder != Module.GetQuantCalc(m_pOrderArticle.Item))
						ic1 = 1;
					else
						ic1 = 0;
					m_pOrderArticle.IsModifiedQuantToOrder = ic1;
					Module.SetQuantToOrder(m_pOrderArticle.Item, dQuantToOrder, 1);

                    //
					//AGGIORNO IL PREZZO TOTALE DELL'ORDINE
					//
					HN_OrderArticleList pOrderArticleList = m_pOrderArticleList;
					{
						// The whole order's price is recalculated only when the list and its
						// current order both exist.
						if (pOrderArticleList != null && pOrderArticleList.CurrentOrder != null) 
							m_pOrderArticleList.CurrentOrder.UpdatePrice(m_pOrderArticle);
					}
					//
					// Aggiorno i controlli sulla dialog
					//
					UpdCtrls(0);
				}
			}
		}

		#region Windows Designer Generated Code
		#region Metodi System.Windows.Forms
		/// <summary>
		/// Designer layout that also wires the handlers used here: quantity TextChanged, both
		/// prefix combos' SelectedIndexChanged, the code boxes' KeyUp, Load and FormClosing. It
		/// sets AutoScaleMode to Font, which Load changes to Dpi.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WF_OrderLengthArticle));
            this.PNL_Receptor = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.BT_Ok = new System.Windows.Forms.Button();
            this.PB_MODIF_SF_ID = new System.Windows.Forms.PictureBox();
            this.PB_MODIF_ARTICLE_ID = new System.Windows.Forms.PictureBox();
            this.TXT_SurfaceFinishOrderCode = new System.Windows.Forms.TextBox();
            this.LBL_SfWng = new System.Windows.Forms.Label();
            this.LBL_ArtWng = new System.Windows.Forms.Label();
            this.LBL_GeneralWng = new System.Windows.Forms.Label();
            this.GRP_General = new System.Windows.Forms.GroupBox();
            this.PB_MODIF_QUANT_TO_ORDER = new System.Windows.Forms.PictureBox();
            this.TXT_PricePerUnit = new System.Windows.Forms.TextBox();
            this.LBL_PricePerUnit = new System.Windows.Forms.Label();
            this.TXT_QuantPackUnit = new System.Windows.Forms.TextBox();
            this.LBL_QuantPackUnit = new System.Windows.Forms.Label();
            this.LBL_ResultType = new System.Windows.Forms.Label();
            this.TXT_ResultType = new System.Windows.Forms.TextBox();
            this.LBL_QuantToOrderUnit = new System.Windows.Forms.Label();
            this.TXT_QuantToOrder = new MelneRen.CcsNumericTextBox();
            this.LBL_QuantToOrder = new System.Windows.Forms.Label();
            this.TXT_PricePerPackUnit = new System.Windows.Forms.TextBox();
            this.LBL_PricePerPackUnit = new System.Windows.Forms.Label();
            this.TXT_PriceTotalDiscount = new System.Windows.Forms.TextBox();
            this.LBL_PriceTotalDiscount = new System.Windows.Forms.Label();
            this.TXT_PriceTotal = new System.Windows.Forms.TextBox();
            this.LBL_PriceTotal = new System.Windows.Forms.Label();
            this.TXT_QuantPackaged = new System.Windows.Forms.TextBox();
            this.LBL_QuantPackaged = new System.Windows.Forms.Label();
            this.TXT_QuantCalc = new System.Windows.Forms.TextBox();
            this.LBL_QuantCalc = new System.Windows.Forms.Label();
            this.LBL_PackUnit = new System.Windows.Forms.Label();
            this.TXT_PackUnit = new System.Windows.Forms.TextBox();
            this.CMB_PrefixArticle = new MelneRen.CcsComboBox();
            this.CMB_PrefixSf = new MelneRen.CcsComboBox();
            this.LBL_Surface = new System.Windows.Forms.Label();
            this.LBL_Article = new System.Windows.Forms.Label();
            this.TXT_Desc = new System.Windows.Forms.TextBox();
            this.BTN_PickerArticle = new System.Windows.Forms.Button();
            this.TXT_CodeArticleFromDb = new System.Windows.Forms.TextBox();
            this.TXT_DescSf = new System.Windows.Forms.TextBox();
            this.PNL_Color = new System.Windows.Forms.Panel();
            this.BTN_PickerSurfaceFinish = new System.Windows.Forms.Button();
            this.TXT_CodeSfFromDb = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.CHK_ReverseDualColor = new System.Windows.Forms.CheckBox();
            this.PNL_Receptor.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_SF_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_ARTICLE_ID)).BeginInit();
            this.GRP_General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_QUANT_TO_ORDER)).BeginInit();
            this.SuspendLayout();
            // 
            // PNL_Receptor
            // 
            this.PNL_Receptor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_Receptor.Controls.Add(this.CHK_ReverseDualColor);
            this.PNL_Receptor.Controls.Add(this.panel1);
            this.PNL_Receptor.Controls.Add(this.PB_MODIF_SF_ID);
            this.PNL_Receptor.Controls.Add(this.PB_MODIF_ARTICLE_ID);
            this.PNL_Receptor.Controls.Add(this.TXT_SurfaceFinishOrderCode);
            this.PNL_Receptor.Controls.Add(this.LBL_SfWng);
            this.PNL_Receptor.Controls.Add(this.LBL_ArtWng);
            this.PNL_Receptor.Controls.Add(this.LBL_GeneralWng);
            this.PNL_Receptor.Controls.Add(this.GRP_General);
            this.PNL_Receptor.Controls.Add(this.CMB_PrefixArticle);
            this.PNL_Receptor.Controls.Add(this.CMB_PrefixSf);
            this.PNL_Receptor.Controls.Add(this.LBL_Surface);
            this.PNL_Receptor.Controls.Add(this.LBL_Article);
            this.PNL_Receptor.Controls.Add(this.TXT_Desc);
            this.PNL_Receptor.Controls.Add(this.BTN_PickerArticle);
            this.PNL_Receptor.Controls.Add(this.TXT_CodeArticleFromDb);
            this.PNL_Receptor.Controls.Add(this.TXT_DescSf);
            this.PNL_Receptor.Controls.Add(this.PNL_Color);
            this.PNL_Receptor.Controls.Add(this.BTN_PickerSurfaceFinish);
            this.PNL_Receptor.Controls.Add(this.TXT_CodeSfFromDb);
            this.PNL_Receptor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_Receptor.Location = new System.Drawing.Point(0, 0);
            this.PNL_Receptor.Name = "PNL_Receptor";
            this.PNL_Receptor.Size = new System.Drawing.Size(539, 515);
            this.PNL_Receptor.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.BT_Cancel);
            this.panel1.Controls.Add(this.BT_Ok);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 480);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(539, 35);
            this.panel1.TabIndex = 16;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
            this.BT_Cancel.BackColor = System.Drawing.Color.Transparent;
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.Location = new System.Drawing.Point(461, 7);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 1;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = false;
            // 
            // BT_Ok
            // 
            this.BT_Ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Ok.BackColor = System.Drawing.Color.Transparent;
            this.BT_Ok.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BT_Ok.Location = new System.Drawing.Point(380, 7);
            this.BT_Ok.Name = "BT_Ok";
            this.BT_Ok.Size = new System.Drawing.Size(75, 23);
            this.BT_Ok.TabIndex = 0;
            this.BT_Ok.Text = "Ok";
            this.BT_Ok.UseVisualStyleBackColor = false;
            // 
            // PB_MODIF_SF_ID
            // 
            this.PB_MODIF_SF_ID.BackColor = System.Drawing.Color.Transparent;
            this.PB_MODIF_SF_ID.Image = ((System.Drawing.Image)(resources.GetObject("PB_MODIF_SF_ID.Image")));
            this.PB_MODIF_SF_ID.Location = new System.Drawing.Point(485, 75);
            this.PB_MODIF_SF_ID.Name = "PB_MODIF_SF_ID";
            this.PB_MODIF_SF_ID.Size = new System.Drawing.Size(22, 20);
            this.PB_MODIF_SF_ID.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PB_MODIF_SF_ID.TabIndex = 128;
            this.PB_MODIF_SF_ID.TabStop = false;
            this.PB_MODIF_SF_ID.Visible = false;
            // 
            // PB_MODIF_ARTICLE_ID
            // 
            this.PB_MODIF_ARTICLE_ID.BackColor = System.Drawing.Color.Transparent;
            this.PB_MODIF_ARTICLE_ID.Image = ((System.Drawing.Image)(resources.GetObject("PB_MODIF_ARTICLE_ID.Image")));
            this.PB_MODIF_ARTICLE_ID.Location = new System.Drawing.Point(485, 13);
            this.PB_MODIF_ARTICLE_ID.Name = "PB_MODIF_ARTICLE_ID";
            this.PB_MODIF_ARTICLE_ID.Size = new System.Drawing.Size(22, 20);
            this.PB_MODIF_ARTICLE_ID.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PB_MODIF_ARTICLE_ID.TabIndex = 127;
            this.PB_MODIF_ARTICLE_ID.TabStop = false;
            this.PB_MODIF_ARTICLE_ID.Visible = false;
            // 
            // TXT_SurfaceFinishOrderCode
            // 
            this.TXT_SurfaceFinishOrderCode.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_SurfaceFinishOrderCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_SurfaceFinishOrderCode.Location = new System.Drawing.Point(140, 75);
            this.TXT_SurfaceFinishOrderCode.MaxLength = 50;
            this.TXT_SurfaceFinishOrderCode.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_SurfaceFinishOrderCode.Name = "TXT_SurfaceFinishOrderCode";
            this.TXT_SurfaceFinishOrderCode.Size = new System.Drawing.Size(313, 20);
            this.TXT_SurfaceFinishOrderCode.TabIndex = 8;
            this.TXT_SurfaceFinishOrderCode.WordWrap = false;
            this.TXT_SurfaceFinishOrderCode.Validating += new System.ComponentModel.CancelEventHandler(this.TXT_SurfaceFinishOrderCode_Validating);
            // 
            // LBL_SfWng
            // 
            this.LBL_SfWng.AutoSize = true;
            this.LBL_SfWng.BackColor = System.Drawing.Color.Transparent;
            this.LBL_SfWng.ForeColor = System.Drawing.Color.Red;
            this.LBL_SfWng.Location = new System.Drawing.Point(12, 77);
            this.LBL_SfWng.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_SfWng.Name = "LBL_SfWng";
            this.LBL_SfWng.Size = new System.Drawing.Size(11, 15);
            this.LBL_SfWng.TabIndex = 6;
            this.LBL_SfWng.Text = "*";
            // 
            // LBL_ArtWng
            // 
            this.LBL_ArtWng.AutoSize = true;
            this.LBL_ArtWng.BackColor = System.Drawing.Color.Transparent;
            this.LBL_ArtWng.ForeColor = System.Drawing.Color.Red;
            this.LBL_ArtWng.Location = new System.Drawing.Point(12, 15);
            this.LBL_ArtWng.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_ArtWng.Name = "LBL_ArtWng";
            this.LBL_ArtWng.Size = new System.Drawing.Size(11, 15);
            this.LBL_ArtWng.TabIndex = 0;
            this.LBL_ArtWng.Text = "*";
            // 
            // LBL_GeneralWng
            // 
            this.LBL_GeneralWng.AutoSize = true;
            this.LBL_GeneralWng.BackColor = System.Drawing.Color.Transparent;
            this.LBL_GeneralWng.ForeColor = System.Drawing.Color.Red;
            this.LBL_GeneralWng.Location = new System.Drawing.Point(25, 453);
            this.LBL_GeneralWng.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_GeneralWng.Name = "LBL_GeneralWng";
            this.LBL_GeneralWng.Size = new System.Drawing.Size(155, 15);
            this.LBL_GeneralWng.TabIndex = 15;
            this.LBL_GeneralWng.Text = "__(*)Data integrity error on field!";
            // 
            // GRP_General
            // 
            this.GRP_General.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GRP_General.Controls.Add(this.PB_MODIF_QUANT_TO_ORDER);
            this.GRP_General.Controls.Add(this.TXT_PricePerUnit);
            this.GRP_General.Controls.Add(this.LBL_PricePerUnit);
            this.GRP_General.Controls.Add(this.TXT_QuantPackUnit);
            this.GRP_General.Controls.Add(this.LBL_QuantPackUnit);
            this.GRP_General.Controls.Add(this.LBL_ResultType);
            this.GRP_General.Controls.Add(this.TXT_ResultType);
            this.GRP_General.Controls.Add(this.LBL_QuantToOrderUnit);
            this.GRP_General.Controls.Add(this.TXT_QuantToOrder);
            this.GRP_General.Controls.Add(this.LBL_QuantToOrder);
            this.GRP_General.Controls.Add(this.TXT_PricePerPackUnit);
            this.GRP_General.Controls.Add(this.LBL_PricePerPackUnit);
            this.GRP_General.Controls.Add(this.TXT_PriceTotalDiscount);
            this.GRP_General.Controls.Add(this.LBL_PriceTotalDiscount);
            this.GRP_General.Controls.Add(this.TXT_PriceTotal);
            this.GRP_General.Controls.Add(this.LBL_PriceTotal);
            this.GRP_General.Controls.Add(this.TXT_QuantPackaged);
            this.GRP_General.Controls.Add(this.LBL_QuantPackaged);
            this.GRP_General.Controls.Add(this.TXT_QuantCalc);
            this.GRP_General.Controls.Add(this.LBL_QuantCalc);
            this.GRP_General.Controls.Add(this.LBL_PackUnit);
            this.GRP_General.Controls.Add(this.TXT_PackUnit);
            this.GRP_General.Location = new System.Drawing.Point(9, 151);
            this.GRP_General.Name = "GRP_General";
            this.GRP_General.Size = new System.Drawing.Size(520, 297);
            this.GRP_General.TabIndex = 14;
            this.GRP_General.TabStop = false;
            this.GRP_General.Text = "__Length Article";
            // 
            // PB_MODIF_QUANT_TO_ORDER
            // 
            this.PB_MODIF_QUANT_TO_ORDER.BackColor = System.Drawing.Color.Transparent;
            this.PB_MODIF_QUANT_TO_ORDER.Image = ((System.Drawing.Image)(resources.GetObject("PB_MODIF_QUANT_TO_ORDER.Image")));
            this.PB_MODIF_QUANT_TO_ORDER.Location = new System.Drawing.Point(450, 102);
            this.PB_MODIF_QUANT_TO_ORDER.Name = "PB_MODIF_QUANT_TO_ORDER";
            this.PB_MODIF_QUANT_TO_ORDER.Size = new System.Drawing.Size(22, 20);
            this.PB_MODIF_QUANT_TO_ORDER.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PB_MODIF_QUANT_TO_ORDER.TabIndex = 126;
            this.PB_MODIF_QUANT_TO_ORDER.TabStop = false;
            this.PB_MODIF_QUANT_TO_ORDER.Visible = false;
            // 
            // TXT_PricePerUnit
            // 
            this.TXT_PricePerUnit.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PricePerUnit.Enabled = false;
            this.TXT_PricePerUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PricePerUnit.Location = new System.Drawing.Point(192, 210);
            this.TXT_PricePerUnit.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PricePerUnit.Name = "TXT_PricePerUnit";
            this.TXT_PricePerUnit.Size = new System.Drawing.Size(212, 20);
            this.TXT_PricePerUnit.TabIndex = 18;
            this.TXT_PricePerUnit.WordWrap = false;
            // 
            // LBL_PricePerUnit
            // 
            this.LBL_PricePerUnit.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PricePerUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PricePerUnit.Location = new System.Drawing.Point(12, 213);
            this.LBL_PricePerUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PricePerUnit.Name = "LBL_PricePerUnit";
            this.LBL_PricePerUnit.Size = new System.Drawing.Size(174, 15);
            this.LBL_PricePerUnit.TabIndex = 7;
            this.LBL_PricePerUnit.Text = "__Per Unit Price";
            // 
            // TXT_QuantPackUnit
            // 
            this.TXT_QuantPackUnit.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_QuantPackUnit.Enabled = false;
            this.TXT_QuantPackUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_QuantPackUnit.Location = new System.Drawing.Point(192, 153);
            this.TXT_QuantPackUnit.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_QuantPackUnit.Name = "TXT_QuantPackUnit";
            this.TXT_QuantPackUnit.Size = new System.Drawing.Size(212, 20);
            this.TXT_QuantPackUnit.TabIndex = 16;
            this.TXT_QuantPackUnit.WordWrap = false;
            // 
            // LBL_QuantPackUnit
            // 
            this.LBL_QuantPackUnit.BackColor = System.Drawing.Color.Transparent;
            this.LBL_QuantPackUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_QuantPackUnit.Location = new System.Drawing.Point(13, 156);
            this.LBL_QuantPackUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_QuantPackUnit.Name = "LBL_QuantPackUnit";
            this.LBL_QuantPackUnit.Size = new System.Drawing.Size(174, 15);
            this.LBL_QuantPackUnit.TabIndex = 5;
            this.LBL_QuantPackUnit.Text = "__Package Unit Quantity:";
            // 
            // LBL_ResultType
            // 
            this.LBL_ResultType.BackColor = System.Drawing.Color.Transparent;
            this.LBL_ResultType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_ResultType.Location = new System.Drawing.Point(12, 27);
            this.LBL_ResultType.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_ResultType.Name = "LBL_ResultType";
            this.LBL_ResultType.Size = new System.Drawing.Size(174, 15);
            this.LBL_ResultType.TabIndex = 0;
            this.LBL_ResultType.Text = "__Result Type:";
            // 
            // TXT_ResultType
            // 
            this.TXT_ResultType.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_ResultType.Enabled = false;
            this.TXT_ResultType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_ResultType.Location = new System.Drawing.Point(192, 24);
            this.TXT_ResultType.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_ResultType.Name = "TXT_ResultType";
            this.TXT_ResultType.Size = new System.Drawing.Size(212, 20);
            this.TXT_ResultType.TabIndex = 10;
            this.TXT_ResultType.WordWrap = false;
            // 
            // LBL_QuantToOrderUnit
            // 
            this.LBL_QuantToOrderUnit.AutoSize = true;
            this.LBL_QuantToOrderUnit.BackColor = System.Drawing.SystemColors.Window;
            this.LBL_QuantToOrderUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_QuantToOrderUnit.Location = new System.Drawing.Point(409, 107);
            this.LBL_QuantToOrderUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_QuantToOrderUnit.Name = "LBL_QuantToOrderUnit";
            this.LBL_QuantToOrderUnit.Size = new System.Drawing.Size(35, 15);
            this.LBL_QuantToOrderUnit.TabIndex = 14;
            this.LBL_QuantToOrderUnit.Text = "__mm";
            // 
            // TXT_QuantToOrder
            // 
            this.TXT_QuantToOrder.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_QuantToOrder.Border.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_QuantToOrder.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.TXT_QuantToOrder.Border.Class = "TextBoxBorder";
            this.TXT_QuantToOrder.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.TXT_QuantToOrder.DisabledBackColor = System.Drawing.Color.White;
            this.TXT_QuantToOrder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_QuantToOrder.Location = new System.Drawing.Point(192, 105);
            this.TXT_QuantToOrder.Maximum = 0D;
            this.TXT_QuantToOrder.Minimum = 0D;
            this.TXT_QuantToOrder.MinimumSize = new System.Drawing.Size(0, 20);
            this.TXT_QuantToOrder.Multiple = 0D;
            this.TXT_QuantToOrder.Name = "TXT_QuantToOrder";
            this.TXT_QuantToOrder.Size = new System.Drawing.Size(212, 20);
            this.TXT_QuantToOrder.TabIndex = 13;
            this.TXT_QuantToOrder.Text = "1";
            this.TXT_QuantToOrder.WordWrap = false;
            this.TXT_QuantToOrder.TextChanged += new System.EventHandler(this.TXT_QuantToOrder_TextChanged);
            // 
            // LBL_QuantToOrder
            // 
            this.LBL_QuantToOrder.BackColor = System.Drawing.Color.Transparent;
            this.LBL_QuantToOrder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_QuantToOrder.Location = new System.Drawing.Point(13, 107);
            this.LBL_QuantToOrder.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_QuantToOrder.Name = "LBL_QuantToOrder";
            this.LBL_QuantToOrder.Size = new System.Drawing.Size(174, 15);
            this.LBL_QuantToOrder.TabIndex = 3;
            this.LBL_QuantToOrder.Text = "__Quantity To Order:";
            // 
            // TXT_PricePerPackUnit
            // 
            this.TXT_PricePerPackUnit.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PricePerPackUnit.Enabled = false;
            this.TXT_PricePerPackUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PricePerPackUnit.Location = new System.Drawing.Point(192, 186);
            this.TXT_PricePerPackUnit.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PricePerPackUnit.Name = "TXT_PricePerPackUnit";
            this.TXT_PricePerPackUnit.Size = new System.Drawing.Size(212, 20);
            this.TXT_PricePerPackUnit.TabIndex = 17;
            this.TXT_PricePerPackUnit.WordWrap = false;
            // 
            // LBL_PricePerPackUnit
            // 
            this.LBL_PricePerPackUnit.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PricePerPackUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PricePerPackUnit.Location = new System.Drawing.Point(12, 189);
            this.LBL_PricePerPackUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PricePerPackUnit.Name = "LBL_PricePerPackUnit";
            this.LBL_PricePerPackUnit.Size = new System.Drawing.Size(174, 15);
            this.LBL_PricePerPackUnit.TabIndex = 6;
            this.LBL_PricePerPackUnit.Text = "__Per Pack Unit Price";
            // 
            // TXT_PriceTotalDiscount
            // 
            this.TXT_PriceTotalDiscount.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PriceTotalDiscount.Enabled = false;
            this.TXT_PriceTotalDiscount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PriceTotalDiscount.Location = new System.Drawing.Point(192, 258);
            this.TXT_PriceTotalDiscount.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PriceTotalDiscount.Name = "TXT_PriceTotalDiscount";
            this.TXT_PriceTotalDiscount.Size = new System.Drawing.Size(212, 20);
            this.TXT_PriceTotalDiscount.TabIndex = 20;
            this.TXT_PriceTotalDiscount.WordWrap = false;
            // 
            // LBL_PriceTotalDiscount
            // 
            this.LBL_PriceTotalDiscount.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PriceTotalDiscount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PriceTotalDiscount.Location = new System.Drawing.Point(12, 261);
            this.LBL_PriceTotalDiscount.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PriceTotalDiscount.Name = "LBL_PriceTotalDiscount";
            this.LBL_PriceTotalDiscount.Size = new System.Drawing.Size(174, 15);
            this.LBL_PriceTotalDiscount.TabIndex = 9;
            this.LBL_PriceTotalDiscount.Text = "__Total Discounted Price";
            // 
            // TXT_PriceTotal
            // 
            this.TXT_PriceTotal.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PriceTotal.Enabled = false;
            this.TXT_PriceTotal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PriceTotal.Location = new System.Drawing.Point(192, 234);
            this.TXT_PriceTotal.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PriceTotal.Name = "TXT_PriceTotal";
            this.TXT_PriceTotal.Size = new System.Drawing.Size(212, 20);
            this.TXT_PriceTotal.TabIndex = 19;
            this.TXT_PriceTotal.WordWrap = false;
            // 
            // LBL_PriceTotal
            // 
            this.LBL_PriceTotal.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PriceTotal.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PriceTotal.Location = new System.Drawing.Point(12, 237);
            this.LBL_PriceTotal.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PriceTotal.Name = "LBL_PriceTotal";
            this.LBL_PriceTotal.Size = new System.Drawing.Size(174, 15);
            this.LBL_PriceTotal.TabIndex = 8;
            this.LBL_PriceTotal.Text = "__Total Price";
            // 
            // TXT_QuantPackaged
            // 
            this.TXT_QuantPackaged.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_QuantPackaged.Enabled = false;
            this.TXT_QuantPackaged.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_QuantPackaged.Location = new System.Drawing.Point(192, 129);
            this.TXT_QuantPackaged.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_QuantPackaged.Name = "TXT_QuantPackaged";
            this.TXT_QuantPackaged.Size = new System.Drawing.Size(212, 20);
            this.TXT_QuantPackaged.TabIndex = 15;
            this.TXT_QuantPackaged.WordWrap = false;
            // 
            // LBL_QuantPackaged
            // 
            this.LBL_QuantPackaged.BackColor = System.Drawing.Color.Transparent;
            this.LBL_QuantPackaged.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_QuantPackaged.Location = new System.Drawing.Point(12, 132);
            this.LBL_QuantPackaged.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_QuantPackaged.Name = "LBL_QuantPackaged";
            this.LBL_QuantPackaged.Size = new System.Drawing.Size(174, 15);
            this.LBL_QuantPackaged.TabIndex = 4;
            this.LBL_QuantPackaged.Text = "__Packaged Quantity:";
            // 
            // TXT_QuantCalc
            // 
            this.TXT_QuantCalc.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_QuantCalc.Enabled = false;
            this.TXT_QuantCalc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_QuantCalc.Location = new System.Drawing.Point(192, 81);
            this.TXT_QuantCalc.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_QuantCalc.Name = "TXT_QuantCalc";
            this.TXT_QuantCalc.Size = new System.Drawing.Size(212, 20);
            this.TXT_QuantCalc.TabIndex = 12;
            this.TXT_QuantCalc.WordWrap = false;
            // 
            // LBL_QuantCalc
            // 
            this.LBL_QuantCalc.BackColor = System.Drawing.Color.Transparent;
            this.LBL_QuantCalc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_QuantCalc.Location = new System.Drawing.Point(12, 84);
            this.LBL_QuantCalc.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_QuantCalc.Name = "LBL_QuantCalc";
            this.LBL_QuantCalc.Size = new System.Drawing.Size(174, 15);
            this.LBL_QuantCalc.TabIndex = 2;
            this.LBL_QuantCalc.Text = "__Calculated Quantity:";
            // 
            // LBL_PackUnit
            // 
            this.LBL_PackUnit.BackColor = System.Drawing.Color.Transparent;
            this.LBL_PackUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_PackUnit.Location = new System.Drawing.Point(12, 60);
            this.LBL_PackUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_PackUnit.Name = "LBL_PackUnit";
            this.LBL_PackUnit.Size = new System.Drawing.Size(174, 15);
            this.LBL_PackUnit.TabIndex = 1;
            this.LBL_PackUnit.Text = "__Package Unit:";
            // 
            // TXT_PackUnit
            // 
            this.TXT_PackUnit.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_PackUnit.Enabled = false;
            this.TXT_PackUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_PackUnit.Location = new System.Drawing.Point(192, 57);
            this.TXT_PackUnit.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_PackUnit.Name = "TXT_PackUnit";
            this.TXT_PackUnit.Size = new System.Drawing.Size(212, 20);
            this.TXT_PackUnit.TabIndex = 11;
            this.TXT_PackUnit.WordWrap = false;
            // 
            // CMB_PrefixArticle
            // 
            this.CMB_PrefixArticle.AutoSizeDropDown = true;
            this.CMB_PrefixArticle.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CMB_PrefixArticle.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CMB_PrefixArticle.DisplayMember = "Text";
            this.CMB_PrefixArticle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CMB_PrefixArticle.DropDownHeight = 200;
            this.CMB_PrefixArticle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_PrefixArticle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CMB_PrefixArticle.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.CMB_PrefixArticle.ForeColor = System.Drawing.Color.Black;
            this.CMB_PrefixArticle.FormattingEnabled = true;
            this.CMB_PrefixArticle.IntegralHeight = false;
            this.CMB_PrefixArticle.IsStandalone = false;
            this.CMB_PrefixArticle.ItemHeight = 15;
            this.CMB_PrefixArticle.Location = new System.Drawing.Point(140, 13);
            this.CMB_PrefixArticle.MaxDropDownItems = 60;
            this.CMB_PrefixArticle.Name = "CMB_PrefixArticle";
            this.CMB_PrefixArticle.Size = new System.Drawing.Size(56, 21);
            this.CMB_PrefixArticle.TabIndex = 2;
            this.CMB_PrefixArticle.SelectedIndexChanged += new System.EventHandler(this.CMB_PrefixArticle_SelectedIndexChanged);
            // 
            // CMB_PrefixSf
            // 
            this.CMB_PrefixSf.AutoSizeDropDown = true;
            this.CMB_PrefixSf.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.CMB_PrefixSf.DisabledForeColor = System.Drawing.SystemColors.WindowText;
            this.CMB_PrefixSf.DisplayMember = "Text";
            this.CMB_PrefixSf.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CMB_PrefixSf.DropDownHeight = 200;
            this.CMB_PrefixSf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_PrefixSf.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CMB_PrefixSf.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(176)))), ((int)(((byte)(190)))));
            this.CMB_PrefixSf.ForeColor = System.Drawing.Color.Black;
            this.CMB_PrefixSf.FormattingEnabled = true;
            this.CMB_PrefixSf.IntegralHeight = false;
            this.CMB_PrefixSf.IsStandalone = false;
            this.CMB_PrefixSf.ItemHeight = 15;
            this.CMB_PrefixSf.Location = new System.Drawing.Point(140, 75);
            this.CMB_PrefixSf.MaxDropDownItems = 60;
            this.CMB_PrefixSf.Name = "CMB_PrefixSf";
            this.CMB_PrefixSf.Size = new System.Drawing.Size(56, 21);
            this.CMB_PrefixSf.TabIndex = 9;
            this.CMB_PrefixSf.SelectedIndexChanged += new System.EventHandler(this.CMB_PrefixSf_SelectedIndexChanged);
            // 
            // LBL_Surface
            // 
            this.LBL_Surface.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Surface.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Surface.Location = new System.Drawing.Point(25, 78);
            this.LBL_Surface.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Surface.Name = "LBL_Surface";
            this.LBL_Surface.Size = new System.Drawing.Size(112, 15);
            this.LBL_Surface.TabIndex = 7;
            this.LBL_Surface.Text = "__Surface Finish:";
            // 
            // LBL_Article
            // 
            this.LBL_Article.BackColor = System.Drawing.Color.Transparent;
            this.LBL_Article.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LBL_Article.Location = new System.Drawing.Point(25, 17);
            this.LBL_Article.MinimumSize = new System.Drawing.Size(0, 15);
            this.LBL_Article.Name = "LBL_Article";
            this.LBL_Article.Size = new System.Drawing.Size(112, 15);
            this.LBL_Article.TabIndex = 1;
            this.LBL_Article.Text = "__Length Article:";
            // 
            // TXT_Desc
            // 
            this.TXT_Desc.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_Desc.Enabled = false;
            this.TXT_Desc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_Desc.Location = new System.Drawing.Point(25, 39);
            this.TXT_Desc.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_Desc.Name = "TXT_Desc";
            this.TXT_Desc.Size = new System.Drawing.Size(428, 20);
            this.TXT_Desc.TabIndex = 5;
            this.TXT_Desc.WordWrap = false;
            // 
            // BTN_PickerArticle
            // 
            this.BTN_PickerArticle.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_PickerArticle.BackColor = System.Drawing.Color.Transparent;
            this.BTN_PickerArticle.Location = new System.Drawing.Point(459, 13);
            this.BTN_PickerArticle.Name = "BTN_PickerArticle";
            this.BTN_PickerArticle.Size = new System.Drawing.Size(20, 20);
            this.BTN_PickerArticle.TabIndex = 4;
            this.BTN_PickerArticle.UseVisualStyleBackColor = false;
            this.BTN_PickerArticle.Click += new System.EventHandler(this.BTN_PickerArticle_Click);
            // 
            // TXT_CodeArticleFromDb
            // 
            this.TXT_CodeArticleFromDb.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_CodeArticleFromDb.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_CodeArticleFromDb.Location = new System.Drawing.Point(202, 13);
            this.TXT_CodeArticleFromDb.MaxLength = 50;
            this.TXT_CodeArticleFromDb.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_CodeArticleFromDb.Name = "TXT_CodeArticleFromDb";
            this.TXT_CodeArticleFromDb.Size = new System.Drawing.Size(251, 20);
            this.TXT_CodeArticleFromDb.TabIndex = 3;
            this.TXT_CodeArticleFromDb.WordWrap = false;
            this.TXT_CodeArticleFromDb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TXT_CodeArticleFromDb_KeyUp);
            // 
            // TXT_DescSf
            // 
            this.TXT_DescSf.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_DescSf.Enabled = false;
            this.TXT_DescSf.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_DescSf.Location = new System.Drawing.Point(25, 101);
            this.TXT_DescSf.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_DescSf.Name = "TXT_DescSf";
            this.TXT_DescSf.Size = new System.Drawing.Size(428, 20);
            this.TXT_DescSf.TabIndex = 12;
            this.TXT_DescSf.WordWrap = false;
            // 
            // PNL_Color
            // 
            this.PNL_Color.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_Color.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_Color.Location = new System.Drawing.Point(459, 101);
            this.PNL_Color.Margin = new System.Windows.Forms.Padding(0);
            this.PNL_Color.MaximumSize = new System.Drawing.Size(41, 20);
            this.PNL_Color.MinimumSize = new System.Drawing.Size(41, 20);
            this.PNL_Color.Name = "PNL_Color";
            this.PNL_Color.Size = new System.Drawing.Size(41, 20);
            this.PNL_Color.TabIndex = 13;
            this.PNL_Color.Text = "Color";
            // 
            // BTN_PickerSurfaceFinish
            // 
            this.BTN_PickerSurfaceFinish.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BTN_PickerSurfaceFinish.BackColor = System.Drawing.Color.Transparent;
            this.BTN_PickerSurfaceFinish.Location = new System.Drawing.Point(459, 75);
            this.BTN_PickerSurfaceFinish.Name = "BTN_PickerSurfaceFinish";
            this.BTN_PickerSurfaceFinish.Size = new System.Drawing.Size(20, 20);
            this.BTN_PickerSurfaceFinish.TabIndex = 11;
            this.BTN_PickerSurfaceFinish.UseVisualStyleBackColor = false;
            this.BTN_PickerSurfaceFinish.Click += new System.EventHandler(this.BTN_PickerSurfaceFinish_Click);
            // 
            // TXT_CodeSfFromDb
            // 
            this.TXT_CodeSfFromDb.BackColor = System.Drawing.SystemColors.Window;
            this.TXT_CodeSfFromDb.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TXT_CodeSfFromDb.Location = new System.Drawing.Point(202, 75);
            this.TXT_CodeSfFromDb.MaxLength = 50;
            this.TXT_CodeSfFromDb.MinimumSize = new System.Drawing.Size(4, 20);
            this.TXT_CodeSfFromDb.Name = "TXT_CodeSfFromDb";
            this.TXT_CodeSfFromDb.Size = new System.Drawing.Size(251, 20);
            this.TXT_CodeSfFromDb.TabIndex = 10;
            this.TXT_CodeSfFromDb.WordWrap = false;
            this.TXT_CodeSfFromDb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TXT_SurfaceFinishId_KeyUp);
            // 
            // CHK_ReverseDualColor
            // 
            this.CHK_ReverseDualColor.AutoSize = true;
            this.CHK_ReverseDualColor.Location = new System.Drawing.Point(28, 127);
            this.CHK_ReverseDualColor.Name = "CHK_ReverseDualColor";
            this.CHK_ReverseDualColor.Size = new System.Drawing.Size(104, 17);
            this.CHK_ReverseDualColor.TabIndex = 130;
            this.CHK_ReverseDualColor.Text = "__Reverse color";
            this.CHK_ReverseDualColor.UseVisualStyleBackColor = true;
            this.CHK_ReverseDualColor.Click += new System.EventHandler(this.CHK_ReverseDualColor_Click);
            // 
            // Dlg_WF_OrderLengthArticle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(539, 515);
            this.Controls.Add(this.PNL_Receptor);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dlg_WF_OrderLengthArticle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "__Order Length Article";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dlg_WF_OrderLengthArticle_FormClosing);
            this.Load += new System.EventHandler(this.Dlg_WF_OrderLengthArticle_Load);
            this.PNL_Receptor.ResumeLayout(false);
            this.PNL_Receptor.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_SF_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_ARTICLE_ID)).EndInit();
            this.GRP_General.ResumeLayout(false);
            this.GRP_General.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_MODIF_QUANT_TO_ORDER)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		#endregion
		#endregion
	}
}
