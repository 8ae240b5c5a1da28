/*
 * Runs an order editing panel as a WinForms user control, with sections for addresses, the
 * calculation table, totals, remarks and article lists, and moves values between those controls,
 * the order dialog object and the native order behind it. Most button clicks do their work later:
 * they queue a DoClick method with BeginInvoke, which runs after the click event has returned.
 * Price and currency changes go through UpdateCurrency and UpdatePrice, which recalculate through
 * the order dialog, rebuild the main and second-level article lists and refresh the totals and
 * setup-cost labels. Two custom window messages either load the controls from the object or save
 * them back. Child editors and list forms created here are disposed in DisposeManagedResources.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

using Kernel.dotnet;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.Translation;
using Kernel.dotnet.Error;

using Presentation.Winforms;
using Presentation.Winforms.Translation;
using Presentation.Winforms.GraphicPanel;
using Presentation.Winforms.SceneGraphViewer;
using MelneRen;
using HDialogs;

namespace Ccs
{
    /// <summary>
    /// implements a dialog to input different order informations 
    /// </summary>
    public partial class Dlg_WU_Order : System.Windows.Forms.UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
    {
        private HN_Order m_CurrentOrder;
        /// <summary>
        /// Second-level order held by this control; DisposeManagedResources disposes it when it is
        /// not null.
        /// </summary>
        private HN_Order m_CurrentSecondLevelOrder;
        /// <summary>
        /// While true, rbCalcTableFromDb_CheckedChanged ignores check changes, so setting the radio
        /// buttons from code does not start a recalculation.
        /// </summary>
        private Boolean m_bDeactivateCheckChange = false;
        /// <summary>
        /// Article list for the main order. UpdatePrice and evCheckAvailabilities check it for null
        /// before use, but InitalizeArticlesDialog expects it to exist.
        /// </summary>
        private Dlg_WU_OrderArticleList m_ArticleListForm = null;
        /// <summary>
        /// Article list for the second-level order, refreshed through
        /// UpdatePriceSecondLevelArticleList after each main price update.
        /// </summary>
        private Dlg_WU_OrderArticleList m_SecondLevelArticleListForm = null;
        private Boolean m_bHasModuleCalculation = false;
        private Dlg_WU_SpecArticleList m_SpecificArticleListForm = null;
        /// <summary>
        /// Rich text editors for comments and delivery comments. InsertTextEditor creates each one
        /// on first use and reuses it after that.
        /// </summary>
        private Dlg_WU_RtEditor m_RichTextEditorComments = null;
        private Dlg_WU_RtEditor m_RichTextEditorDelivery = null;
        private HN_Manager m_pManager = null;
        private Boolean m_bEvent;

        private Boolean Event
        {
            get
            {
                return m_bEvent;
            }
            set
            {
                m_bEvent = value;
            }
        }

        private HN_Manager Manager
        {
            get
            {
                return m_pManager;
            }
            set
            {
                m_pManager = value;
            }
        }

        /// <summary>
        /// True only when this control is a direct child of m_psplitContainer. When the container
        /// is null the result is false and no search is made.
        /// </summary>
        private Boolean IsFormInPanel
        {
            get
            {
                bool bInPanel = false;
                if (m_psplitContainer != null)
                {
                    // IndexOf returns -1 when the control is not in the collection, so any other
                    // result means the control sits in the panel.
                    bInPanel = m_psplitContainer.Controls.IndexOf(this) != -1;
                }
                return bInPanel;
            }
        }

        private System.Windows.Forms.ImageList img24x24;
        private System.Windows.Forms.Label LBL_TotalKG;
        private System.Windows.Forms.Label LBL_ProfileKG;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private MelneRen.ExpandablePanel expandablePanel1;
        private MelneRen.ExpandablePanel PNL_ExternalPainting;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel pAddresses;
        private Label lSetupCostPriceCurrency;
        private Button btnSetupCostDetail;
        private Label lSetupCostPriceValue;
        private Label lSetupCostPrice;
        private Presentation.Winforms.ErrorViewer.ErrorViewer evContent;
        private Panel pHeader;
        private Button buttonXMLExport;
        private Button buttonXMLImport;
        private Label lSurchargesProfilePriceCurrency;
        private Label lSurchargeProfileCostPriceValue;
        private Label LBL_SurchargesProfile;
        private Boolean m_bNoOverrideSplitContainerSize;


        private System.Windows.Forms.Button BTN_PriceForWeight;
        private System.Windows.Forms.Label LBL_PriceForWeight;

        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label LBL_ArticlesList;
        private System.Windows.Forms.Label LBL_LinesNumberInOrder;
        private System.Windows.Forms.Label LBL_BarsNumberInOrder;
        private System.Windows.Forms.Label LBL_TotalWeightDescr;
        private System.Windows.Forms.Label LBL_ProfileWeightKg;
        private Label LBL_CurrencyNetPrice;
        private Label LBL_CurrencyGrossPrice;
        private Label LBL_TotalPriceWithDiscounts;
        private Label LBL_TotalPriceWithoutAndWithDiscounts;
        private Label LBL_LastOrderDate;
        private CcsCustomDateTimePicker dtpLastOrderDate;
        private Button BTN_JobRelateddata;
        private Button BTN_Remarks;
        private Button BTN_SplitOrder;
        private TextBox TXT_OrderOrigin;
        private Label LBL_OrderOrigin;
        private Button buttonOutputPrint;
        private Button buttonOutputSendEMail;
        private Button buttonOutputSendEMailAlvetec;
        private Button btnAvailability;
        private Presentation.Winforms.CustomControls.EditableLabel TXT_Description;
        private PanelAutoScrollControl flowLayoutPanelMain;
        private GroupBox GRP_CalculationTable;
        private Button BTN_ListOfExchangeRates;
        private Label LBL_ExchangeRateList;
        private Button BTN_EditCalcTableFromDB;
        private Button BTN_EditCalcTable;
        private Button BTN_PickerCalcTable;
        private RadioButton rbCalcTableSavedInOrder;
        private CcsComboBox cbPrefixCalcTableFromDB;
        private RadioButton rbCalcTableFromDb;
        private TextBox TXT_CodeCalcTableSavedInOrder;
        private TextBox TXT_CodeCalcTableFromDb;
        private Button BTN_DeleteCalcTableInOrder;
        private ExpandablePanel expPanelDeliveryRemarks;
        private Label LBL_DeliveryRemarks;
        private PictureBox pB_Comments;
        private ExpandablePanel expPanelJobRelatedData;
        private PictureBox pB_JRD;
        private Label LBL_JobRelatedData;
        private Button buttonPrintExternalPainting;
        private Label LBL_Delivery_Modified_Date;
        private ExpandablePanel expandableAdditionalInformation;
        private PictureBox pictureBox1;
        private Label LBL_AdditionanInformation;
        private Panel PNL_delivery;
        private Panel PNL_Remarks;
        private Label LBL_NetPrice;
        private Label LBL_TotalNbLines;
        private Label LBL_TotalWeight;
        private Label LBL_TotalBarsQuantityAndWeight;
        private Label LBL_GrossPrice;
        private Label LBL_ExpectedDepartureDate;
        private Label LBL_ProfileWeight;
        private GroupBox gpOptimizationConfiguration;
        private GroupBox gpFittingsPU;
        private GroupBox gpPieceArticlesPU;
        private CcsCustomDateTimePicker dtpExpectedDepartureDate;
        private System.Windows.Forms.Label LBL_SupplierAddress;
        private System.Windows.Forms.TextBox TXT_SupplierAddressDesc;
        private System.Windows.Forms.Button BTN_SelectSupplierAddress;
        private System.Windows.Forms.Button BTN_EditSupplierAddress;
        private System.Windows.Forms.Label LBL_DeliveryAddress;
        private System.Windows.Forms.TextBox TXT_DeliveryAddressDesc;
        private System.Windows.Forms.Button BTN_SelectDeliveryAddress;
        private System.Windows.Forms.Button BTN_EditDeliveryAddress;
        private System.Windows.Forms.Button BTN_DeleteDeliveryAddress;

        private System.Windows.Forms.Button BTN_EditObjectInfo;
        private System.Windows.Forms.Panel m_psplitContainer;
        private TabControl ccsTabComments;
        private TabPage tabItem_delivery;
        private TabPage tabItem_Remarks;
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        private Panel pnlArticlesReceptor1;
        private Presentation.Winforms.CustomControls.EditableLabel LBL_Header_SF_Order;
        private Label LBL_SupplierName;
        private CcsComboBox CBX_Supplier;
        private TextBox TXT_CustomNum;

        /// <summary>
        /// Opens the job-related data section if it is collapsed, then scrolls the main flow panel
        /// so that section is in view.
        /// </summary>
        private void BTN_JobRelateddata_Click(object sender, System.EventArgs e)
        {
            if (!expPanelJobRelatedData.Expanded)
            {
                this.expPanelJobRelatedData.Expand();
            }

            this.flowLayoutPanelMain.ForceScrollToControl(this.expPanelJobRelatedData);

            // Keeps this control reachable by the garbage collector until this point, so it cannot
            // be collected while the work above runs. The same call ends most methods here.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Does the same for the delivery and remarks section: it expands the section only when
        /// collapsed, so a second click only scrolls.
        /// </summary>
        private void BTN_Remarks_Click(object sender, EventArgs e)
        {
            if (!expPanelDeliveryRemarks.Expanded)
            {
                this.expPanelDeliveryRemarks.Expand();
            }

            this.flowLayoutPanelMain.ForceScrollToControl(this.expPanelDeliveryRemarks);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs after the click handler has returned. With no current order dialog it does nothing.
        /// </summary>
        private void BTN_EditObjectInfo_DoClick()
        {
            if (CurrentOrderDialog != null)
            {
                CurrentOrderDialog.EditObjectInfo();
            }
            GC.KeepAlive(this);
        }

        private void BTN_EditObjectInfo_Click(object sender, System.EventArgs e)
        {

            // BeginInvoke queues the work on the control's message loop instead of running it
            // inside the click event, so any dialog it opens starts after the button has finished
            // its click handling.
            BeginInvoke(new MFCallBack(BTN_EditObjectInfo_DoClick));
        }

        private void SelectSupplierAddress_Click(object sender, System.EventArgs e)
        {

            BeginInvoke(new MFCallBack(SelectSupplierAddress_DoClick));
        }

        private void EditSupplierAddress_Click(object sender, System.EventArgs e)
        {

            BeginInvoke(new MFCallBack(EditSupplierAddress_DoClick));
        }

        private void SelectDeliveryAddress_Click(object sender, System.EventArgs e)
        {

            BeginInvoke(new MFCallBack(SelectDeliveryAddress_DoClick));
        }

        private void EditDeliveryAddress_Click(object sender, System.EventArgs e)
        {
            BeginInvoke(new MFCallBack(EditDeliveryAddress_DoClick));
        }

        private void DeleteDeliveryAddress_Click(object sender, System.EventArgs e)
        {
            BeginInvoke(new MFCallBack(DeleteDeliveryAddress_DoClick));
        }

        /// <summary>
        /// Acts only when this radio button becomes checked and check changes are not suppressed.
        /// CheckedChanged also fires when a button is unchecked, and that case falls through to the
        /// else branch.
        /// </summary>
        private unsafe void rbCalcTableFromDb_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_bDeactivateCheckChange == false && ((RadioButton)sender).Checked == true)
            {
                // Clears the optimal-table flag with 0 before the table is read, so the table from
                // the database is the one that gets used.
                CcsMFC2CLR.Api.SetUsingOptimalCalculationTable(CcsMFC2CLR.Api.GetCalculationSelection(this.CurrentOrderDialog.GetOrder()), 0);
                // The order matters: the table is read into the calculation selection, then stored
                // on the objects, and only then are prices recalculated in UpdateCurrency.
                SetCalculationTable();
                SaveCalcTableToObjects();
                UpdateCurrency();
            }
            else
            {
                GC.KeepAlive(this);
            }
        }

        private void BTN_EditCalcTable_Click(object sender, System.EventArgs e)
        {
            BeginInvoke(new MFCallBack(BTN_EditCalcTable_DoClick));
        }

        private void BTN_PickerCalcTable_Click(object sender, System.EventArgs e)
        {
            BeginInvoke(new MFCallBack(BTN_PickerCalcTable_DoClick));
        }

        private unsafe void BTN_DeleteCalcTableInOrder_Click(object sender, System.EventArgs e)
        {
            // The flag goes in as true, and the value the delete call returns replaces it. The
            // controls are refreshed only when that result is true.
            bool bCodeDeleted = true;

            bCodeDeleted = CcsMFC2CLR.Api.Delete_CalcTable_Code_rTable_In_COrder(CcsMFC2CLR.Api.GetCalculationSelection(this.CurrentOrderDialog.GetOrder()), bCodeDeleted);

            if (bCodeDeleted == true)
            {
                SetCalculationTable();
                InitCalcTableFromObjects();
                UpdateCurrency();
            }
        }


        /// <summary>
        /// The description is set before WriteDescriptionToCCSObject, so the write uses the newly
        /// validated text.
        /// </summary>
        private void TXT_Description_Validated(object sender, EventArgs e)
        {
            CurrentOrderDialog.Description = this.TXT_Description.Text;
            CurrentOrderDialog.WriteDescriptionToCCSObject();

            GC.KeepAlive(this);
        }

        private void dtpExpectedDepartureDate_Validated(object sender, EventArgs e)
        {
            // The translation object is disposed only on the path that reaches the end of the
            // method.
            IDisposable disposable;

            HN_Translation pLanguage1 = new HN_Translation("WU_ORDER");

            // A value of DateTime(1,1,1), the smallest DateTime, counts as no date and is neither
            // checked nor stored.
            if (dtpExpectedDepartureDate.Value == new DateTime(1, 1, 1))
            {
                GC.KeepAlive(this);
                return;
            }
            // A date earlier than the order creation date is rejected. The picker goes back to the
            // stored departure date and nothing is saved. Example: a date one day before creation
            // gives Compare < 0, so the message box is shown.
            if (DateTime.Compare(dtpExpectedDepartureDate.Value, CurrentOrderDialog.CreationDate) < 0)
            {
                MessageBox.Show(pLanguage1.Get(300, "__The order expected departure date must be later than the order creation date!"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                dtpExpectedDepartureDate.Value = CurrentOrderDialog.ExpectedDepartureDate;

                GC.KeepAlive(this);
                return;
            }
            // Only a date on or after the creation date gets here and is stored on the order
            // dialog.
            CurrentOrderDialog.ExpectedDepartureDate = dtpExpectedDepartureDate.Value;

            disposable = pLanguage1;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The last order date is stored without the creation-date check that the departure date
        /// gets.
        /// </summary>
        private void dtpLastOrderDate_Validated(object sender, EventArgs e)
        {
            CurrentOrderDialog.LastOrderDate = dtpLastOrderDate.Value;

            GC.KeepAlive(this);
        }

        private void TXT_CustomNum_Validated(object sender, EventArgs e)
        {
            // CustomNum is assigned first so that WriteCustomNumToCCSObject writes the new text.
            CurrentOrderDialog.CustomNum = TXT_CustomNum.Text;
            CurrentOrderDialog.WriteCustomNumToCCSObject();

            GC.KeepAlive(this);
        }

        private void BTN_ListOfExchangeRates_Click(object sender, System.EventArgs e)
        {
            BeginInvoke(new MFCallBack(BTN_ListOfExchangeRates_DoClick));
        }

        /// <summary>
        /// Starts the availability check on the main article list, or does nothing when that list
        /// has not been created.
        /// </summary>
        private void evCheckAvailabilities(object sender, System.EventArgs e)
        {

            if (m_ArticleListForm != null)
            {

                m_ArticleListForm.checkForAvailabilities();
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Rebuilds both article lists, then recalculates the setup-cost and surcharge labels from
        /// the order. Both list forms must already exist.
        /// </summary>
        private void InitalizeArticlesDialog()
        {
            m_ArticleListForm.RebuildList();
            m_SecondLevelArticleListForm.RebuildList();

            refreshSetupCostAndSurchargeOfProfile();

        }

        /// <summary>
        /// Updates the specifics in use before the rebuild, so the specific article list shows the
        /// order's current state. Nothing happens when there is no order dialog or no native order.
        /// </summary>
        private unsafe void InitalizeSpecificArticlesDialog()
        {
            if ((this.CurrentOrderDialog != null) && (this.CurrentOrderDialog.GetOrder() != null))
            {
                this.CurrentOrderDialog.UpdateInUseSpecs();
                m_SpecificArticleListForm.RebuildList();
            }
            GC.KeepAlive(this);
        }





        /// <summary>
        /// In create mode the number, description and info button are disabled. Outside create mode
        /// all three are enabled.
        /// </summary>
        private void EnableId(bool ACreateMode)
        {
            TXT_CustomNum.Enabled = !ACreateMode;
            TXT_Description.Enabled = !ACreateMode;
            BTN_EditObjectInfo.Enabled = !ACreateMode;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Copies the formatted total strings of the order dialog into the totals labels and does
        /// no arithmetic of its own. Call it after a price update so the strings are current.
        /// </summary>
        private void UpdCtrlsTotals()
        {
            this.LBL_TotalNbLines.Text = this.CurrentOrderDialog.TotalNbLines;
            this.LBL_TotalBarsQuantityAndWeight.Text = this.CurrentOrderDialog.TotalBarsQuantity;
            this.LBL_TotalWeight.Text = this.CurrentOrderDialog.TotalWeight;
            this.LBL_TotalPriceWithoutAndWithDiscounts.Text = this.CurrentOrderDialog.TotalPriceGross;
            this.LBL_TotalPriceWithDiscounts.Text = this.CurrentOrderDialog.TotalPriceNet;
            this.LBL_ProfileWeightKg.Text = this.CurrentOrderDialog.TotalBarsWeight;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Each editor is created once, added to its panel and docked to fill it. Later calls only
        /// reload its texts with SetTexts, so repeated calls never add a second editor to a panel.
        /// </summary>
        private unsafe void InsertTextEditor()
        {
            if (m_RichTextEditorComments == null)
            {
                m_RichTextEditorComments = new Dlg_WU_RtEditor(CurrentOrderDialog.GetCommentsMFC(), CurrentOrderDialog.Comments, Manager);

                this.PNL_Remarks.Controls.Add(m_RichTextEditorComments);
                m_RichTextEditorComments.Dock = DockStyle.Fill;
            }
            else
            {
                m_RichTextEditorComments.SetTexts(CurrentOrderDialog.GetCommentsMFC(), CurrentOrderDialog.Comments);
            }


            if (m_RichTextEditorDelivery == null)
            {
                m_RichTextEditorDelivery = new Dlg_WU_RtEditor(CurrentOrderDialog.GetDeliveryCommentsMFC(), CurrentOrderDialog.DeliveryComments, Manager);
                this.PNL_delivery.Controls.Add(m_RichTextEditorDelivery);
                m_RichTextEditorDelivery.Dock = DockStyle.Fill;
            }
            else
            {
                m_RichTextEditorDelivery.SetTexts(CurrentOrderDialog.GetDeliveryCommentsMFC(), CurrentOrderDialog.DeliveryComments);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Does nothing without an order dialog and native order. Otherwise it sets the target
        /// currency, forces a price update with error messages and a list rebuild, then refreshes
        /// the totals.
        /// </summary>
        private unsafe void UpdateCurrency()
        {
            if (CurrentOrderDialog != null && CurrentOrderDialog.GetOrder() != null)
            {
                // Layout is suspended and the wait cursor shown while prices are recalculated, and
                // both are undone at the end of the block.
                this.SuspendLayout();

                this.m_pManager.CursorWait();

                CurrentOrderDialog.SetTargetCurrency();

                // The arguments (1, 1, true) force the calculation, report errors in a message box
                // and rebuild the article lists.
                UpdatePrice(1, 1, true);
                UpdCtrlsTotals();

                this.m_pManager.CursorDefault();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Searches the child orders of the current order for the one matching both the supplier
        /// address id and the surface type, and returns the pointer that the search call gives
        /// back.
        /// </summary>
        private unsafe H_OrderNew* FindSecondLevelOrder(H_DbId* SupplierAddressID, int iSurfaceType)
        {
            H_OrderNew* result = CcsMFC2CLR.Api.FindSubOrderBySupplierAndSurface(CcsMFC2CLR.Api.GetChildOrders(this.CurrentOrderDialog.GetOrder()), SupplierAddressID, iSurfaceType);

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Builds a combo entry for a sub-order. The text comes from GetSupplierItemText, and the
        /// tag holds the sub-order with its surface type so a selected entry can be traced back to
        /// both.
        /// </summary>
        private unsafe DevComponents.Editors.ComboItem CreateSupplierItem(H_OrderNew* pSubOrder)
        {
            DevComponents.Editors.ComboItem comboItem = new DevComponents.Editors.ComboItem();
            comboItem.Text = GetSupplierItemText(pSubOrder);
            comboItem.Tag = new HN_SubOrderDefinitionItem(CcsMFC2CLR.Api.GetSubOrder(pSubOrder), CcsMFC2CLR.Api.GetSurfaceType(pSubOrder));

            GC.KeepAlive(this);
            return comboItem;
        }

        /// <summary>
        /// The job-related data button is enabled only when the specific article list has at least
        /// one row. With zero rows it is disabled.
        /// </summary>
        private void Enable_BTN_JobRelatedData()
        {
            this.BTN_JobRelateddata.Enabled = this.m_SpecificArticleListForm.GetListView().RowCount > 0;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Repeats the price update for the second-level list. The update runs only when that list
        /// and its order dialog both exist, and the list is rebuilt only when bWithRebuildList is
        /// true.
        /// </summary>
        private void UpdatePriceSecondLevelArticleList(int a_bForce, int bWithErrorMsg, bool bWithRebuildList)
        {
            if (m_SecondLevelArticleListForm != null)
            {
                if (m_SecondLevelArticleListForm.CurrentOrderDialog != null)
                {
                    m_SecondLevelArticleListForm.CurrentOrderDialog.UpdatePrice(a_bForce, bWithErrorMsg);
                }

                if (bWithRebuildList == true)
                {
                    // ListAlreadyShown is reset before RebuildList, so the list is treated as not
                    // yet shown when it is rebuilt.
                    m_SecondLevelArticleListForm.ListAlreadyShown = false;
                    m_SecondLevelArticleListForm.RebuildList();
                }
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reads the selected calculation table into the order's calculation selection and marks it
        /// as changed. It does nothing when there is no dialog or native order, or when validation
        /// returns -1.
        /// </summary>
        private unsafe void SetCalculationTable()
        {
            if (CurrentOrderDialog != null)
            {       
                H_OrderNew* pOrder = CurrentOrderDialog.GetOrder();
                H_CalculationSelection* OCaSel;

                if (pOrder != null)
                {
                    OCaSel = CcsMFC2CLR.Api.GetCalculationSelection(pOrder);

                    if (CcsMFC2CLR.Api.ValidateCalculationTable(OCaSel, 0, Module1.NoError()) != -1)
                    {
                        // Calculation mode is set to 1 only for the duration of
                        // ReadCalculationTable and back to 0 afterwards, and only then is the
                        // table marked as changed.
                        CcsMFC2CLR.Api.SetCalculationMode(OCaSel, 1);
                        CcsMFC2CLR.Api.ReadCalculationTable(OCaSel);
                        CcsMFC2CLR.Api.SetCalculationMode(OCaSel, 0);
                        CcsMFC2CLR.Api.SetCalculationTableChanged(OCaSel, true);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Sets two labels from the native profile article data: the setup cost, and the surcharge,
        /// which is total bar weight times the surcharge per profile unit of measure. Example: a
        /// weight of 120.5 and a surcharge of 0.8 give 96.4, shown as "96.40".
        /// </summary>
        private unsafe void refreshSetupCostAndSurchargeOfProfile()
        {
            H_OrderNew* _order = this.CurrentOrderDialog.GetOrder();

            double d1 = CcsMFC2CLR.Api.SetupCost(CcsMFC2CLR.Api.GetListArticleProfile(_order));
            double d2 = CcsMFC2CLR.Api.TotalBarsWeight(CcsMFC2CLR.Api.GetListWeightArticleProfile(_order)) * CcsMFC2CLR.Api.SurchargeForProfileUnitOfMeasure(CcsMFC2CLR.Api.GetListArticleProfile(_order));
            double setupCost = d1;
            // The "N2" format gives two decimals with group separators from the current culture.
            this.lSetupCostPriceValue.Text = setupCost.ToString("N2");
            double surchargeOfProfile = d2;
            this.lSurchargeProfileCostPriceValue.Text = surchargeOfProfile.ToString("N2");

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Handles two custom message numbers: 1115 loads the controls from the object, 1116 saves
        /// them back. Every message, these two included, is still passed to the base WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 1115:

                    InitControlsFromObject();
                    break;
                case 1116:
                    SaveControlsToObjects();
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Sets button images and tooltips. Each text comes from a translation lookup by number,
        /// with the given text as fallback. Manager must be set before this runs, since its icon
        /// lists are indexed directly.
        /// </summary>
        protected void SetIcons()
        {
            HN_Translation pLanguage1 = new HN_Translation("WU_ORDER");

            this.BTN_EditObjectInfo.Image = Manager.PermanentDataIconList[31];

            this.toolTip1.SetToolTip(BTN_EditObjectInfo, pLanguage1.Get(1000, "__Information"));



            this.toolTip1.SetToolTip(BTN_SelectSupplierAddress, pLanguage1.Get(1001, "__Select"));
            this.toolTip1.SetToolTip(BTN_EditSupplierAddress, pLanguage1.Get(1002, "__Edit"));

            BTN_EditCalcTableFromDB.Image = Manager.IconList22x20[22];
            this.toolTip1.SetToolTip(BTN_EditCalcTableFromDB, pLanguage1.Get(1002, "__Edit"));

            BTN_EditCalcTable.Image = Manager.IconList22x20[22];
            this.toolTip1.SetToolTip(BTN_EditCalcTable, pLanguage1.Get(1002, "__Edit"));

            BTN_PickerCalcTable.Image = Manager.IconList22x20[37];
            this.toolTip1.SetToolTip(BTN_PickerCalcTable, pLanguage1.Get(1001, "__Select"));

            BTN_DeleteCalcTableInOrder.Image = Manager.IconList22x20[14];
            this.toolTip1.SetToolTip(BTN_DeleteCalcTableInOrder, pLanguage1.Get(1003, "__Delete"));


            this.toolTip1.SetToolTip(BTN_SelectDeliveryAddress, pLanguage1.Get(1001, "__Select"));

            BTN_ListOfExchangeRates.Image = Manager.IconList22x20[22];
            this.toolTip1.SetToolTip(BTN_ListOfExchangeRates, pLanguage1.Get(1002, "__Edit"));

            BTN_PriceForWeight.Image = Manager.IconList22x20[22];
            this.toolTip1.SetToolTip(BTN_PriceForWeight, pLanguage1.Get(1002, "__Edit"));




            toolTip1.SetToolTip(BTN_SelectSupplierAddress, pLanguage1.Get(
                    1001, "__Select"));
            toolTip1.SetToolTip(BTN_EditSupplierAddress, pLanguage1.Get(
                    1002, "__Edit"));
            toolTip1.SetToolTip(BTN_SelectDeliveryAddress, pLanguage1.Get(
                    1001, "__Select"));
            toolTip1.SetToolTip(BTN_EditDeliveryAddress, pLanguage1.Get(
                    1002, "__Edit"));
            toolTip1.SetToolTip(BTN_DeleteDeliveryAddress, pLanguage1.Get(
                    1003, "__Delete"));
            toolTip1.SetToolTip(this.btnSetupCostDetail, pLanguage1.Get(
    301, "__View details"));
            toolTip1.SetToolTip(this.buttonXMLExport, pLanguage1.Get(1017, "__XML Export"));
            toolTip1.SetToolTip(this.buttonXMLImport, pLanguage1.Get(1018, "__XML Import"));



            // A second translation object, in the TOOLTIP section, supplies the texts for the
            // output, availability and split buttons.
            HN_Translation pLanguage2 = new HN_Translation("TOOLTIP");

            if (pLanguage2 != null)
            {
                toolTip1.SetToolTip(this.buttonOutputPrint, pLanguage2.Get(98, "__Print Order"));
                toolTip1.SetToolTip(this.buttonOutputSendEMail, pLanguage2.Get(23, "__E-mail"));
                toolTip1.SetToolTip(this.buttonOutputSendEMailAlvetec, pLanguage2.Get(38, "__E-mail (Com@lu)"));
                toolTip1.SetToolTip(this.btnAvailability, pLanguage2.Get(95, "__Check availabilities"));
                toolTip1.SetToolTip(this.buttonPrintExternalPainting, pLanguage2.Get(96, "__Print external painted articles"));
                toolTip1.SetToolTip(this.BTN_SplitOrder, pLanguage2.Get(97, "__Split Order"));
            }

            // Both translation objects are disposed at the end, once no lookups remain.
            IDisposable disposable2;
           
            disposable2 = pLanguage2;
            if (disposable2 != null)
            {
                disposable2.Dispose();
            }
            IDisposable disposable1;
            
            disposable1 = pLanguage1;
            if (disposable1 != null)
            {
                disposable1.Dispose();
            }


            GC.KeepAlive(this);
        }

        /// <summary>
        /// If any step below throws, constructed stays false and the finally block disposes the control,
        /// so a half-built control is not left behind.
        /// </summary>
        public Dlg_WU_Order()
        {
            // The flag becomes true only after every statement in the try block has run.
            bool constructed = false;

            try
            {
                InitializeComponent();
              
                m_RichTextEditorComments = null;

                
                CurrentOrderDialog = null;

               
                CurrentSecondLevelOrder = null;

                m_RichTextEditorDelivery = null;

                // Input limits for the two table code boxes: 54 characters for the code saved in
                // the order, 50 for the code from the database.
                TXT_CodeCalcTableSavedInOrder.MaxLength = 54;
                TXT_CodeCalcTableFromDb.MaxLength = 50;

                // Both date pickers start at the current local date and time until an order is
                // loaded.
                dtpLastOrderDate.Value = DateTime.Now;
                dtpExpectedDepartureDate.Value = DateTime.Now;

                GC.KeepAlive(this);

                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// Disposes the child editors and list forms, setting each field to null so a second call
        /// skips it. It then disposes the designer components and the second-level order, and calls
        /// FreeUnmanagedResources last.
        /// </summary>
        private void DisposeManagedResources()
        {
            if (this.m_RichTextEditorComments != null)
            {
                this.m_RichTextEditorComments.Dispose();
                this.m_RichTextEditorComments = null;
            }
            if (this.m_RichTextEditorDelivery != null)
            {
                this.m_RichTextEditorDelivery.Dispose();
                this.m_RichTextEditorDelivery = null;
            }
            if (this.m_ArticleListForm != null)
            {
                this.m_ArticleListForm.Dispose();
                this.m_ArticleListForm = null;
            }
            if (this.m_SecondLevelArticleListForm != null)
            {
                this.m_SecondLevelArticleListForm.Dispose();
                this.m_SecondLevelArticleListForm = null;
            }
            if (this.m_SpecificArticleListForm != null)
            {
                this.m_SpecificArticleListForm.Dispose();
                this.m_SpecificArticleListForm = null;
            }
            if (this.components != null)
                this.components.Dispose();
            if (this.m_CurrentSecondLevelOrder != null)
                this.m_CurrentSecondLevelOrder.Dispose();
            this.FreeUnmanagedResources();
        }

        private void FreeUnmanagedResources()
        {
        }


        /// <summary>
        /// Sets the specific article shown in the specific article list
        /// </summary>
        public unsafe void SetOrderSpecificArticles(H_SpecificArticle* apSpecificArticle)
        {
            // The specific article list form must already exist, because it is used here without a
            // null check.
            m_SpecificArticleListForm.CurrentSpecificArticle = apSpecificArticle;

            GC.KeepAlive(this);
        }



        /// <summary>
        /// Triggert die Preisberechnung im MFC- Backend.
        /// </summary>
        /// <param name="a_bForce"> 
        /// Erzwingt Ausführung (auch wenn nichts neu "gemerkt" wurde)
        /// </param> 
        /// <param name="bWithRebuildList">
        /// Wenn == true, dann wird die Artikelliste neu aufgebaut.
        /// </param>
        /// <param name="bWithErrorMsg">
        /// Wenn != 0, dann wird eine ggf. auftretende Müldungen in ein MessageBox ausgegeben.
        /// </param>               
        public unsafe void UpdatePrice(int a_bForce, int bWithErrorMsg, bool bWithRebuildList)
        {
            // The main list is recalculated first and its log file written. The second-level list
            // is updated after that with the same arguments.
            if (m_ArticleListForm != null)
            {
                m_ArticleListForm.CurrentOrderDialog.UpdatePrice(a_bForce, bWithErrorMsg);
                if (bWithRebuildList == true)
                {
                    m_ArticleListForm.ListAlreadyShown = false;
                    m_ArticleListForm.RebuildList();

                    // On a rebuild the setup-cost and surcharge labels are recalculated too,
                    // because they depend on the same profile articles.
                    refreshSetupCostAndSurchargeOfProfile();
                }
            }

            if ((CurrentOrderDialog != null) && (CurrentOrderDialog.GetOrder() != null))
            {
                // The log file is written only when a native order is present, whether or not the
                // main list exists.
                CcsMFC2CLR.Api.WriteLogFile(CurrentOrderDialog.GetOrder());
            }


            UpdatePriceSecondLevelArticleList(a_bForce, bWithErrorMsg, bWithRebuildList);
        }

        /// <summary>
        /// Fixed name of this dialog. It is virtual, so a derived control can return its own name.
        /// </summary>
        public virtual string GetDialogName()
        {
            return "Order control";
        }

        /// <summary>
        /// Check if dialog has variables and expressions.
        /// </summary>
        /// <returns>True, if dialog has variables and expressions. False, otherwise.</returns>
        public virtual bool HasVariables()
        {
            return false;
        }

        /// <summary>
        /// Has an empty body, so calling it clears nothing here.
        /// </summary>
        public virtual void ClearLanguageText()
        {

        }

    }
}
