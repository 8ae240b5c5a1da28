using System;
using System.Data;
using Ccs;

namespace Velranex
{
    // One set of split criteria: the articles it excludes and the suppliers it sends to, kept in the
    // kernel's set and shown in the two grids, with its description.
    public partial class Dlg_WU_SplitOrderCriteriaSet
    {
        /// <summary>Fills the grids and the description from the set.</summary>
        private unsafe void InitControlsFromObject()
        {
            TableArticle.Clear();
            TableSupplier.Clear();
            if (m_SplitOrderCriteriaItemSet == null)
                return;
            sbyte* description = Module1.H_SplitOrderCriteriaItemSet_GetDescription(m_SplitOrderCriteriaItemSet);
            TXT_Description.Text = description != null ? new string(description) : "";
            InsertIds(m_SplitOrderCriteriaItemSet->m_pListExcludeArticle, false);
            InsertIds(m_SplitOrderCriteriaItemSet->m_pListSupplier, true);
            CheckFirstRow(dataArticle, DGV_Article);
            CheckFirstRow(dataSupplier, DGV_Supplier);
        }

        private unsafe void InsertIds(H_DbIdList* list, bool suppliers)
        {
            if (list == null)
                return;
            int count = Module1.H_DbIdList_Count(list);
            for (int i = 0; i < count; i++)
            {
                H_DbId* id = Module1.H_DbIdList_At(list, i);
                if (id == null)
                    continue;
                HN_ListObject listObject = new HN_ListObject(new string(id->GetPrefix()) + new string(id->GetCode()), "",
                    suppliers ? CCS_pt_type.C_T_PT_EP_DIRECT : Module1.H_DbIdList_GetType(list, i));
                if (suppliers)
                    InsertObjectSupplier(TableSupplier, listObject);
                else
                    InsertObjectArticle(TableArticle, listObject);
            }
        }

        /// <summary>The description typed in goes to the set.</summary>
        public unsafe void SaveControlsToObjects()
        {
            if (m_SplitOrderCriteriaItemSet != null)
                Module1.H_SplitOrderCriteriaItemSet_SetDescription(m_SplitOrderCriteriaItemSet, TXT_Description.Text);
        }

        /// <summary>An article (of the kind given) or a supplier picked by the user joins the list and its grid.</summary>
        private unsafe void AddNewData(CCS_pt_type aType, H_DbIdList* aList)
        {
            H_DbId* picked = Module1.PickArticleDbId(aType);
            if (picked == null || aList == null)
                return;
            Module1.H_DbIdList_Add(aList, picked, aType);
            HN_ListObject listObject = new HN_ListObject(new string(picked->GetPrefix()) + new string(picked->GetCode()), "", aType);
            if (aType == CCS_pt_type.C_T_PT_EP_DIRECT)
            {
                InsertObjectSupplier(TableSupplier, listObject);
                CheckFirstRow(dataSupplier, DGV_Supplier);
            }
            else
            {
                InsertObjectArticle(TableArticle, listObject);
                CheckFirstRow(dataArticle, DGV_Article);
            }
        }

        /// <summary>Takes the row of aObject out of its grid and its entry out of the set's list.</summary>
        private unsafe void DeleteCurrentRow(DataTable aTable, HN_ListObject aObject, string aColumn)
        {
            for (int i = aTable.Rows.Count - 1; i >= 0; i--)
            {
                if (aTable.Rows[i][aColumn] == aObject)
                {
                    H_DbIdList* list = aColumn == "DS_ObjectSupplier" ? m_SplitOrderCriteriaItemSet->m_pListSupplier : m_SplitOrderCriteriaItemSet->m_pListExcludeArticle;
                    if (list != null)
                        Module1.H_DbIdList_RemoveAt(list, i);
                    aTable.Rows.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>Empties the set (the last set of the criteria is emptied rather than removed).</summary>
        public unsafe void CleanUp()
        {
            if (m_SplitOrderCriteriaItemSet != null)
            {
                Module1.H_DbIdList_Clear(m_SplitOrderCriteriaItemSet->m_pListExcludeArticle);
                Module1.H_DbIdList_Clear(m_SplitOrderCriteriaItemSet->m_pListSupplier);
            }
            TableArticle.Clear();
            TableSupplier.Clear();
            TXT_Description.Text = "";
        }
    }
}
