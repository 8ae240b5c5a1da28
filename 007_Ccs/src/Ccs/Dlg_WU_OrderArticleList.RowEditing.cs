using System;
using System.Data;
using System.Windows.Forms;
using Presentation.StaticConstruction;

namespace Ccs
{
    // The article list's own steps that its handlers call: editing, appending and refreshing one row.
    public partial class Dlg_WU_OrderArticleList
    {
        /// <summary>
        /// The list of aOrder's articles, shown in the order form aOrderForm (whose prices it
        /// refreshes); a transfer list (the split) offers no editing.
        /// </summary>
        public Dlg_WU_OrderArticleList(HN_Manager aManager, HN_Order aOrder, UserControl aOrderForm, E_ORDER_LIST_TYPE aListType, bool aTransfer)
        {
            m_pManager = aManager;
            m_pCurrentOrder = aOrder;
            m_pDlg_WU_Order = aOrderForm;
            m_eOrderArticleListType = aListType;
            m_bListTransfert = aTransfer;
            m_iColorColumnIndex = -1;
            _currentIndexAvailabilities = -1;
            InitializeComponent();
            m_sSortedFiedGrid = Code.Name; // the lines are listed by their article's code
            // The grid is bound to the table's sorted view (RebuildList), which the table's name
            // is no member of: .NET drops the member when the source changes, Mono keeps it.
            L_OrderArticleList.DataMember = "";
            // An image cell without an image (a status or availability not known yet) shows none,
            // as .NET shows it: Mono's grid can't format the empty value as an image.
            L_OrderArticleList.CellFormatting += (sender, e) => { if (e.Value == DBNull.Value && L_OrderArticleList.Columns[e.ColumnIndex] is DataGridViewImageColumn) { e.Value = null; e.FormattingApplied = true; } };
            m_pOrderArticleList = new HN_OrderArticleList(aManager, aOrder); // empty without an order
            Translate();
        }

        /// <summary>Opens the selected article in its own order dialog and refreshes its row.</summary>
        private void EditArticle()
        {
            if (GetListView().SelectedRows.Count == 0)
                return;
            HN_OrderArticle article = GetListView().SelectedRows[0].Cells[0].Value as HN_OrderArticle;
            if (article != null && article.EditArticle(m_pOrderArticleList) != 0)
            {
                (m_pDlg_WU_Order as Dlg_WU_Order)?.ActualizePrices();
                RefreshList(article);
            }
        }

        /// <summary>Lets the user make a new article of the given kind; an accepted one joins the order.</summary>
        private void AppendArticle(CCS_pt_type articleType)
        {
            IDlg_WF_OrderArticle dlg = CreateDlgOrderArticle(articleType);
            Form form = dlg as Form;
            if (form == null)
                return;
            HN_OrderArticle newArticle = null;
            if (form.ShowDialog() == DialogResult.Yes)
            {
                if (dlg is Dlg_WF_OrderLengthArticle lengthDlg) newArticle = lengthDlg.GetNewArticle();
                else if (dlg is Dlg_WF_OrderPieceArticle pieceDlg) newArticle = pieceDlg.GetNewArticle();
                else if (dlg is Dlg_WF_OrderGlassTable glassDlg) newArticle = glassDlg.GetNewArticle();
            }
            form.Dispose();
            if (newArticle != null)
            {
                AppendArticle(newArticle);
                (m_pDlg_WU_Order as Dlg_WU_Order)?.ActualizePrices();
                UpdateSecondLevelOrder();
            }
        }

        /// <summary>A new article joins the native order as one the user added by hand, and is priced in the order.</summary>
        private unsafe void UpdateNewArticle(HN_OrderArticle NewArticle)
        {
            H_OrderNew* order = m_pOrderArticleList.GetCurrOrderNewP();
            if (order != null && NewArticle.Item != null)
                Module1.H_List_Add(Module1.H_OrderNew_GetArticles(order), NewArticle.Item);
            NewArticle.IsManuallyAdded = 1;
            m_pCurrentOrder?.UpdatePrice(NewArticle);
        }

        /// <summary>The second-level orders follow the current order.</summary>
        private unsafe void UpdateSecondLevelOrder()
        {
            UpdateSecondLevelOrder(m_pCurrentOrder != null ? m_pCurrentOrder.GetOrder() : null);
        }

        /// <summary>The first second-level order of the current order (null when it has none).</summary>
        private unsafe H_OrderNew* GetFirstSecondLevelOrder()
        {
            if (m_pCurrentOrder == null || m_pCurrentOrder.GetOrder() == null)
                return null;
            H_OrderDem* dem = Utils.HOrderDemG(m_pCurrentOrder.GetOrder());
            return Utils.KOMSOrderGetCount(dem) > 0 ? Utils.KOMSOrderGetAt(dem, 0) : null;
        }

        /// <summary>An article needs repricing when the user changed or removed it.</summary>
        private bool PriceUpdateRequired(HN_OrderArticle OrderArticle)
        {
            return OrderArticle != null && (OrderArticle.IsModified != 0 || OrderArticle.IsModifiedQuantToOrder != 0 || OrderArticle.IsRemoved != 0);
        }

        /// <summary>The article's native address as text: the key of its row in the availability requests.</summary>
        private unsafe sbyte* GetOrderAddressPtr(HN_OrderArticle OrderArticle)
        {
            IntPtr address = (IntPtr)OrderArticle.Item;
            lock (s_AddressTexts)
            {
                if (!s_AddressTexts.TryGetValue(address, out IntPtr text))
                {
                    text = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(address.ToInt64().ToString("X"));
                    s_AddressTexts.Add(address, text);
                }
                return (sbyte*)text;
            }
        }

        private static readonly System.Collections.Generic.Dictionary<IntPtr, IntPtr> s_AddressTexts = new System.Collections.Generic.Dictionary<IntPtr, IntPtr>();

        /// <summary>Writes the article's values into its row.</summary>
        private void RefreshDataObject(DataRow aRow, HN_EditedObject SelectedObject)
        {
            HN_OrderArticle article = SelectedObject as HN_OrderArticle;
            if (article == null)
                return;
            aRow["Object"] = article;
            aRow["Image"] = Manager.IconList22x20[article.GetIconIndex()];
            aRow["TypeObject"] = ((int)article.TypeObject).ToString();
            aRow["Name"] = article.Code;
            aRow["Description"] = article.Description;
            aRow["SurfaceFinish"] = article.SurfaceFinishDesc;
            aRow["QuantCalc"] = article.QuantCalc;
            aRow["QuantToOrder"] = article.QuantToOrder;
            aRow["QuantPackaged"] = article.QuantPackaged;
            aRow["QuantPackUnit"] = article.QuantPackUnit;
            aRow["PackUnit"] = article.PackUnit;
            aRow["PricePerPackUnit"] = article.PricePerPackUnit;
            aRow["PricePerUnit"] = article.PricePerUnit;
            aRow["PriceTotal"] = article.PriceTotal;
            aRow["PriceTotalDiscount"] = article.PriceTotalDiscount;
            aRow["Lettering"] = article.Lettering;
            aRow["Dimension"] = article.Dimension;
            aRow["JobItemNumber"] = article.ItemNum;
            aRow["JobNumber"] = article.JobNum;
            aRow["Col_Ext_Color"] = article.ExternalColor.ToArgb();
            aRow["Col_Int_Color"] = article.InternalColor.ToArgb();
            aRow["DS_ArticleType"] = article.ArticleSubTypeDescription;
        }
    }
}
