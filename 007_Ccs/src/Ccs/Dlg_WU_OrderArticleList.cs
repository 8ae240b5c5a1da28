/*
 * Shows the articles of one order in a read-only DataGridView bound to TableOrderArticles, with a
 * context menu to add, edit, delete and reactivate articles, column sorting, colour-swatch cells
 * and a stock-availability check. Init walks m_pOrderArticleList and calls InsertObject for each
 * article, and column 3 of every row ("Object") holds the article itself, so row lookups compare
 * that reference. A second instance can be linked as the second-level list and is refreshed after
 * deletions and reactivations. The availability check keys rows by order address in _orderRows,
 * runs each query on a worker thread and marshals the result back to the UI thread. There it fills
 * the rows, updates the WPF progress window and starts the next batch.
 */
using Presentation.StaticConstruction;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MelneRen;
using DevComponents.DotNetBar;
using Kernel.dotnet;
using Kernel.dotnet.WebServices;
using Presentation.WPF;
using Presentation.Winforms.CustomControls;

namespace Ccs
{
    /// <summary>
    /// Affiche la liste des articles composant une commande
    /// </summary>
    public partial class Dlg_WU_OrderArticleList : UserControl, IDlg_WU_ManagedAncestorList
    {
        /// <summary>
        /// Model list behind the grid. Init builds one row per entry, AppendArticle adds to it in
        /// sorted order, and manual deletions remove from it. Init leaves the grid unbound when it
        /// is null. ReleaseResources clears it, disposes it and sets it back to null.
        /// </summary>
        private HN_OrderArticleList m_pOrderArticleList;
        /// <summary>
        /// CreateNewSecondLevelOrder writes this dialog's order and article list directly.
        /// UpdateSecondLevelOrder refreshes this dialog's native indexes and group list and then
        /// rebuilds it. Several callers dereference it without a null check, so it must be set
        /// first.
        /// </summary>
        private Dlg_WU_OrderArticleList m_pSecondLevel_Dlg_WU_OrderArticleList; // dialogue contenant la liste des articles de niveau 2 pour une commande
        /// <summary>
        /// Only used through a cast to Dlg_WU_Order to call ActualizePrices after deletions or
        /// reactivations. The null-conditional call skips that step when the field holds any other
        /// control or is null.
        /// </summary>
        private UserControl m_pDlg_WU_Order;
        /// <summary>
        /// Grid index of the OfferLevel column, painted as a colour swatch. While it is -1,
        /// CellPainting looks for the column by DataPropertyName and stores the first index above 0
        /// that matches.
        /// </summary>
        private int m_iColorColumnIndex;
        /// <summary>
        /// Order whose articles are listed. The second-level count checks and FindSecondLevelOrder
        /// read its native order through GetOrder().
        /// </summary>
        private HN_Order m_pCurrentOrder;
        // The WPF progress window of the availability check, late-bound so that the list loads
        // where WPF can't (Mono): only the check's window needs it.
        private dynamic _progressBar;
        /// <summary>
        /// Maps an article's order address, as a string, to its DataRow so that availability
        /// results can find their row. It stays null until checkForAvailabilities builds it. After
        /// that, InsertObject and DeleteManuallyAddedArticle add and remove entries so it tracks
        /// the table.
        /// </summary>
        private Dictionary<string, DataRow> _orderRows;
        /// <summary>
        /// Number of rows in the current availability run, fixed when the run starts and used as
        /// the denominator of the progress percentage.
        /// </summary>
        private int _nbItemsToCheck;
        /// <summary>
        /// Rows answered so far in the current run. It is reset to 0 at start and grows by each
        /// batch's result size.
        /// </summary>
        private int _nbItemsDone;
        /// <summary>
        /// Position of the next availability batch in _orderRows. The value -1 means all keys go in
        /// a single request and the run ends after its result.
        /// </summary>
        private int _currentIndexAvailabilities;
        /// <summary>
        /// Batch size used when _currentIndexAvailabilities is not -1. It is static, so every
        /// instance shares it.
        /// </summary>
        private static int _intervalAvailabilies = 10;
        /// <summary>
        /// Makes RebuildList build the rows only once. The public ListAlreadyShown setter must
        /// reset it to false before another rebuild has any effect.
        /// </summary>
        private bool m_bListAlreadyShown;
        /// <summary>
        /// HN_LIST_RECAP_TYPE makes the list read-only: editing is disabled and most columns stop
        /// sorting. Edit also requires HN_LIST_ORDER_TYPE.
        /// </summary>
        private E_ORDER_LIST_TYPE m_eOrderArticleListType;
        /// <summary>
        /// Backing field of DoNotLaunchLeaveEvent. Its setter refocuses the grid whenever the value
        /// goes back to false.
        /// </summary>
        private bool m_bDoNotLaunchLeaveEvent;
        /// <summary>
        /// A transfer list also hides the add, edit, delete and activate menu items and the
        /// availability columns, and ignores the Enter key.
        /// </summary>
        private bool m_bListTransfert; // true si la liste est une liste transfert
        /// <summary>
        /// Name of the grid column last sorted. For the availability image columns, this is the
        /// name of their hidden sort column. RefreshGrid and RebuildList sort on it again in
        /// ascending order.
        /// </summary>
        private string m_sSortedFiedGrid;
        private Image m_ImageGroup;
        /// <summary>
        /// Set only by the PermanentDataTypeImage setter, which stores a clone of a shared icon.
        /// The ImagePermanentData getter exposes it.
        /// </summary>
        private Image m_ImagePermanentData;
        private HN_Manager m_pManager;
        /// <summary>
        /// Panel that InsertFormInPanel fills with this control. IsFormInPanel checks whether this
        /// control is still one of the panel's children.
        /// </summary>
        private Panel m_psplitContainer;
        private bool m_bEvent = false;
        /// <summary>
        /// When true, InsertFormInPanel keeps this control's own size instead of copying the
        /// panel's size.
        /// </summary>
        private bool m_bNoOverrideSplitContainerSize;
        private HN_TreeNode m_pCurrentNode;

        /// <summary>
        /// Gestionnaire de popup ouvert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void ContextMenu_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Transfer lists are read-only. The popup hides every item that could change the order
            // and skips the enable logic below.
            if (m_bListTransfert == true)
            {
                MI_AppendPieceArticle.Visible = false;
                MI_AppendLengthArticle.Visible = false;
                MI_AppendGlassTable.Visible = false;
                MI_Edit.Visible = false;
                MI_Delete.Visible = false;
                MI_Activate.Visible = false;
                GC.KeepAlive(this);
                return;
            }

            bool bManuallyAdded = false;
            bool bDeletedArticles = false;

            // Edit needs exactly one selected row whose cell 0 holds an active article (IsRemoved
            // 0), outside a recap list. Multiple selections, removed articles or rows without an
            // article disable it.
            if ((GetListView().SelectedRows.Count == 1)
                && ((GetListView().SelectedRows[0].Cells[0].Value as HN_OrderArticle) is HN_OrderArticle SelectedOrderArticle)
                && (SelectedOrderArticle.IsRemoved == 0)
                && (m_eOrderArticleListType != E_ORDER_LIST_TYPE.HN_LIST_RECAP_TYPE))
            {
                MI_Edit.Enabled = true;
            }
            else
            {
                MI_Edit.Enabled = false;
            }

            // Scans the selection to learn whether it holds active articles, removed articles or
            // both. bManuallyAdded really records "an active article was seen". The loop stops as
            // soon as both kinds are found, since nothing more can change. Example: a selection of
            // one removed and one active article sets both flags, so Delete and Activate are both
            // enabled.
            for (int i = 0; i < GetListView().SelectedRows.Count; i++)
            {
                if ((GetListView().SelectedRows[i].Cells[0].Value as HN_OrderArticle) is HN_OrderArticle ArticleSelected)
                {
                    if (ArticleSelected.IsRemoved != 0)
                    {
                        bDeletedArticles = true;
                        if (bManuallyAdded)
                            break;
                    }
                    else
                    {
                        bManuallyAdded = true;
                        if (bDeletedArticles)
                            break;
                    }
                }
            }
            // Delete is offered when at least one selected article is still active. DeleteArticles
            // itself later skips the removed ones.
            if (bManuallyAdded && (m_eOrderArticleListType != E_ORDER_LIST_TYPE.HN_LIST_RECAP_TYPE))
            {
                MI_Delete.Enabled = true;
            }
            else
            {
                MI_Delete.Enabled = false;
            }

            // Activate is offered when at least one selected article is removed. ActivateArticles
            // handles only those.
            if (bDeletedArticles && (m_eOrderArticleListType != E_ORDER_LIST_TYPE.HN_LIST_RECAP_TYPE))
            {
                MI_Activate.Enabled = true;
            }
            else
            {
                MI_Activate.Enabled = false;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gestionnaire d'évènement sur le choix 'Modifier'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void MI_Edit_Click(object sender, EventArgs e)
        {
            // Editing applies only to non-transfer lists of the order type. This check also covers
            // the double-click and Enter paths, which both come through here.
            if(!m_bListTransfert && (m_eOrderArticleListType == E_ORDER_LIST_TYPE.HN_LIST_ORDER_TYPE))
            {
                // BeginInvoke queues EditArticle on the message loop, so the edit starts after the
                // click or key handler has returned rather than inside it.
                MFCallBack callback = new MFCallBack(EditArticle);
                BeginInvoke(callback);
            }
        }

        /// <summary>
        /// Gestionnaire d'évènement pour la création d'un article pièce
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void MI_AppendPieceArticle_Click(object sender, EventArgs e)
        {
            // The three creation handlers differ only in the CCS_pt_type they pass to the
            // AppendArticle overload that takes a type.
            AppendArticle(CCS_pt_type.PRODUCTION_DATA_AREA_ARTICLE);
        }

        /// <summary>
        /// Gestionnaire d'évènement pour la création d'un article métrage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void MI_AppendLengthArticle_Click(object sender, EventArgs e)
        {
            AppendArticle(CCS_pt_type.PRODUCTION_DATA_LENGTH_ARTICLE);
        }

        /// <summary>
        /// Gestionnaire d'évènement pour la création d'un article table de vitrage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MI_AppendGlassTable_Click(object sender, EventArgs e)
        {
            AppendArticle(CCS_pt_type.PRODUCTION_DATA_GLASS_TABLE);
        }

        /// <summary>
        /// Gestionnaire d'évènement sur le choix 'Supprimer'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MI_Delete_Click(object sender, EventArgs e)
        {
            DeleteArticles();
        }

        /// <summary>
        /// Gestionnaire d'évènement sur le choix 'Activer'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MI_Activate_Click(object sender, EventArgs e)
        {
            ActivateArticles();
        }

        /// <summary>
        /// Gestionnaire d'évènement sur un double-click de la liste
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void L_ArticleList_DoubleClick(object sender, EventArgs e)
        {
            // The grid is docked to fill this control from (0,0), so this control's client
            // coordinates can serve as grid coordinates for the hit test.
            DataGridView GvListView = GetListView();
            Point curPoint = MousePosition;
            Point clientPoint = PointToClient(curPoint);

            // A double-click on the header row or on empty space below the rows gives RowIndex -1
            // and does nothing.
            if (GvListView.HitTest(clientPoint.X, clientPoint.Y).RowIndex > -1)
            {
                MI_Edit_Click(sender, e);
            }
        }

        /// <summary>
        /// Gère le tri au clic sur une colonne
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void L_ArticleList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Passing false makes a header click toggle the direction: the first click sorts
            // ascending and the next click sorts descending.
            SetSortStatement(GetListView().Columns[e.ColumnIndex],false);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gestion du clic droit sur la liste
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void L_ArticleList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The context menu is attached with SetContextMenuEx. Refreshing item state on
                // right mouse-down makes the menu reflect the selection when it opens. The event
                // arguments are unused, so nulls are passed.
                ContextMenu_PopupOpen(null, null);
            }
        }

        /// <summary>
        /// Gestionnaire d'évènement sur la liste des articles (touches enfoncées)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void L_ArticleList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on a DataGridView normally moves to the next row. Suppressing the key press
            // keeps the selected article in place while it opens for editing.
            if (e.KeyData == Keys.Enter && m_bListTransfert == false)
            {
                MI_Edit_Click(sender, null);
                e.SuppressKeyPress = true; // Prevent "Ding" sound..
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gère l'affichage des cellules de la liste des articles en fonction des gammes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void L_ArticleList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView GvListView = GetListView();
            // Row -1 is the header row, which carries no article and keeps its default painting.
            if (e.RowIndex == -1)
            {
                GC.KeepAlive(this);
                return;
            }
            // Finds the OfferLevel column lazily on the first cell painted in it, so the check
            // works even if the column order changes. Index 0, the hidden Object column, is never
            // taken.
            if (m_iColorColumnIndex == -1)
            {
                // non encore affecté
                if (e.ColumnIndex > 0 && GvListView.Columns[e.ColumnIndex].DataPropertyName == "OfferLevel")
                {
                    m_iColorColumnIndex = e.ColumnIndex;
                }
            }
            // Setting fore, back and both selection colours to the article colour turns the cell
            // into a solid swatch: the text cannot be read and selecting the row does not hide the
            // colour.
            if (e.ColumnIndex == m_iColorColumnIndex)
            {
                // Cell 0 is bound to the row's Object column, which holds the HN_OrderArticle
                // placed there by RefreshDataObject through InsertObject.
                HN_OrderArticle referenceOrderArticle = (HN_OrderArticle)GvListView.Rows[e.RowIndex].Cells[0].Value;
                if (referenceOrderArticle != null)
                {
                    e.CellStyle.BackColor = referenceOrderArticle.Color;
                    e.CellStyle.ForeColor = referenceOrderArticle.Color;
                    e.CellStyle.SelectionBackColor = referenceOrderArticle.Color;
                    e.CellStyle.SelectionForeColor = referenceOrderArticle.Color;
                }
            }
            // Dans la couleur Ext ou Int, on regarde si on a une couleur
            if (GvListView.Columns[e.ColumnIndex].DataPropertyName == "Col_Ext_Color")
            {
                HN_OrderArticle OrderArticle = (HN_OrderArticle)GvListView.Rows[e.RowIndex].Cells[0].Value;
                if (OrderArticle != null)
                {
                    e.CellStyle.BackColor = OrderArticle.ExternalColor;
                    e.CellStyle.ForeColor = OrderArticle.ExternalColor;
                    e.CellStyle.SelectionBackColor = OrderArticle.ExternalColor;
                    e.CellStyle.SelectionForeColor = OrderArticle.ExternalColor;
                }
            }
            else if (GvListView.Columns[e.ColumnIndex].DataPropertyName == "Col_Int_Color")
            {
                HN_OrderArticle OrderArticle = (HN_OrderArticle)GvListView.Rows[e.RowIndex].Cells[0].Value;
                if (OrderArticle != null)
                {
                    e.CellStyle.BackColor = OrderArticle.InternalColor;
                    e.CellStyle.ForeColor = OrderArticle.InternalColor;
                    e.CellStyle.SelectionBackColor = OrderArticle.InternalColor;
                    e.CellStyle.SelectionForeColor = OrderArticle.InternalColor;
                }
            }
            GC.KeepAlive(this);
        }

        // Méthode d'ajout d'un article créé dans la liste
        private void AppendArticle(HN_OrderArticle NewArticle)
        {
            // The steps run in order: UpdateNewArticle prepares the article, AddSorted places it
            // in the model list, and InsertObject adds the row. FindRowObject then selects the row
            // by Code and SurfaceFinishDesc, not by reference.
            UpdateNewArticle(NewArticle);

            m_pOrderArticleList.AddSorted(NewArticle);
            InsertObject(NewArticle);
            FindRowObject(NewArticle);
        }

        /// <summary>
        /// Crée un IDlg_WF_OrderArticle selon le type d'article indiqué
        /// </summary>
        /// <param name="articleType">Type de l'article</param>
        /// <returns>L'interface qui a été créée</returns>
        private unsafe IDlg_WF_OrderArticle CreateDlgOrderArticle(CCS_pt_type articleType)
        {
            // Each supported type gets its editing dialog, built with the manager and the current
            // article list. Any other type returns null, so callers must check the result.
            switch (articleType)
            {
                case CCS_pt_type.PRODUCTION_DATA_LENGTH_ARTICLE:
                    {
                        return new Dlg_WF_OrderLengthArticle(Manager, null, m_pOrderArticleList, true);
                    }
                case CCS_pt_type.PRODUCTION_DATA_AREA_ARTICLE:
                    {
                        return new Dlg_WF_OrderPieceArticle(Manager, null, m_pOrderArticleList, true);
                    }
                case CCS_pt_type.PRODUCTION_DATA_GLASS_TABLE:
                    {
                        return new Dlg_WF_OrderGlassTable(Manager, null, m_pOrderArticleList, true);
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Supprime les articles sélectionnés de la commande
        /// </summary>
        private void DeleteArticles()
        {
            // Raised for the whole operation, including while the confirmation box is shown. Every
            // exit path sets it back to false, and that refocuses the grid.
            DoNotLaunchLeaveEvent = true;
            HN_Translation aTranslation = new HN_Translation("WU_LSTORDA");
            // With nothing selected, the method returns before asking anything.
            if (GetListView().SelectedRows.Count <= 0)
            {
                (aTranslation as IDisposable)?.Dispose();
                DoNotLaunchLeaveEvent = false;
                return;
            }
            // Any answer other than Yes cancels the deletion and leaves the articles untouched.
            if (MessageBox.Show(aTranslation.Get(22, "__Do you really want to delete the selected articles from the order?"),
            aTranslation.Get(23, "__Delete order articles"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                (aTranslation as IDisposable)?.Dispose();
                DoNotLaunchLeaveEvent = false;
                return;
            }
            // Already removed articles are filtered out, so deleting a mixed selection affects
            // only the active ones.
            OrderArticleList NotDeletedOrderArticles = GetNotDeletedOrderArticles(GetSelectedOrderArticles());
            PriceUpdateRequired(NotDeletedOrderArticles);
            for (int i = 0; i < NotDeletedOrderArticles.ArticleCount(); i++)
            {
                DeleteArticle(NotDeletedOrderArticles[i]);
            }
            (m_pDlg_WU_Order as Dlg_WU_Order)?.ActualizePrices();
            UpdateSecondLevelOrder();
            (aTranslation as IDisposable)?.Dispose();
            DoNotLaunchLeaveEvent = false;
        }

        /// <summary>
        /// Supprime l'article donné de la commande et retire l'objet modèle de l'article
        /// </summary>
        /// <param name="OrderArticle">Article à supprimer</param>
        private void DeleteArticle(HN_OrderArticle OrderArticle)
        {
            // Articles with IsManuallyAdded 0 are only flagged as removed: their row stays and
            // Activate can bring them back. Manually added ones are removed from the table, the
            // address map and the model list.
            if (OrderArticle.IsManuallyAdded == 0)
            {
                DeleteNotManuallyAddedArticle(OrderArticle);
            }
            else
            {
                DeleteManuallyAddedArticle(OrderArticle);
            }
        }

        /// <summary>
        /// Supprime les articles non manuellement ajouté de la commande
        /// </summary>
        /// <param name="OrderArticle">Article à supprimer</param>
        private void DeleteNotManuallyAddedArticle(HN_OrderArticle OrderArticle)
        {
            // The flag change is copied into the row by RefreshList, and the row stays in the
            // grid.
            OrderArticle.IsRemoved = 1;
            RefreshList(OrderArticle);
        }

        /// <summary>
        /// Supprime les articles manuellement ajouté de la commande et la table de couple adresse référence
        /// </summary>
        /// <param name="OrderArticle">Article à supprimer</param>
        private unsafe void DeleteManuallyAddedArticle(HN_OrderArticle OrderArticle)
        {
            // Column 3 is the Object column, so this removes the row holding this article
            // reference.
            DeleteCurrentRow(TableOrderArticles, OrderArticle, 3);
            if (_orderRows != null)
            {
                // The key is built from the order address the same way InsertObject and
                // checkForAvailabilities built it, so the matching entry is removed. The map
                // exists only after an availability check.
                sbyte* pOrderAddress = GetOrderAddressPtr(OrderArticle);
                _orderRows.Remove(new string(pOrderAddress));
            }
            m_pOrderArticleList.Delete(OrderArticle);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Active les articles selectionnés dans la commande
        /// </summary>
        private void ActivateArticles()
        {
            // Focus handling is held off while articles are reactivated and the second-level list
            // is rebuilt. Setting it back to false at the end refocuses the grid.
            DoNotLaunchLeaveEvent = true;
            OrderArticleList DeletedOrderArticles = GetDeletedOrderArticles(GetSelectedOrderArticles());
            var selectedRows = new List<int>();
            // The selected row indexes are saved before reactivation, because the row refreshes
            // and the second-level update can change the selection. With full-row selection, each
            // selected row contributes one entry per selected cell, so an index can appear many
            // times. Selecting it again repeatedly is harmless.
            int iMax = L_OrderArticleList.GetCellCount(DataGridViewElementStates.Selected);
            if (iMax > 0)
            {
                for (int i = 0; i < iMax; i++)
                {
                    selectedRows.Add(L_OrderArticleList.SelectedCells[i].RowIndex);
                }
            }
            for (int i = 0; i < DeletedOrderArticles.ArticleCount(); i++)
            {
                ActivateArticle(DeletedOrderArticles[i]);
            }
            UpdateSecondLevelOrder();
            // The saved indexes are applied again by position. This works because reactivation
            // refreshes rows in place rather than adding or removing them.
            L_OrderArticleList.ClearSelection();
            foreach(int selectedRow in selectedRows)
            {
                L_OrderArticleList.Rows[selectedRow].Selected = true;
            }
            (m_pDlg_WU_Order as Dlg_WU_Order)?.ActualizePrices();
            DoNotLaunchLeaveEvent = false;
        }

        /// <summary>
        /// Active un article dans la commande
        /// </summary>
        /// <param name="OrderArticle">Article à activer</param>
        private void ActivateArticle(HN_OrderArticle OrderArticle)
        {
            // Activate on the model changes the article's state, and RefreshList then copies the
            // new state into its row and refreshes the lettering columns.
            OrderArticle.Activate();
            RefreshList(OrderArticle);
        }

        /// <summary>
        /// Finds the row whose aColumn cell holds the same reference as SelectedObject and
        /// refreshes only that first match. Rows are read from aTable.Rows in table order, not in
        /// the sorted view's order. The loop bound comes from DefaultView.Count.
        /// </summary>
        public virtual void RefreshDataInList(DataTable aTable, HN_EditedObject SelectedObject, int aColumn)
        {

            int i;
            int Count = aTable.DefaultView.Count;
            for (i = 0; i < Count; i++)
            {
                DataRow aRow = aTable.Rows[i];
                if (SelectedObject == (HN_EditedObject)aRow[aColumn])
                {
                    RefreshDataObject(aRow, SelectedObject);
                    break;
                }
            }
        }

        /// <summary>
        /// Same scan on TableOrderArticles column 3, using an as-cast with a null guard. A null
        /// SelectedObject therefore never matches, even against a row whose Object is not an
        /// article.
        /// </summary>
        private void RefreshDataInList(HN_OrderArticle SelectedObject)
        {

            int i;
            int Count = TableOrderArticles.DefaultView.Count;
            for (i = 0; i < Count; i++)
            {
                DataRow aRow = TableOrderArticles.Rows[i];
                if (SelectedObject == aRow[3] as HN_OrderArticle && SelectedObject != null)
                {
                    RefreshDataObject(aRow, SelectedObject);
                    break;
                }
            }
        }

        /// <summary>
        /// Renvoi la liste des articles de commandes sélectionnés dans la liste visuelle
        /// </summary>
        /// <returns>liste des articles</returns>
        private unsafe OrderArticleList GetSelectedOrderArticles()
        {
            OrderArticleList OrderArticleList = new OrderArticleList();
            // Walks the selection from last to first, so the list is in reverse selection order.
            // Selected rows whose cell 0 holds no HN_OrderArticle are skipped.
            for (int i = GetListView().SelectedRows.Count - 1; i >= 0; i--)
            {
                if ((GetListView().SelectedRows[i].Cells[0].Value as HN_OrderArticle) is HN_OrderArticle OrderArticle)
                {
                    OrderArticleList.push_back(OrderArticle);
                }
            }
            GC.KeepAlive(this);
            return OrderArticleList;
        }

        /// <summary>
        /// Renvoi la liste des articles non supprimés de la liste des articles de la commande
        /// </summary>
        /// <param name="OrderArticleList">Liste des articles</param>
        /// <returns>Liste des articles non supprimés</returns>
        private unsafe OrderArticleList GetNotDeletedOrderArticles(OrderArticleList OrderArticleList)
        {
            // Keeps only articles with IsRemoved exactly 0. An empty input gives an empty list.
            OrderArticleList NotDeletedOrderArticles = new OrderArticleList();
            for (int i = 0; i < OrderArticleList.ArticleCount(); i++)
            {
                if (OrderArticleList[i] is HN_OrderArticle OrderArticle && OrderArticle.IsRemoved == 0)
                {
                    NotDeletedOrderArticles.push_back(OrderArticle);
                }
            }
            GC.KeepAlive(this);
            return NotDeletedOrderArticles;
        }

        /// <summary>
        /// Renvoi la liste des articles supprimés de la liste des articles de la commande
        /// </summary>
        /// <param name="OrderArticleList">Liste des articles</param>
        /// <returns>Liste des articles supprimés</returns>
        private unsafe OrderArticleList GetDeletedOrderArticles(OrderArticleList OrderArticleList)
        {
            // Keeps only articles with IsRemoved exactly 1. An article with any other IsRemoved
            // value lands in neither this list nor the not-deleted one.
            OrderArticleList DeletedOrderArticles = new OrderArticleList();
            for (int i = 0; i < OrderArticleList.ArticleCount(); i++)
            {
                if (OrderArticleList[i] is HN_OrderArticle OrderArticle && OrderArticle.IsRemoved == 1)
                {
                    DeletedOrderArticles.push_back(OrderArticle);
                }
            }
            GC.KeepAlive(this);
            return DeletedOrderArticles;
        }

        /// <summary>
        /// Renvoi vrai s'il n'y avait et s'il n'y a toujours pas de commande de second niveau
        /// </summary>
        /// <param name="iOldSecondLevelOrdersCount"></param>
        /// <returns>booléen</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool SecondLevelOrdersAreEmpty(int iOldSecondLevelOrdersCount)
        {
            // Compares the second-level order count taken before an operation with the native
            // count now. Example: old 0 and now 0 means still empty. InsertFirstSecondLevelOrder
            // gives true for old 0 and now 1, and AllSecondLevelOrdersAreDeleted gives true for
            // old 2 and now 0. The one-byte return marshalling lets native callers read the result
            // as a single-byte bool.
            bool result = iOldSecondLevelOrdersCount == 0 && Utils.KOMSOrderGetCount(Utils.HOrderDemG(m_pCurrentOrder.GetOrder())) == 0;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Renvoi vrai si la première commande de second niveau vient d'être créée
        /// </summary>
        /// <param name="iOldSecondLevelOrdersCount"></param>
        /// <returns>booléen</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool InsertFirstSecondLevelOrder(int iOldSecondLevelOrdersCount)
        {
            // True only when exactly one second-level order now exists and none existed before.
            // Old 0 and now 2 gives false.
            bool result = iOldSecondLevelOrdersCount == 0 && Utils.KOMSOrderGetCount(Utils.HOrderDemG(m_pCurrentOrder.GetOrder())) == 1;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Renvoi vrai si tous les second niveau commande on été supprimés
        /// </summary>
        /// <param name="iOldSecondLevelOrdersCount"></param>
        /// <returns>booléen</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool AllSecondLevelOrdersAreDeleted(int iOldSecondLevelOrdersCount)
        {
            // True when at least one second-level order existed before and none exists now.
            bool result = iOldSecondLevelOrdersCount > 0 && Utils.KOMSOrderGetCount(Utils.HOrderDemG(m_pCurrentOrder.GetOrder())) == 0;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Crée une nouvelle commande de second niveau pour la liste en cours
        /// </summary>
        /// <returns>Pointeur sur la nouvelle commande</returns>
        private unsafe H_OrderNew* CreateNewSecondLevelOrder()
        {
            // A new HN_Order is built from the current order and given a fresh article list, both
            // stored on the second-level dialog. That dialog must already be set, since it is
            // dereferenced without a check.
            m_pSecondLevel_Dlg_WU_OrderArticleList.CurrentOrderDialog = new HN_Order(m_pCurrentOrder, Manager);
            m_pSecondLevel_Dlg_WU_OrderArticleList.m_pOrderArticleList = new HN_OrderArticleList(Manager, m_pSecondLevel_Dlg_WU_OrderArticleList.CurrentOrderDialog);
            GC.KeepAlive(this);
            return GetFirstSecondLevelOrder();
        }

        /// <summary>
        /// Parcourt la liste des commandes de second niveau dans la commande en cours pour trouver celle donnée.
        /// </summary>
        /// <param name="SupplierID"></param>
        /// <param name="SurfaceType"></param>
        /// <returns>Pointeur sur la commande courante</returns>
        private unsafe H_OrderNew* FindSecondLevelOrder(DbIdHandle* SupplierID, int SurfaceType)
        {
            // Returns null when there is no current order or no native order behind it. Otherwise
            // KOMSOrderGet looks up the second-level order matching the supplier ID and surface
            // type.
            H_OrderNew* FindedSecondLevelOrder = m_pCurrentOrder != null && m_pCurrentOrder.GetOrder() != null ?
                Utils.KOMSOrderGet(Utils.HOrderDemG(m_pCurrentOrder.GetOrder()), SupplierID, SurfaceType) : null;
            GC.KeepAlive(this);
            return FindedSecondLevelOrder;
        }

        /// <summary>
        /// Renvoi vrai s'il nécessaire d'appeler la gestion du prix
        /// </summary>
        /// <param name="OrderArticleList">liste des articles</param>
        /// <returns>Besoin de mettre à jour</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool PriceUpdateRequired(OrderArticleList OrderArticleList)
        {
            // Stops at the first article that needs a price update. An empty list returns false.
            for (int i = 0; i < OrderArticleList.ArticleCount(); i++)
            {
                if (PriceUpdateRequired(OrderArticleList[i]))
                {
                    return true;
                }
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Fixe le statement de tri sur une colonne, applique le statement, change le statement pour changer le sens de tri
        /// </summary>
        /// <param name="newColumn">colonne sur laquelle appliqué le tri</param>
        private unsafe void SetSortStatement(DataGridViewColumn newColumn, [MarshalAs(UnmanagedType.U1)] bool bSetASCMode)
        {
            // Columns marked NotSortable are ignored. DisableSortColumnAndMenu relies on this to
            // freeze sorting in recap lists.
            if (newColumn.SortMode == DataGridViewColumnSortMode.NotSortable)
            {
                GC.KeepAlive(this);
                return;
            }
            
            // The availability columns show icons, which cannot be ordered, so sorting is moved to
            // their hidden integer companion columns. These hold 1 for OK, 2 for NO and 3 for any
            // other answer. Example: an ascending sort lists available articles first.
            if (newColumn.DataPropertyName == "Availability")
            {
                newColumn = GetListView().Columns["AvailabilitySortCol"];
            }
            else if (newColumn.DataPropertyName == "AvailabilityBaseSF")
            {
                newColumn = GetListView().Columns["AvailabilityBaseSFSortCol"];
            }
            // Records the column actually sorted, possibly a hidden sort column, so RefreshGrid
            // and RebuildList can sort on it again.
            m_sSortedFiedGrid = newColumn.Name;

            // Forced ascending order is used when the grid is refilled, so the current order is
            // shown again instead of being flipped by the toggle below.
            if (bSetASCMode) // Réafficher les données déjà triées sans déclencher de retri dans l'autre sens
            {
                dataSetOrderArticle.Tables[0].DefaultView.Sort = newColumn.DataPropertyName + " ASC";
                // Assigning the view as DataSource again binds the grid to the sorted view.
                GetListView().DataSource = dataSetOrderArticle.Tables[0].DefaultView;
                newColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            }
            else
            {
                // The toggle reads the glyph as the current direction: Ascending becomes
                // Descending, and None or Descending becomes Ascending.
                if (newColumn.HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    dataSetOrderArticle.Tables[0].DefaultView.Sort = newColumn.DataPropertyName + " DESC";
                    GetListView().DataSource = dataSetOrderArticle.Tables[0].DefaultView;
                    newColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    dataSetOrderArticle.Tables[0].DefaultView.Sort = newColumn.DataPropertyName + " ASC";
                    GetListView().DataSource = dataSetOrderArticle.Tables[0].DefaultView;
                    newColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            }
            // The glyph was set on the hidden sort column, so it is copied to the visible image
            // column the user clicked.
            if (newColumn.DataPropertyName == "AvailabilitySortCol")
            {
                GetListView().Columns["Availability"].HeaderCell.SortGlyphDirection = newColumn.HeaderCell.SortGlyphDirection;
            }
            else if (newColumn.DataPropertyName == "AvailabilityBaseSFSortCol")
            {
                GetListView().Columns["AvailabilityBaseSF"].HeaderCell.SortGlyphDirection = newColumn.HeaderCell.SortGlyphDirection;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Applique la traduction sur les colonnes du tableau et sur les éléments de menu
        /// </summary>
        private unsafe void Translate()
        {
            // Numbers are message IDs in the "WU_LSTORDA" translation set. Get falls back to the
            // item's current text when an ID has no translation. The icons come from Manager's
            // icon lists, so Manager must be set before this runs.
            HN_Translation aTranslation = new HN_Translation("WU_LSTORDA");
            aTranslation.Translate(Code, 2);
            aTranslation.Translate(Description, 3);
            aTranslation.Translate(SurfaceFinish, 4);
            aTranslation.Translate(ClassName, 5);
            aTranslation.Translate(Dimension, 6);
            aTranslation.Translate(QuantCalc, 7);
            aTranslation.Translate(QuantToOrder, 8);
            aTranslation.Translate(PackUnit, 25);
            aTranslation.Translate(QuantPackaged, 9);
            aTranslation.Translate(QuantPackUnit, 10);
            aTranslation.Translate(PricePerPackUnit, 11);
            aTranslation.Translate(PricePerUnit, 12);
            aTranslation.Translate(PriceTotal, 13);
            aTranslation.Translate(PriceTotalDiscount, 14);
            aTranslation.Translate(Lettering, 21);
            aTranslation.Translate(Col_Ext_Color, 29);
            aTranslation.Translate(Col_Int_Color, 30);
            aTranslation.Translate(OfferLevel, 26);
            aTranslation.Translate(JobItemNumber, 27);
            aTranslation.Translate(JobNumber, 28);
            aTranslation.Translate(Availability, 31);
            aTranslation.Translate(PaintedFaces, 34);
            aTranslation.Translate(DGV_ArticleType, 35);
            aTranslation.Translate(AvailabilityBaseSF, 38);
            aTranslation.Translate(GeorgianBarDescription, 39);
            aTranslation.Translate(HasIncludedGeorgianBar, 40);
            aTranslation.Translate(OrderNumber, 41);
            MI_AppendPieceArticle.Text = aTranslation.Get(15, MI_AppendPieceArticle.Text);
            MI_AppendLengthArticle.Text = aTranslation.Get(16, MI_AppendLengthArticle.Text);
            MI_AppendGlassTable.Text = aTranslation.Get(17, MI_AppendGlassTable.Text);
            MI_Edit.Text = aTranslation.Get(18, MI_Edit.Text);
            MI_Delete.Text = aTranslation.Get(20, MI_Delete.Text);
            MI_Activate.Text = aTranslation.Get(24, MI_Activate.Text);
            MI_AppendPieceArticle.Image = Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.PRODUCTION_DATA_AREA_ARTICLE)];
            MI_AppendLengthArticle.Image = Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.PRODUCTION_DATA_LENGTH_ARTICLE)];
            MI_AppendGlassTable.Image = Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(CCS_pt_type.PRODUCTION_DATA_GLASS_TABLE)];
            MI_Edit.Image = Manager.IconList22x20[22];
            MI_Delete.Image = Manager.IconList22x20[14];
            MI_Activate.Image = Manager.IconList22x20[70];
            aTranslation.Translate(DGV_Weight_Price, 36);
            aTranslation.Translate(DGV_Weight, 37);
            (aTranslation as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Désactive les entêtes de colonne qui ne sont pas disponible en lecture seule et les menu
        /// </summary>
        private void DisableSortColumnAndMenu()
        {
            // Used for recap lists. The menu items are disabled, and the listed columns become
            // NotSortable so SetSortStatement ignores clicks on them. Columns not listed, such as
            // Availability, PaintedFaces and DGV_ArticleType, keep their sort mode.
            MI_AppendPieceArticle.Enabled = false;
            MI_AppendLengthArticle.Enabled = false;
            MI_AppendGlassTable.Enabled = false;
            MI_Edit.Enabled = false;
            MI_Delete.Enabled = false;
            MI_Activate.Enabled = false;
            Code.SortMode = DataGridViewColumnSortMode.NotSortable;
            SurfaceFinish.SortMode = DataGridViewColumnSortMode.NotSortable;
            Description.SortMode = DataGridViewColumnSortMode.NotSortable;
            Lettering.SortMode = DataGridViewColumnSortMode.NotSortable;
            Dimension.SortMode = DataGridViewColumnSortMode.NotSortable;
            QuantToOrder.SortMode = DataGridViewColumnSortMode.NotSortable;
            QuantCalc.SortMode = DataGridViewColumnSortMode.NotSortable;
            PackUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            QuantPackaged.SortMode = DataGridViewColumnSortMode.NotSortable;
            QuantPackUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            PricePerPackUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            PricePerUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            PriceTotal.SortMode = DataGridViewColumnSortMode.NotSortable;
            PriceTotalDiscount.SortMode = DataGridViewColumnSortMode.NotSortable;
            ClassName.SortMode = DataGridViewColumnSortMode.NotSortable;
            OfferLevel.SortMode = DataGridViewColumnSortMode.NotSortable;
            JobItemNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            JobNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            GeorgianBarDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
            HasIncludedGeorgianBar.SortMode = DataGridViewColumnSortMode.NotSortable;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Matches rows by reference through cell 0. The loop does not stop, so if the same object
        /// appears twice the last match ends up selected and scrolled into view. It returns true
        /// for any non-null aObject, whether or not a row matched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool FindRowObject(HN_EditedObject aObject, DataGridView aDataGridView)
        {
            if (aObject == null)
                return false;
            int Count = aDataGridView.Rows.Count;
            for (int i = 0; i < Count; i++)
            {
                HN_EditedObject pObject = (HN_EditedObject)aDataGridView.Rows[i].Cells[0].Value;
                if (aObject == pObject)
                {
                    UnSelectRows();
                    aDataGridView.Rows[i].Selected = true;
                    aDataGridView.FirstDisplayedScrollingRowIndex = i;
                }
            }
            GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// Matches on Code and SurfaceFinishDesc instead of reference, selects the first such row
        /// and scrolls it to the top. A different article with the same code and surface finish
        /// would be the one selected.
        /// </summary>
        private void FindRowObject(HN_OrderArticle aObject)
        {
            if (aObject == null)
                return;
            int Count = GetListView().Rows.Count;
            for (int i = 0; i < Count; i++)
            {
                if (GetListView().Rows[i].Cells[0].Value is HN_OrderArticle pObject 
                    && aObject.Code == pObject.Code 
                    && aObject.SurfaceFinishDesc == pObject.SurfaceFinishDesc)
                {
                    GetListView().ClearSelection();
                    GetListView().Rows[i].Selected = true;
                    GetListView().FirstDisplayedScrollingRowIndex = i;
                    break;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds the next batch of address keys. With index -1 it takes every key at once and
        /// leaves the index at -1. Otherwise it takes up to _intervalAvailabilies keys from the
        /// index and moves the index past them. Example: index 20 with 25 rows takes keys 20 to 24
        /// and sets the index to 25.
        /// </summary>
        private void StartProcessAvailabilities()
        {
            var referencesToCheck = new List<string>();
            var firstIndex = _currentIndexAvailabilities;
            if (firstIndex == -1)
            {
                foreach (var keyValuePair in _orderRows)
                {
                    referencesToCheck.Add(keyValuePair.Key);
                }
            }
            else
            {
                var index = firstIndex;
                for (; index < _currentIndexAvailabilities + _intervalAvailabilies; index++)
                {
                    if (index >= _orderRows.Count)
                        break;

                    var keyValuePair = _orderRows.ElementAt(index);
                    referencesToCheck.Add(keyValuePair.Key);
                }  
                _currentIndexAvailabilities = index;
            }

            // The query itself runs on a new thread with these parameters.
            // ExecuteThreadAvailabilities hands its result back to the UI thread.
            var parameters = new HN_SapStock();
            parameters.SetExecutedFromSumList(false);
            parameters.FillParameters(referencesToCheck, true, true);
            var sapThread = new Thread(ExecuteThreadAvailabilities);
            sapThread.Start(parameters);
            GC.KeepAlive(this);
        }

        private void EndProcessAvailabilities(Dictionary<string, List<string>> result, Thread currentThread)
        {
            // A null window means the user closed the progress dialog (see
            // OnProgressDialogClosed). The result is then dropped and no further batch starts.
            if (_progressBar == null)
                return;

            // The result holds parallel lists under "OrderPtr", "ErrorCode" and "IsBaseSFResult".
            // The length of the first list is the number of answers in this batch.
            if (result != null && result.Count > 0)
            {
                KeyValuePair<string, List<string>> firstPair = result.First();
                var dicoSize = firstPair.Value.Count;
                _nbItemsDone += dicoSize;
                for (int index = 0; index < dicoSize; index++)
                {
                    string keyRow = result["OrderPtr"][index];
                    string availability = result["ErrorCode"][index];
                    // IsBaseSFResult "0" fills the Availability pair of columns. Any other value
                    // fills the AvailabilityBaseSF pair.
                    string columnSrtIndex = result["IsBaseSFResult"][index] == "0" ? "AvailabilitySortCol" : "AvailabilityBaseSFSortCol";
                    string columnName = result["IsBaseSFResult"][index] == "0" ? "Availability" : "AvailabilityBaseSF";
                    // "OK" stores sort key 1 with icon 2, "NO" stores key 2 with icon 0, and any
                    // other code stores key 3 with icon 1. The string keys go into int columns,
                    // which the DataRow converts.
                    if (availability == "OK")
                    {
                        _orderRows[keyRow][columnSrtIndex] = "1";
                        _orderRows[keyRow][columnName] = Manager.IconList16x16[2];
                    }
                    else if (availability == "NO")
                    {
                        _orderRows[keyRow][columnSrtIndex] = "2";
                        _orderRows[keyRow][columnName] = Manager.IconList16x16[0];
                    }
                    else
                    {
                        _orderRows[keyRow][columnSrtIndex] = "3";
                        _orderRows[keyRow][columnName] = Manager.IconList16x16[1];
                    }
                }
            }
            // The run ends when every row has been answered, when the whole set went in one
            // request (-1), or when the index has passed the last key. The window is then closed
            // and cleared.
            if (_nbItemsDone >= _nbItemsToCheck || _currentIndexAvailabilities == -1
                || _currentIndexAvailabilities >= _orderRows.Count)
            {
                _progressBar.Close();
                _progressBar = null;
            }
            else
            {
                // The division is done in integers before the cast. Example: 7 of 25 done gives
                // 700 / 25 = 28 percent.
                _progressBar.ProgressPercentage = (double)((_nbItemsDone * 100) / _nbItemsToCheck);
                _progressBar.ProgressValue = _nbItemsDone;
                _progressBar.Caption = HN_Localization.Translate("WU_LSTORDA", 32, "__{0} on {1} articles done..", _nbItemsDone, _nbItemsToCheck);
                // Starting the next batch from the UI thread chains the batches one after another,
                // each on its own worker thread.
                StartProcessAvailabilities();
            }
        }

        private void ExecuteThreadAvailabilities(object param)
        {
            // Runs on the worker thread. Invoke blocks the worker until the UI thread has applied
            // the result and possibly started the next batch.
            var result = ((HN_SapStock)param).GetAvailabilitiesOf();
            if (InvokeRequired)
                Invoke(new Action<Dictionary<string, List<string>>, Thread>(EndProcessAvailabilities), result, Thread.CurrentThread);
            else
                EndProcessAvailabilities(result, Thread.CurrentThread);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clearing the field is what tells EndProcessAvailabilities to stop after the window is
        /// closed.
        /// </summary>
        private void OnProgressDialogClosed(object sender, EventArgs e)
        {
            _progressBar = null;
        }

        private void OpenProgressBar()
        {
            // Caption starts with no done count. ProgressMaximum is the total row count.
            _progressBar = new Dlg_WPF_ProgressBar(null);
            _progressBar.ShowTitleAndBorderOnly = false;
            _progressBar.ProgressMaximum = (double)_orderRows.Count;
            _progressBar.ProgressPercentage = 0.0;
            _progressBar.ProgressValue = 0.0;
            _progressBar.Caption = HN_Localization.Translate("WU_LSTORDA", 32, "__{0} on {1} articles done..", null, _orderRows.Count);
            _progressBar.Closed += new EventHandler(OnProgressDialogClosed);

            // Setting the WinForms handle as the WPF window's owner keeps the progress window
            // above this control.
            var mfcWindow = new System.Windows.Interop.WindowInteropHelper(_progressBar);
            IntPtr handleMain = this.Handle;
            mfcWindow.Owner = handleMain;

            // ShowDialog blocks until the window closes. Its message loop still processes the
            // Invoke calls from the workers. The method runs through BeginInvoke, so
            // checkForAvailabilities has already started the first batch by then.
            _progressBar.ShowDialog();
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Libère les ressources de la classe
        /// </summary>
        /// <param name="disposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The base Dispose runs in finally, so the control is disposed even if releasing the
            // article list throws.
            if(disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        private void ReleaseResources()
        {
            // The list is cleared and disposed, then set to null, so a second release skips it.
            if (m_pOrderArticleList != null)
            {
                m_pOrderArticleList.Clear(true);
                ((IDisposable)m_pOrderArticleList).Dispose();
                m_pOrderArticleList = null;
            }
            components?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Rafraichi la liste en réappliquant le tri, et en actualisant l'affichage
        /// </summary>
        public virtual void RefreshGrid()
        {
            // Sorts again on the remembered column in forced ascending order, which rebinds the
            // grid to the view.
            SetSortStatement(GetListView().Columns[m_sSortedFiedGrid], true);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Rafraichit la liste
        /// <param name="SelectedObject">objet sélectionné</param>
        /// </summary>
        public virtual void RefreshList(HN_EditedObject SelectedObject)
        {
            // Refreshes the row of this object, then copies lettering and job numbers into every
            // row, since a change to one article can affect the lettering of others.
            RefreshDataInList(TableOrderArticles, SelectedObject, 3);
            RefreshLettering();
        }

        /// <summary>
        /// Insert l'objet fCurrentArticle sur la dernière ligne de la liste
        /// </summary>
        /// <param name="fCurrentArticle">pointeur sur l'objet HN_EditedObject à insérer</param>
        public virtual unsafe void InsertObject(HN_EditedObject fCurrentArticle)
        {
            // The row is filled before it is added to the table. Adding it is what shows it in the
            // bound grid. The cast to HN_OrderArticle throws for any other edited object.
            DataRow aDataRow = TableOrderArticles.NewRow();
            RefreshDataObject(aDataRow, fCurrentArticle);
            HN_OrderArticle pOrderArticle = (HN_OrderArticle)fCurrentArticle;
            if (_orderRows != null)
            {
                // Registers the row under its order address only when an availability check has
                // created the map, so later results and deletions can find it.
                sbyte* pOrderAddress = GetOrderAddressPtr(pOrderArticle);
                _orderRows.Add(new string(pOrderAddress), aDataRow);
            }
            TableOrderArticles.Rows.Add(aDataRow); // Charge automatiquement le dataGrid
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Donne la liste
        /// </summary>
        /// <returns>pointeur sur la liste</returns>
        public virtual DataGridView GetListView()
        {
            // Virtual so a derived list can supply another grid. ActivateArticles,
            // SetPreferredSize and the DoNotLaunchLeaveEvent setter use L_OrderArticleList
            // directly instead.
            return L_OrderArticleList;
        }

        /// <summary>
        /// Met à jour la commande de second niveau dont le pointeur est donné, et la réaffiche
        /// </summary>
        /// <param name="pOrderNew">Pointeur sur la commande dont mettre à jour les indexes</param>
        public unsafe void UpdateSecondLevelOrder(H_OrderNew* pOrderNew)
        {
            // Acts only when a native order is given and the second-level dialog has an order with
            // a native order behind it. The native indexes and group list are refreshed before the
            // list is redrawn. That dialog's RebuildList does nothing unless its ListAlreadyShown
            // is false.
            if (pOrderNew != null && m_pSecondLevel_Dlg_WU_OrderArticleList?.CurrentOrderDialog != null
                && m_pSecondLevel_Dlg_WU_OrderArticleList.CurrentOrderDialog.GetOrder() != null)
            {
                Utils.KOMSOrderRefreshIndex(m_pSecondLevel_Dlg_WU_OrderArticleList.CurrentOrderDialog.GetOrder(), pOrderNew);
                Utils.KOMSOrderRefreshGroupList(m_pSecondLevel_Dlg_WU_OrderArticleList.CurrentOrderDialog.GetOrder());
                m_pSecondLevel_Dlg_WU_OrderArticleList.RebuildList();
                m_pSecondLevel_Dlg_WU_OrderArticleList.RefreshLettering();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Appelle la reconstruction de la liste d'articles
        /// </summary>
        /// <param name="pCurrentList">pointeur sur la liste</param>
        public virtual void RebuildList(HN_List pCurrentList)
        {

        }

        /// <summary>
        /// Reconstruit la liste
        /// </summary>
        public void RebuildList()
        {
            // The rows are built on the first call only. ListAlreadyShown must be set to false to
            // rebuild them.
            if (!m_bListAlreadyShown)
            {
                m_bListAlreadyShown = true;
                m_pOrderArticleList.InitList();
                if (m_bListTransfert)
                {
                    m_pOrderArticleList.SetArticleTypeDescription();
                }
                // Recap lists bind the view without sorting. Other lists sort on the remembered
                // column in ascending order, and that assigns the DataSource.
                if (m_eOrderArticleListType == E_ORDER_LIST_TYPE.HN_LIST_RECAP_TYPE)
                {
                    DisableSortColumnAndMenu();
                    Init();
                    GetListView().DataSource = dataSetOrderArticle.Tables[0].DefaultView;
                }
                else
                {
                    Init();
                    SetSortStatement(GetListView().Columns[m_sSortedFiedGrid],true);
                }

                // The first row is selected only when row headers are visible, which
                // InitializeComponent turns off.
                if (dataSetOrderArticle.Tables[0].DefaultView.Count > 0 && GetListView().RowHeadersVisible)
                {
                    GetListView().ClearSelection();
                    GetListView().Rows[0].Selected = true;
                    GetListView().FirstDisplayedScrollingRowIndex = 0;
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe void RefreshLettering()
        {
            // Copies Lettering, ItemNum and JobNum from each article into its row. The cast
            // assumes column 3 of every row holds an HN_OrderArticle.
            int Count = TableOrderArticles.DefaultView.Count;
            for (int i = 0; i < Count; i++)
            {
                DataRow aRow = TableOrderArticles.Rows[i];
                HN_OrderArticle pObject = (HN_OrderArticle)(HN_EditedObject)aRow[3];
                aRow["Lettering"] = pObject.Lettering;
                aRow["JobItemNumber"] = pObject.ItemNum;
                aRow["JobNumber"] = pObject.JobNum;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Donne un pointeur sur la commande en cours
        /// </summary>
        public HN_Order CurrentOrderDialog
        {
            get
            {
                return m_pCurrentOrder;
            }
            set
            {
                m_pCurrentOrder = value;
            }
        }

        /// <summary>
        /// Donne un pointeur sur la liste d'articles en cours
        /// </summary>
        public HN_OrderArticleList OrderArticleList
        {
            get
            {
                return m_pOrderArticleList;
            }
        }

        /// <summary>
        /// Fixe une dialogue contenant la liste des articles de second niveau de la commande en cours
        /// </summary>
        /// <param name="Dlg"></param>
        public void SetSecondLevel_Dlg_WU_OrderArticleList(Dlg_WU_OrderArticleList Dlg)
        {
            m_pSecondLevel_Dlg_WU_OrderArticleList = Dlg;
        }

        /// <summary>
        /// Donne la dialogue contenant la liste des articles de second niveau de la commande en cours
        /// </summary>
        /// <returns>pointeur sur la dialogue</returns>
        public Dlg_WU_OrderArticleList GetSecondLevel_Dlg_WU_OrderArticleListP()
        {
            return m_pSecondLevel_Dlg_WU_OrderArticleList;
        }

        /// <summary>
        /// Identifie la commande de second niveau en cours
        /// </summary>
        /// <param name="SupplierID"></param>
        /// <param name="SurfaceType"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IdentifyCurrentSecondLevelOrder(DbIdHandle* SupplierID, int* SurfaceType)
        {
            // On success, writes the second-level order's supplier ID and surface type through the
            // caller's pointers. On false, they are left unchanged.
            if (m_pSecondLevel_Dlg_WU_OrderArticleList?.m_pCurrentOrder != null
                 && m_pSecondLevel_Dlg_WU_OrderArticleList.m_pCurrentOrder.GetOrder() != null)
            {
                H_OrderNew* pSecondLevelOrder = m_pSecondLevel_Dlg_WU_OrderArticleList.m_pCurrentOrder.GetOrder();
                Utils.DbIdAssign(SupplierID, Utils.HOrderNewSupplierIDG(pSecondLevelOrder));
                *SurfaceType = Utils.KOMSOrderGetSurfaceType(pSecondLevelOrder);
                GC.KeepAlive(this);
                return true;
            }
            return false;
        }

        public int SetPreferredSize()
        {
            // The grid's preferred height is applied to both the grid and this control, and
            // returned so the host can lay out around it.
            var iReturn = L_OrderArticleList.PreferredSize.Height;
            L_OrderArticleList.Size = new Size(L_OrderArticleList.Width, iReturn);
            Size = L_OrderArticleList.Size;
            GC.KeepAlive(this);
            return iReturn;
        }

        public void SetFocusAndFirstRow()
        {
            GetListView().Focus();
            // Selects the first row without clearing earlier selections, then scrolls it into
            // view.
            if (dataSetOrderArticle.Tables[0].DefaultView.Count > 0)
            {
                GetListView().Rows[0].Selected = true;
                GetListView().FirstDisplayedScrollingRowIndex = 0;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both Init overloads only store the manager. The list and the node are ignored.
        /// </summary>
        public virtual void Init(HN_Manager aManager, HN_List aCurrentList)

        {
            Manager = aManager;
        }

        public virtual void Init(HN_Manager aManager, HN_TreeNode aNode)

        {
            Manager = aManager;
        }

        /// <summary>
        /// Rafraichit la liste
        /// </summary>
        public unsafe void Init()
        {
            // The grid is unbound while the table is cleared and refilled, and it stays unbound
            // here. RebuildList or SetSortStatement binds it again.
            GetListView().DataSource = null;
            if (m_pOrderArticleList == null)
            {
                return;
            }

            TableOrderArticles.Clear();
            int Count = m_pOrderArticleList.Count;
            if (Count > 0)
            {
                // The wait cursor is shown only when there is at least one article to insert.
                m_pManager.CursorWait();
                for (int i = 0; i < Count; i++)
                {
                    HN_OrderArticle fCurrentArticle = (HN_OrderArticle)m_pOrderArticleList[i];
                    InsertObject(fCurrentArticle);
                }
                m_pManager.CursorDefault();
            }
            GC.KeepAlive(this);
        }

        public unsafe void checkForAvailabilities()
        {
            // Availability does not apply to transfer lists, so both availability columns are
            // hidden and no query runs.
            if(m_bListTransfert)
            {
                Availability.Visible = false;
                AvailabilityBaseSF.Visible = false;
                GC.KeepAlive(this);
                return;
            }
            
            // Without valid customer information no query is made. The user gets a message and the
            // columns stay as they were.
            if (!HN_SapStock.AreCustomerInformationsValid())
            {
                MessageBox.Show(HN_Localization.Translate("WU_LSTORDA",33,
                    "__Company Address and/or Braredex Customer Number is not valid"));
                GC.KeepAlive(this);
                return;
            }

            // The address map is built once from the table rows. After that, InsertObject and
            // DeleteManuallyAddedArticle keep it current. Two rows with the same order address
            // would make Dictionary.Add throw.
            if (_orderRows == null)
            {
                int dataRowCount = TableOrderArticles.DefaultView.Count;
                _orderRows = new Dictionary<string, DataRow>();
                for (int j = 0; j < dataRowCount; j++)
                {
                    DataRow dataRow = TableOrderArticles.Rows[j];
                    HN_OrderArticle orderArticle = (HN_OrderArticle)dataRow["Object"];
                    _orderRows.Add(new string(GetOrderAddressPtr(orderArticle)), dataRow);
                }
            }

            // A progress window is opened only when none is shown, so starting a second check
            // during a run reuses the open window.
            if (_progressBar == null)
                BeginInvoke(new Action(OpenProgressBar));

            _nbItemsToCheck = _orderRows.Count;
            _nbItemsDone = 0;
            // Index -1 sends every row in one request, and EndProcessAvailabilities ends the run
            // after that result.
            _currentIndexAvailabilities = -1;

            Availability.Visible = true;
            AvailabilityBaseSF.Visible = true;
            StartProcessAvailabilities();
        }

        public bool ListAlreadyShown
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bListAlreadyShown;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bListAlreadyShown = value;
            }
        }

        public virtual void E_SearchData_TextChanged(string aCode, BindingList<CcsAutoCompleteTextBoxItem> list, ImageList imageList)
        {

        }

        /// <summary>
        /// Supprime la ligne ciblée
        /// </summary>
        /// <param name="aTable">table de données</param>
        /// <param name="SelectedObject">objet à supprimer</param>
        /// <param name="aColumn">colonne à lire pour la vérification</param>
        public virtual void DeleteCurrentRow(DataTable aTable, HN_EditedObject SelectedObject, int aColumn)
        {

            int i;
            int Count = aTable.DefaultView.Count;
            for (i = 0; i < Count; i++)
            {
                DataRow aRow = aTable.Rows[i];
                if (SelectedObject == (HN_EditedObject)aRow[aColumn])
                {
                    aTable.Rows.Remove(aRow);
                    break;
                }
            }
            GC.KeepAlive(this);
        }

        public virtual void CheckMenu()
        {

        }

        /// <summary>
        /// Supprime la ligne de la liste qui est associée avec l'objet aObject
        /// </summary>
        /// <param name="SelectedObject">objet à supprimer de la liste</param>
        public virtual void DeleteRow(HN_EditedObject SelectedObject)
        {

        }

        /// <summary>
        /// Déselectionne toutes les lignes de la liste
        /// </summary>
        public virtual void UnSelectRows()
        {
            GetListView().ClearSelection();
            GC.KeepAlive(this);
        }

        public virtual void EditByEnter(string aCode)
        {

        }

        public bool DoNotLaunchLeaveEvent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bDoNotLaunchLeaveEvent;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Going back to false gives the grid the focus again. DeleteArticles and
                // ActivateArticles rely on this when they finish.
                m_bDoNotLaunchLeaveEvent = value;
                if (value == false)
                    L_OrderArticleList.Focus();
                GC.KeepAlive(this);
            }
        }

        public Image ImageGroup
        {
            get
            {
                return m_ImageGroup;
            }
        }

        public Image ImagePermanentData
        {
            get
            {
                return m_ImagePermanentData;
            }
        }
        public CCS_pt_type PermanentDataTypeImage
        {
            set
            {
                // The clone gives this control its own image, separate from the shared icon list
                // entry.
                m_ImagePermanentData = (Image)Manager.PermanentDataIconList[HN_PermanentDataListItem.PermanentDataItemList.IconByID(value)].Clone();
                GC.KeepAlive(this);
            }
        }
         
        public virtual void InsertFormInPanel()
        {
            // Anything already in the panel is removed, and this control takes its place, filling
            // the panel.
            if (m_psplitContainer != null)
            {
                m_psplitContainer.Controls.Clear();
                m_psplitContainer.Controls.Add(this);
                if (!m_bNoOverrideSplitContainerSize)
                {
                    Size = m_psplitContainer.Size;
                }
                Dock = DockStyle.Fill;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool CheckValidityOfDialogInputData()
        {
            return true;
        }

        public virtual void SaveBackupState(PermanentDataTabControl.BackupState state)
        {

        }

        public virtual HN_TreeNode CurrentNode
        {
            get
            {
                return m_pCurrentNode;
            }
            set
            {
                m_pCurrentNode = value;
            }
        }

        public virtual bool NoOverrideSplitContainerSize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bNoOverrideSplitContainerSize;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Turning it on drops the minimum size and fills the parent, so the control
                // follows the host instead of forcing a size.
                m_bNoOverrideSplitContainerSize = value;
                if (value == true)
                {
                    MinimumSize = new Size(0, 0);
                    Dock = DockStyle.Fill;
                }
            }
        }

        public virtual Panel SpliterContainer
        {
            get
            {
                return m_psplitContainer;
            }
            set
            {
                m_psplitContainer = value;
            }
        }

        public virtual HN_Manager Manager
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

        public virtual bool IsFormInPanel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // True only when a panel is set and this control is still among its children.
                bool bReturn = false;
                if (m_psplitContainer != null)
                {
                    m_psplitContainer.Controls.IndexOf(this);
                    bReturn = m_psplitContainer.Controls.IndexOf(this) != -1 ? true : false;
                }
                return bReturn;
            }
        }

        /// <summary>
        /// Initialise les composants
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_OrderArticleList));
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            var dataGridViewCellStyle7 = new DataGridViewCellStyle();
            var dataGridViewCellStyle8 = new DataGridViewCellStyle();
            var dataGridViewCellStyle9 = new DataGridViewCellStyle();
            var dataGridViewCellStyle10 = new DataGridViewCellStyle();
            var dataGridViewCellStyle11 = new DataGridViewCellStyle();
            var dataGridViewCellStyle12 = new DataGridViewCellStyle();
            var dataGridViewCellStyle17 = new DataGridViewCellStyle();
            var dataGridViewCellStyle13 = new DataGridViewCellStyle();
            var dataGridViewCellStyle14 = new DataGridViewCellStyle();
            var dataGridViewCellStyle15 = new DataGridViewCellStyle();
            var dataGridViewCellStyle16 = new DataGridViewCellStyle();
            dataColumn1 = new DataColumn();
            dataColumn2 = new DataColumn();
            dataColumn3 = new DataColumn();
            dataColumn5 = new DataColumn();
            dataColumn6 = new DataColumn();
            dataColumn7 = new DataColumn();
            dataColumn8 = new DataColumn();
            dataColumn9 = new DataColumn();
            dataColumn10 = new DataColumn();
            dataColumn11 = new DataColumn();
            dataColumn12 = new DataColumn();
            contextMenuBar1 = new ContextMenuBar();
            CM_ListeArticle = new ButtonItem();
            MI_AppendPieceArticle = new ButtonItem();
            MI_AppendLengthArticle = new ButtonItem();
            MI_AppendGlassTable = new ButtonItem();
            MI_Edit = new ButtonItem();
            MI_Delete = new ButtonItem();
            MI_Activate = new ButtonItem();
            L_OrderArticleList = new DataGridView();
            dataSetOrderArticle = new DataSet();
            TableOrderArticles = new DataTable();
            dataColumn18 = new DataColumn();
            dataColumn13 = new DataColumn();
            dataColumn14 = new DataColumn();
            dataColumn15 = new DataColumn();
            dataColumn16 = new DataColumn();
            dataColumn17 = new DataColumn();
            dataColumn19 = new DataColumn();
            dataColumn20 = new DataColumn();
            dataColumn21 = new DataColumn();
            dataColumn22 = new DataColumn();
            dataColumn23 = new DataColumn();
            dataColumn24 = new DataColumn();
            dataColumn25 = new DataColumn();
            dcAvailability = new DataColumn();
            dcAvailabilityBaseSF = new DataColumn();
            dataColumn27 = new DataColumn();
            DS_ArticleType = new DataColumn();
            dcAvailabilitySortCol = new DataColumn();
            dcAvailabilityBaseSFSortCol = new DataColumn();
            DS_Weight = new DataColumn();
            DS_Weight_Price = new DataColumn();
            dataColumn26 = new DataColumn();
            dataColumn28 = new DataColumn();
            dataColumn29 = new DataColumn();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            TypeObject = new DataGridViewTextBoxColumn();
            Status = new DataGridViewImageColumn();
            DataIntegrity = new DataGridViewImageColumn();
            Image = new DataGridViewImageColumn();
            DGV_ArticleType = new DataGridViewTextBoxColumn();
            AvailabilitySortCol = new DataGridViewTextBoxColumn();
            Availability = new DataGridViewImageColumn();
            AvailabilityBaseSFSortCol = new DataGridViewTextBoxColumn();
            AvailabilityBaseSF = new DataGridViewImageColumn();
            OfferLevel = new DataGridViewTextBoxColumn();
            Code = new DataGridViewTextBoxColumn();
            SurfaceFinish = new DataGridViewTextBoxColumn();
            Col_Ext_Color = new DataGridViewTextBoxColumn();
            Col_Int_Color = new DataGridViewTextBoxColumn();
            Description = new DataGridViewTextBoxColumn();
            HasIncludedGeorgianBar = new DataGridViewTextBoxColumn();
            GeorgianBarDescription = new DataGridViewTextBoxColumn();
            QuantToOrder = new DataGridViewTextBoxColumn();
            QuantCalc = new DataGridViewTextBoxColumn();
            PackUnit = new DataGridViewTextBoxColumn();
            QuantPackaged = new DataGridViewTextBoxColumn();
            QuantPackUnit = new DataGridViewTextBoxColumn();
            PricePerPackUnit = new DataGridViewTextBoxColumn();
            PricePerUnit = new DataGridViewTextBoxColumn();
            PriceTotal = new DataGridViewTextBoxColumn();
            PriceTotalDiscount = new DataGridViewTextBoxColumn();
            Lettering = new DataGridViewTextBoxColumn();
            Dimension = new DataGridViewTextBoxColumn();
            JobItemNumber = new DataGridViewTextBoxColumn();
            JobNumber = new DataGridViewTextBoxColumn();
            ClassName = new DataGridViewTextBoxColumn();
            PaintedFaces = new DataGridViewTextBoxColumn();
            DGV_Weight_Price = new DataGridViewTextBoxColumn();
            DGV_Weight = new DataGridViewTextBoxColumn();
            OrderNumber = new DataGridViewTextBoxColumn();
            var ObjectData = new DataColumn();
            ((System.ComponentModel.ISupportInitialize)contextMenuBar1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)L_OrderArticleList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataSetOrderArticle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TableOrderArticles).BeginInit();
            SuspendLayout();
            // 
            // ObjectData
            // 
            ObjectData.ColumnName = "Object";
            ObjectData.DataType = typeof(object);
            // 
            // dataColumn1
            // 
            dataColumn1.ColumnName = "DataIntegrity";
            dataColumn1.DataType = typeof(object);
            // 
            // dataColumn2
            // 
            dataColumn2.Caption = "Name";
            dataColumn2.ColumnName = "Name";
            // 
            // dataColumn3
            // 
            dataColumn3.ColumnName = "Description";
            // 
            // dataColumn5
            // 
            dataColumn5.ColumnName = "Image";
            dataColumn5.DataType = typeof(object);
            // 
            // dataColumn6
            // 
            dataColumn6.ColumnName = "TypeObject";
            // 
            // dataColumn7
            // 
            dataColumn7.ColumnName = "SurfaceFinish";
            // 
            // dataColumn8
            // 
            dataColumn8.ColumnName = "QuantCalc";
            // 
            // dataColumn9
            // 
            dataColumn9.ColumnName = "QuantToOrder";
            // 
            // dataColumn10
            // 
            dataColumn10.ColumnName = "QuantPackaged";
            // 
            // dataColumn11
            // 
            dataColumn11.ColumnName = "QuantPackUnit";
            // 
            // dataColumn12
            // 
            dataColumn12.ColumnName = "ClassName";
            // 
            // contextMenuBar1
            // 
            contextMenuBar1.Font = new Font("Segoe UI", 9F);
            contextMenuBar1.IsMaximized = false;
            contextMenuBar1.Items.AddRange(new BaseItem[] { CM_ListeArticle });
            contextMenuBar1.Location = new Point(180, 62);
            contextMenuBar1.Name = "contextMenuBar1";
            contextMenuBar1.Size = new Size(249, 25);
            contextMenuBar1.Stretch = true;
            contextMenuBar1.Style = eDotNetBarStyle.StyleManagerControlled;
            contextMenuBar1.TabIndex = 2;
            contextMenuBar1.TabStop = false;
            contextMenuBar1.Text = "contextMenuBar1";
            // 
            // CM_ListeArticle
            // 
            CM_ListeArticle.AutoExpandOnClick = true;
            CM_ListeArticle.Name = "CM_ListeArticle";
            CM_ListeArticle.SubItems.AddRange(new BaseItem[] { MI_AppendPieceArticle, MI_AppendLengthArticle, MI_AppendGlassTable, MI_Edit, MI_Delete, MI_Activate });
            CM_ListeArticle.Text = "Context menu list";
            // 
            // MI_AppendPieceArticle
            // 
            MI_AppendPieceArticle.Name = "MI_AppendPieceArticle";
            MI_AppendPieceArticle.Text = "__New piece article";
            MI_AppendPieceArticle.Click += MI_AppendPieceArticle_Click;
            // 
            // MI_AppendLengthArticle
            // 
            MI_AppendLengthArticle.Name = "MI_AppendLengthArticle";
            MI_AppendLengthArticle.Text = "__New length article";
            MI_AppendLengthArticle.Click += MI_AppendLengthArticle_Click;
            // 
            // MI_AppendGlassTable
            // 
            MI_AppendGlassTable.Name = "MI_AppendGlassTable";
            MI_AppendGlassTable.Text = "__New glass table";
            MI_AppendGlassTable.Click += MI_AppendGlassTable_Click;
            // 
            // MI_Edit
            // 
            MI_Edit.BeginGroup = true;
            MI_Edit.Name = "MI_Edit";
            MI_Edit.Text = "__Edit";
            MI_Edit.Click += MI_Edit_Click;
            // 
            // MI_Delete
            // 
            MI_Delete.BeginGroup = true;
            MI_Delete.Name = "MI_Delete";
            MI_Delete.Text = "__Delete";
            MI_Delete.Click += MI_Delete_Click;
            // 
            // MI_Activate
            // 
            MI_Activate.Name = "MI_Activate";
            MI_Activate.Text = "__Activate";
            MI_Activate.Click += MI_Activate_Click;
            // 
            // L_OrderArticleList
            // 
            L_OrderArticleList.AllowUserToAddRows = false;
            L_OrderArticleList.AllowUserToDeleteRows = false;
            L_OrderArticleList.AllowUserToResizeRows = false;
            L_OrderArticleList.AutoGenerateColumns = false;
            L_OrderArticleList.BackgroundColor = SystemColors.Window;
            L_OrderArticleList.BorderStyle = BorderStyle.None;
            L_OrderArticleList.CellBorderStyle = DataGridViewCellBorderStyle.None;
            L_OrderArticleList.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            L_OrderArticleList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            L_OrderArticleList.ColumnHeadersHeight = 50;
            L_OrderArticleList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            L_OrderArticleList.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1, TypeObject, Status, DataIntegrity, Image, DGV_ArticleType, AvailabilitySortCol, Availability, AvailabilityBaseSFSortCol, AvailabilityBaseSF, OfferLevel, Code, SurfaceFinish, Col_Ext_Color, Col_Int_Color, Description, HasIncludedGeorgianBar, GeorgianBarDescription, QuantToOrder, QuantCalc, PackUnit, QuantPackaged, QuantPackUnit, PricePerPackUnit, PricePerUnit, PriceTotal, PriceTotalDiscount, Lettering, Dimension, JobItemNumber, JobNumber, ClassName, PaintedFaces, DGV_Weight_Price, DGV_Weight, OrderNumber });
            contextMenuBar1.SetContextMenuEx(L_OrderArticleList, CM_ListeArticle);
            L_OrderArticleList.DataMember = "TableOrderArticles";
            L_OrderArticleList.DataSource = dataSetOrderArticle;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            L_OrderArticleList.DefaultCellStyle = dataGridViewCellStyle2;
            L_OrderArticleList.Dock = DockStyle.Fill;
            L_OrderArticleList.GridColor = SystemColors.WindowText;
            L_OrderArticleList.Location = new Point(0, 0);
            L_OrderArticleList.Margin = new Padding(1);
            L_OrderArticleList.Name = "L_OrderArticleList";
            L_OrderArticleList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(200, 200, 200);
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            L_OrderArticleList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            L_OrderArticleList.RowHeadersVisible = false;
            L_OrderArticleList.RowHeadersWidth = 20;
            L_OrderArticleList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            L_OrderArticleList.RowTemplate.DividerHeight = 1;
            L_OrderArticleList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            L_OrderArticleList.Size = new Size(962, 248);
            L_OrderArticleList.TabIndex = 3;
            L_OrderArticleList.CellPainting += L_ArticleList_CellPainting;
            L_OrderArticleList.ColumnHeaderMouseClick += L_ArticleList_ColumnHeaderMouseClick;
            L_OrderArticleList.DoubleClick += L_ArticleList_DoubleClick;
            L_OrderArticleList.KeyDown += L_ArticleList_KeyDown;
            L_OrderArticleList.MouseDown += L_ArticleList_MouseDown;
            // 
            // dataSetOrderArticle
            // 
            dataSetOrderArticle.DataSetName = "dataSetOrderArticle";
            dataSetOrderArticle.Tables.AddRange(new DataTable[] { TableOrderArticles });
            // 
            // TableOrderArticles
            // 
            TableOrderArticles.Columns.AddRange(new DataColumn[] { dataColumn1, dataColumn2, dataColumn3, ObjectData, dataColumn5, dataColumn6, dataColumn7, dataColumn8, dataColumn9, dataColumn10, dataColumn11, dataColumn18, dataColumn12, dataColumn13, dataColumn14, dataColumn15, dataColumn16, dataColumn17, dataColumn19, dataColumn20, dataColumn21, dataColumn22, dataColumn23, dataColumn24, dataColumn25, dcAvailability, dcAvailabilityBaseSF, dataColumn27, DS_ArticleType, dcAvailabilitySortCol, dcAvailabilityBaseSFSortCol, DS_Weight, DS_Weight_Price, dataColumn26, dataColumn28, dataColumn29 });
            TableOrderArticles.TableName = "TableOrderArticles";
            // 
            // dataColumn18
            // 
            dataColumn18.ColumnName = "Lettering";
            // 
            // dataColumn13
            // 
            dataColumn13.ColumnName = "PricePerPackUnit";
            // 
            // dataColumn14
            // 
            dataColumn14.ColumnName = "PricePerUnit";
            // 
            // dataColumn15
            // 
            dataColumn15.ColumnName = "PriceTotal";
            // 
            // dataColumn16
            // 
            dataColumn16.ColumnName = "PriceTotalDiscount";
            // 
            // dataColumn17
            // 
            dataColumn17.ColumnName = "Dimension";
            // 
            // dataColumn19
            // 
            dataColumn19.ColumnName = "Status";
            dataColumn19.DataType = typeof(object);
            // 
            // dataColumn20
            // 
            dataColumn20.ColumnName = "PackUnit";
            // 
            // dataColumn21
            // 
            dataColumn21.ColumnName = "OfferLevel";
            // 
            // dataColumn22
            // 
            dataColumn22.Caption = "JobItemNumber";
            dataColumn22.ColumnName = "JobItemNumber";
            // 
            // dataColumn23
            // 
            dataColumn23.Caption = "JobNumber";
            dataColumn23.ColumnName = "JobNumber";
            // 
            // dataColumn24
            // 
            dataColumn24.Caption = "Col_Ext_Color";
            dataColumn24.ColumnName = "Col_Ext_Color";
            dataColumn24.DataType = typeof(int);
            // 
            // dataColumn25
            // 
            dataColumn25.Caption = "Col_Int_Color";
            dataColumn25.ColumnName = "Col_Int_Color";
            dataColumn25.DataType = typeof(int);
            // 
            // dcAvailability
            // 
            dcAvailability.ColumnName = "Availability";
            dcAvailability.DataType = typeof(object);
            // 
            // dcAvailabilityBaseSF
            // 
            dcAvailabilityBaseSF.ColumnName = "AvailabilityBaseSF";
            dcAvailabilityBaseSF.DataType = typeof(object);
            // 
            // dataColumn27
            // 
            dataColumn27.ColumnName = "PaintedFaces";
            // 
            // DS_ArticleType
            // 
            DS_ArticleType.Caption = "Article type";
            DS_ArticleType.ColumnName = "DS_ArticleType";
            // 
            // dcAvailabilitySortCol
            // 
            dcAvailabilitySortCol.ColumnName = "AvailabilitySortCol";
            dcAvailabilitySortCol.DataType = typeof(int);
            // 
            // dcAvailabilityBaseSFSortCol
            // 
            dcAvailabilityBaseSFSortCol.ColumnName = "AvailabilityBaseSFSortCol";
            dcAvailabilityBaseSFSortCol.DataType = typeof(int);
            // 
            // DS_Weight
            // 
            DS_Weight.ColumnName = "DS_Weight";
            // 
            // DS_Weight_Price
            // 
            DS_Weight_Price.ColumnName = "DS_Weight_Price";
            // 
            // dataColumn26
            // 
            dataColumn26.ColumnName = "GeorgianBarDescription";
            // 
            // dataColumn28
            // 
            dataColumn28.ColumnName = "HasIncludedGeorgianBar";
            // 
            // dataColumn29
            // 
            dataColumn29.ColumnName = "OrderNumber";
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewTextBoxColumn1.DataPropertyName = "Object";
            dataGridViewTextBoxColumn1.HeaderText = "Object";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumn1.Visible = false;
            dataGridViewTextBoxColumn1.Width = 44;
            // 
            // TypeObject
            // 
            TypeObject.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            TypeObject.DataPropertyName = "TypeObject";
            TypeObject.HeaderText = "TypeObject";
            TypeObject.Name = "TypeObject";
            TypeObject.ReadOnly = true;
            TypeObject.Resizable = DataGridViewTriState.True;
            TypeObject.SortMode = DataGridViewColumnSortMode.NotSortable;
            TypeObject.Visible = false;
            TypeObject.Width = 68;
            // 
            // Status
            // 
            Status.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Status.DataPropertyName = "Status";
            Status.HeaderText = "";
            Status.Name = "Status";
            Status.ReadOnly = true;
            Status.Resizable = DataGridViewTriState.True;
            Status.Width = 5;
            // 
            // DataIntegrity
            // 
            DataIntegrity.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            DataIntegrity.DataPropertyName = "DataIntegrity";
            DataIntegrity.HeaderText = "";
            DataIntegrity.Name = "DataIntegrity";
            DataIntegrity.ReadOnly = true;
            DataIntegrity.Resizable = DataGridViewTriState.True;
            DataIntegrity.Width = 5;
            // 
            // Image
            // 
            Image.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Image.DataPropertyName = "Image";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
            Image.DefaultCellStyle = dataGridViewCellStyle4;
            Image.HeaderText = "";
            Image.Image = (Image)resources.GetObject("Image.Image");
            Image.Name = "Image";
            Image.ReadOnly = true;
            Image.Resizable = DataGridViewTriState.True;
            Image.Width = 5;
            // 
            // DGV_ArticleType
            // 
            DGV_ArticleType.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            DGV_ArticleType.DataPropertyName = "DS_ArticleType";
            DGV_ArticleType.HeaderText = "__Article type";
            DGV_ArticleType.Name = "DGV_ArticleType";
            DGV_ArticleType.ReadOnly = true;
            DGV_ArticleType.SortMode = DataGridViewColumnSortMode.Programmatic;
            DGV_ArticleType.Width = 88;
            // 
            // AvailabilitySortCol
            // 
            AvailabilitySortCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            AvailabilitySortCol.DataPropertyName = "AvailabilitySortCol";
            AvailabilitySortCol.HeaderText = "AvailabilitySortCol";
            AvailabilitySortCol.Name = "AvailabilitySortCol";
            AvailabilitySortCol.ReadOnly = true;
            AvailabilitySortCol.Visible = false;
            AvailabilitySortCol.Width = 115;
            // 
            // Availability
            // 
            Availability.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Availability.DataPropertyName = "Availability";
            Availability.HeaderText = "Availability";
            Availability.Name = "Availability";
            Availability.ReadOnly = true;
            Availability.Resizable = DataGridViewTriState.True;
            Availability.SortMode = DataGridViewColumnSortMode.Programmatic;
            Availability.Visible = false;
            Availability.Width = 81;
            // 
            // AvailabilityBaseSFSortCol
            // 
            AvailabilityBaseSFSortCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            AvailabilityBaseSFSortCol.DataPropertyName = "AvailabilityBaseSFSortCol";
            AvailabilityBaseSFSortCol.HeaderText = "AvailabilityBaseSFSortCol";
            AvailabilityBaseSFSortCol.Name = "AvailabilityBaseSFSortCol";
            AvailabilityBaseSFSortCol.ReadOnly = true;
            AvailabilityBaseSFSortCol.Visible = false;
            AvailabilityBaseSFSortCol.Width = 152;
            // 
            // AvailabilityBaseSF
            // 
            AvailabilityBaseSF.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            AvailabilityBaseSF.DataPropertyName = "AvailabilityBaseSF";
            AvailabilityBaseSF.HeaderText = "AvailabilityBaseSF";
            AvailabilityBaseSF.Name = "AvailabilityBaseSF";
            AvailabilityBaseSF.ReadOnly = true;
            AvailabilityBaseSF.Resizable = DataGridViewTriState.True;
            AvailabilityBaseSF.SortMode = DataGridViewColumnSortMode.Programmatic;
            AvailabilityBaseSF.Visible = false;
            AvailabilityBaseSF.Width = 118;
            // 
            // OfferLevel
            // 
            OfferLevel.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            OfferLevel.DataPropertyName = "OfferLevel";
            OfferLevel.HeaderText = "__OfferLevel";
            OfferLevel.Name = "OfferLevel";
            OfferLevel.ReadOnly = true;
            OfferLevel.Resizable = DataGridViewTriState.True;
            OfferLevel.SortMode = DataGridViewColumnSortMode.Programmatic;
            OfferLevel.Width = 93;
            // 
            // Code
            // 
            Code.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Code.DataPropertyName = "Name";
            Code.HeaderText = "__Code";
            Code.MinimumWidth = 70;
            Code.Name = "Code";
            Code.ReadOnly = true;
            Code.SortMode = DataGridViewColumnSortMode.Programmatic;
            Code.Width = 70;
            // 
            // SurfaceFinish
            // 
            SurfaceFinish.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            SurfaceFinish.DataPropertyName = "SurfaceFinish";
            SurfaceFinish.HeaderText = "__SurfaceFinish";
            SurfaceFinish.Name = "SurfaceFinish";
            SurfaceFinish.ReadOnly = true;
            SurfaceFinish.SortMode = DataGridViewColumnSortMode.Programmatic;
            SurfaceFinish.Width = 108;
            // 
            // Col_Ext_Color
            // 
            Col_Ext_Color.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Col_Ext_Color.DataPropertyName = "Col_Ext_Color";
            Col_Ext_Color.HeaderText = "EXT";
            Col_Ext_Color.Name = "Col_Ext_Color";
            Col_Ext_Color.ReadOnly = true;
            Col_Ext_Color.Resizable = DataGridViewTriState.False;
            Col_Ext_Color.SortMode = DataGridViewColumnSortMode.NotSortable;
            Col_Ext_Color.Width = 34;
            // 
            // Col_Int_Color
            // 
            Col_Int_Color.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Col_Int_Color.DataPropertyName = "Col_Int_Color";
            Col_Int_Color.HeaderText = "INT";
            Col_Int_Color.Name = "Col_Int_Color";
            Col_Int_Color.ReadOnly = true;
            Col_Int_Color.Resizable = DataGridViewTriState.False;
            Col_Int_Color.SortMode = DataGridViewColumnSortMode.NotSortable;
            Col_Int_Color.Width = 31;
            // 
            // Description
            // 
            Description.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Description.DataPropertyName = "Description";
            Description.HeaderText = "__Description";
            Description.MinimumWidth = 20;
            Description.Name = "Description";
            Description.ReadOnly = true;
            Description.SortMode = DataGridViewColumnSortMode.Programmatic;
            Description.Width = 97;
            // 
            // HasIncludedGeorgianBar
            // 
            HasIncludedGeorgianBar.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            HasIncludedGeorgianBar.DataPropertyName = "HasIncludedGeorgianBar";
            HasIncludedGeorgianBar.HeaderText = "__Has included georgian bar";
            HasIncludedGeorgianBar.MinimumWidth = 20;
            HasIncludedGeorgianBar.Name = "HasIncludedGeorgianBar";
            HasIncludedGeorgianBar.ReadOnly = true;
            HasIncludedGeorgianBar.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // GeorgianBarDescription
            // 
            GeorgianBarDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            GeorgianBarDescription.DataPropertyName = "GeorgianBarDescription";
            GeorgianBarDescription.HeaderText = "__Included Georgian bar description";
            GeorgianBarDescription.MinimumWidth = 20;
            GeorgianBarDescription.Name = "GeorgianBarDescription";
            GeorgianBarDescription.ReadOnly = true;
            GeorgianBarDescription.SortMode = DataGridViewColumnSortMode.Programmatic;
            GeorgianBarDescription.Visible = false;
            // 
            // QuantToOrder
            // 
            QuantToOrder.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            QuantToOrder.DataPropertyName = "QuantToOrder";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            QuantToOrder.DefaultCellStyle = dataGridViewCellStyle5;
            QuantToOrder.HeaderText = "__QuantToOrder";
            QuantToOrder.Name = "QuantToOrder";
            QuantToOrder.ReadOnly = true;
            QuantToOrder.SortMode = DataGridViewColumnSortMode.Programmatic;
            QuantToOrder.Width = 112;
            // 
            // QuantCalc
            // 
            QuantCalc.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            QuantCalc.DataPropertyName = "QuantCalc";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            QuantCalc.DefaultCellStyle = dataGridViewCellStyle6;
            QuantCalc.HeaderText = "__QuantCalc";
            QuantCalc.Name = "QuantCalc";
            QuantCalc.ReadOnly = true;
            QuantCalc.SortMode = DataGridViewColumnSortMode.Programmatic;
            QuantCalc.Width = 94;
            // 
            // PackUnit
            // 
            PackUnit.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            PackUnit.DataPropertyName = "PackUnit";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            PackUnit.DefaultCellStyle = dataGridViewCellStyle7;
            PackUnit.HeaderText = "__PackUnit";
            PackUnit.Name = "PackUnit";
            PackUnit.ReadOnly = true;
            PackUnit.SortMode = DataGridViewColumnSortMode.Programmatic;
            PackUnit.Width = 88;
            // 
            // QuantPackaged
            // 
            QuantPackaged.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            QuantPackaged.DataPropertyName = "QuantPackaged";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            QuantPackaged.DefaultCellStyle = dataGridViewCellStyle8;
            QuantPackaged.HeaderText = "__QuantPackaged";
            QuantPackaged.Name = "QuantPackaged";
            QuantPackaged.ReadOnly = true;
            QuantPackaged.SortMode = DataGridViewColumnSortMode.Programmatic;
            QuantPackaged.Width = 122;
            // 
            // QuantPackUnit
            // 
            QuantPackUnit.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            QuantPackUnit.DataPropertyName = "QuantPackUnit";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            QuantPackUnit.DefaultCellStyle = dataGridViewCellStyle9;
            QuantPackUnit.HeaderText = "__QuantPackUnit";
            QuantPackUnit.Name = "QuantPackUnit";
            QuantPackUnit.ReadOnly = true;
            QuantPackUnit.SortMode = DataGridViewColumnSortMode.Programmatic;
            QuantPackUnit.Width = 117;
            // 
            // PricePerPackUnit
            // 
            PricePerPackUnit.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            PricePerPackUnit.DataPropertyName = "PricePerPackUnit";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "C2";
            dataGridViewCellStyle10.NullValue = null;
            PricePerPackUnit.DefaultCellStyle = dataGridViewCellStyle10;
            PricePerPackUnit.HeaderText = "__PricePerPackUnit";
            PricePerPackUnit.Name = "PricePerPackUnit";
            PricePerPackUnit.ReadOnly = true;
            PricePerPackUnit.SortMode = DataGridViewColumnSortMode.Programmatic;
            PricePerPackUnit.Width = 128;
            // 
            // PricePerUnit
            // 
            PricePerUnit.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            PricePerUnit.DataPropertyName = "PricePerUnit";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "C2";
            dataGridViewCellStyle11.NullValue = null;
            PricePerUnit.DefaultCellStyle = dataGridViewCellStyle11;
            PricePerUnit.HeaderText = "__PricePerUnit";
            PricePerUnit.Name = "PricePerUnit";
            PricePerUnit.ReadOnly = true;
            PricePerUnit.SortMode = DataGridViewColumnSortMode.Programmatic;
            PricePerUnit.Width = 103;
            // 
            // PriceTotal
            // 
            PriceTotal.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            PriceTotal.DataPropertyName = "PriceTotal";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "C2";
            dataGridViewCellStyle12.NullValue = null;
            PriceTotal.DefaultCellStyle = dataGridViewCellStyle12;
            PriceTotal.HeaderText = "__PriceTotal";
            PriceTotal.Name = "PriceTotal";
            PriceTotal.ReadOnly = true;
            PriceTotal.SortMode = DataGridViewColumnSortMode.Programmatic;
            PriceTotal.Width = 92;
            // 
            // PriceTotalDiscount
            // 
            PriceTotalDiscount.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            PriceTotalDiscount.DataPropertyName = "PriceTotalDiscount";
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.Format = "C2";
            dataGridViewCellStyle17.NullValue = null;
            PriceTotalDiscount.DefaultCellStyle = dataGridViewCellStyle17;
            PriceTotalDiscount.HeaderText = "__PriceTotalDiscount";
            PriceTotalDiscount.Name = "PriceTotalDiscount";
            PriceTotalDiscount.ReadOnly = true;
            PriceTotalDiscount.SortMode = DataGridViewColumnSortMode.Programmatic;
            PriceTotalDiscount.Width = 134;
            // 
            // Lettering
            // 
            Lettering.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Lettering.DataPropertyName = "Lettering";
            Lettering.HeaderText = "__Let";
            Lettering.Name = "Lettering";
            Lettering.ReadOnly = true;
            Lettering.SortMode = DataGridViewColumnSortMode.Programmatic;
            Lettering.Width = 59;
            // 
            // Dimension
            // 
            Dimension.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Dimension.DataPropertyName = "Dimension";
            Dimension.HeaderText = "__Dimension";
            Dimension.Name = "Dimension";
            Dimension.ReadOnly = true;
            Dimension.SortMode = DataGridViewColumnSortMode.Programmatic;
            Dimension.Width = 93;
            // 
            // JobItemNumber
            // 
            JobItemNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            JobItemNumber.DataPropertyName = "JobItemNumber";
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
            JobItemNumber.DefaultCellStyle = dataGridViewCellStyle13;
            JobItemNumber.HeaderText = "__Item number";
            JobItemNumber.Name = "JobItemNumber";
            JobItemNumber.ReadOnly = true;
            JobItemNumber.SortMode = DataGridViewColumnSortMode.Programmatic;
            JobItemNumber.Width = 94;
            // 
            // JobNumber
            // 
            JobNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            JobNumber.DataPropertyName = "JobNumber";
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
            JobNumber.DefaultCellStyle = dataGridViewCellStyle14;
            JobNumber.HeaderText = "__Job Number";
            JobNumber.Name = "JobNumber";
            JobNumber.ReadOnly = true;
            JobNumber.SortMode = DataGridViewColumnSortMode.Programmatic;
            JobNumber.Width = 93;
            // 
            // ClassName
            // 
            ClassName.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ClassName.DataPropertyName = "ClassName";
            ClassName.HeaderText = "__ClassName";
            ClassName.MinimumWidth = 50;
            ClassName.Name = "ClassName";
            ClassName.ReadOnly = true;
            ClassName.SortMode = DataGridViewColumnSortMode.Programmatic;
            ClassName.Width = 97;
            // 
            // PaintedFaces
            // 
            PaintedFaces.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            PaintedFaces.DataPropertyName = "PaintedFaces";
            PaintedFaces.HeaderText = "__PaintedFaces";
            PaintedFaces.Name = "PaintedFaces";
            PaintedFaces.ReadOnly = true;
            PaintedFaces.SortMode = DataGridViewColumnSortMode.Programmatic;
            PaintedFaces.Width = 109;
            // 
            // DGV_Weight_Price
            // 
            DGV_Weight_Price.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            DGV_Weight_Price.DataPropertyName = "DS_Weight_Price";
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "C2";
            dataGridViewCellStyle15.NullValue = null;
            DGV_Weight_Price.DefaultCellStyle = dataGridViewCellStyle15;
            DGV_Weight_Price.HeaderText = "__Weight_Price ";
            DGV_Weight_Price.Name = "DGV_Weight_Price";
            DGV_Weight_Price.ReadOnly = true;
            DGV_Weight_Price.SortMode = DataGridViewColumnSortMode.NotSortable;
            DGV_Weight_Price.Width = 92;
            // 
            // DGV_Weight
            // 
            DGV_Weight.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            DGV_Weight.DataPropertyName = "DS_Weight";
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N2";
            dataGridViewCellStyle16.NullValue = null;
            DGV_Weight.DefaultCellStyle = dataGridViewCellStyle16;
            DGV_Weight.HeaderText = "__Weight per ML";
            DGV_Weight.Name = "DGV_Weight";
            DGV_Weight.ReadOnly = true;
            DGV_Weight.SortMode = DataGridViewColumnSortMode.NotSortable;
            DGV_Weight.Width = 72;
            // 
            // OrderNumber
            // 
            OrderNumber.DataPropertyName = "OrderNumber";
            OrderNumber.HeaderText = "__Order number";
            OrderNumber.Name = "OrderNumber";
            OrderNumber.ReadOnly = true;
            // 
            // Dlg_WU_OrderArticleList
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoSize = true;
            Controls.Add(contextMenuBar1);
            Controls.Add(L_OrderArticleList);
            Margin = new Padding(0);
            Name = "Dlg_WU_OrderArticleList";
            Size = new Size(962, 248);
            ((System.ComponentModel.ISupportInitialize)contextMenuBar1).EndInit();
            ((System.ComponentModel.ISupportInitialize)L_OrderArticleList).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataSetOrderArticle).EndInit();
            ((System.ComponentModel.ISupportInitialize)TableOrderArticles).EndInit();
            ResumeLayout(false);

        }

        private DataColumn dataColumn26;
        private DataColumn dataColumn28;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn TypeObject;
        private DataGridViewImageColumn Status;
        private DataGridViewImageColumn DataIntegrity;
        private DataGridViewImageColumn Image;
        private DataGridViewTextBoxColumn DGV_ArticleType;
        /// <summary>
        /// Hidden integer companion of Availability, holding 1, 2 or 3 so the icon column can be
        /// sorted.
        /// </summary>
        private DataGridViewTextBoxColumn AvailabilitySortCol;
        private DataGridViewImageColumn Availability;
        /// <summary>
        /// Hidden integer companion of AvailabilityBaseSF, used the same way for sorting.
        /// </summary>
        private DataGridViewTextBoxColumn AvailabilityBaseSFSortCol;
        private DataGridViewImageColumn AvailabilityBaseSF;
        private DataGridViewTextBoxColumn OfferLevel;
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn SurfaceFinish;
        /// <summary>
        /// Int-typed column painted by CellPainting as a swatch of the article's external colour.
        /// The INT column does the same with the internal colour.
        /// </summary>
        private DataGridViewTextBoxColumn Col_Ext_Color;
        private DataGridViewTextBoxColumn Col_Int_Color;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn HasIncludedGeorgianBar;
        private DataGridViewTextBoxColumn GeorgianBarDescription;
        private DataGridViewTextBoxColumn QuantToOrder;
        private DataGridViewTextBoxColumn QuantCalc;
        private DataGridViewTextBoxColumn PackUnit;
        private DataGridViewTextBoxColumn QuantPackaged;
        private DataGridViewTextBoxColumn QuantPackUnit;
        private DataGridViewTextBoxColumn PricePerPackUnit;
        private DataGridViewTextBoxColumn PricePerUnit;
        private DataGridViewTextBoxColumn PriceTotal;
        private DataGridViewTextBoxColumn PriceTotalDiscount;
        private DataGridViewTextBoxColumn Lettering;
        private DataGridViewTextBoxColumn Dimension;
        private DataGridViewTextBoxColumn JobItemNumber;
        private DataGridViewTextBoxColumn JobNumber;
        private DataGridViewTextBoxColumn ClassName;
        private DataGridViewTextBoxColumn PaintedFaces;
        private DataGridViewTextBoxColumn DGV_Weight_Price;
        private DataGridViewTextBoxColumn DGV_Weight;
        private DataGridViewTextBoxColumn OrderNumber;
        /// <summary>
        /// The grid binds to the default view of this set's only table, which is where sort
        /// expressions are applied.
        /// </summary>
        private DataSet dataSetOrderArticle;
        /// <summary>
        /// Column 3 ("Object") holds the article reference that all row lookups in this class
        /// compare against.
        /// </summary>
        private DataTable TableOrderArticles;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;
        private DataColumn dataColumn16;
        private DataColumn dataColumn17;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        private DataColumn dataColumn21;
        private DataColumn dataColumn22;
        private DataColumn dataColumn23;
        private DataColumn dataColumn24;
        private DataColumn dataColumn25;
        private DataColumn dcAvailability;
        private DataColumn dcAvailabilityBaseSF;
        private DataColumn dataColumn27;
        private DataColumn dcAvailabilitySortCol;
        private DataColumn dcAvailabilityBaseSFSortCol;
        private DataColumn DS_Weight;
        private DataColumn DS_Weight_Price;
        private DataColumn DS_ArticleType;
        private ContextMenuBar contextMenuBar1;
        private ButtonItem CM_ListeArticle;
        private ButtonItem MI_AppendPieceArticle;
        private ButtonItem MI_AppendLengthArticle;
        private ButtonItem MI_AppendGlassTable;
        private ButtonItem MI_Edit;
        private ButtonItem MI_Delete;
        private ButtonItem MI_Activate;
        private System.ComponentModel.IContainer components;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataGridViewTextBoxColumn objectDataGridViewTextBoxColumn;
        /// <summary>
        /// Grid with full-row selection and no user edits, additions or deletions. Changes come
        /// only through the table and the context menu.
        /// </summary>
        private DataGridView L_OrderArticleList;
        private DataColumn dataColumn20;
        private DataColumn dataColumn29;
    }
}
