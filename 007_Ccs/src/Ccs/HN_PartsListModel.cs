/*
 * Builds a tree model of a native construction's parts list and fills a set of tables from the
 * parts the user has selected. Recursive helpers flatten the part trees, connector compositions
 * and included parts into lists. They also match summary parts against connector compositions and
 * give every summary part without included parts one of its own. GetTableByType rebuilds all
 * tables from _flatIncludedPartsList on each call, with one row per selected part or one row per
 * group in accumulated mode. The Save and Set methods write selection, hash and configuration back
 * through Module1, and Dispose empties the flat lists and drops the trees.
 */
using System;
using System.Collections.Generic;
namespace Ccs
{
    public partial class HN_PartsListModel : BRANEREN_PartsListModel, IDisposable
    {
        private unsafe H_Construction* _construction;
        private unsafe H_DGPartsListInformation* _partsListInformation;
        private HN_PartsListTablesModel _tableModel;
        private int hashOfPartsList;
        private bool _acumulatedMode;
        private HN_PL_Part _completePartsListCompositions;
        private HN_PL_PartConnectorComposition _partsCompositions;
        private HN_PL_Part _flatList;
        private List<HN_PL_IncludedPart> _flatIncludedPartsList;
        private List<HN_PL_Part> _flatCompletePartsList;
        /// <summary>
        /// Pre-order walk that appends src and every descendant to dstList. The Contains check
        /// keeps a part reached twice from being listed twice, but its children are still walked
        /// each time it is reached.
        /// </summary>
        private void ExpandPartsListCompositionToFlatList(HN_PL_Part src, List<HN_PL_Part> dstList)
        {
            if (!dstList.Contains(src))
            {
                dstList.Add(src);
            }
            List<HN_PL_Part> children = src.GetChildrenParts();
            foreach (HN_PL_Part part in children)
            {
                this.ExpandPartsListCompositionToFlatList(part, dstList);
            }
        }
        /// <summary>
        /// Same walk over connector compositions, collecting only their shared graphic
        /// representations. A node whose representation is null is skipped, but its children are
        /// still visited, and a representation shared by several nodes is added once.
        /// </summary>
        private void ExpandConnectorsCompositionToFlatList(HN_PL_PartConnectorComposition src, List<HN_PL_GraphicRepresentation> dstList)
        {
            if (src.GetSharedGraphicRepresentation() != null && !dstList.Contains(src.GetSharedGraphicRepresentation()))
            {
                dstList.Add(src.GetSharedGraphicRepresentation());
            }
            List<HN_PL_PartConnectorComposition> children = src.GetChildrenParts();
            foreach (HN_PL_PartConnectorComposition child in children)
            {
                this.ExpandConnectorsCompositionToFlatList(child, dstList);
            }
        }
        /// <summary>
        /// Concatenates each part's included parts in list order, with no duplicate check, so an
        /// included part returned by two parts is added twice.
        /// </summary>
        private void ExpandCompletePartsListToFlatIncludedPartsList(List<HN_PL_Part> src, List<HN_PL_IncludedPart> dst)
        {
            foreach (HN_PL_Part part in src)
            {
                dst.AddRange(part.GetIncludedPart());
            }
        }
        /// <summary>
        /// The root is created with both arguments null and handed, with the native list taken from
        /// the construction and 0L, to the pointer-taking overload, which fills it.
        /// </summary>
        private unsafe HN_PL_PartConnectorComposition CreatePartsCompositions(H_Construction* construction)
        {
            HN_PL_PartConnectorComposition partsCompositions = new HN_PL_PartConnectorComposition(null, null);
            HG_List* parts = Module1.lib(Module1.lnc(construction));
            CreatePartsCompositions(parts, partsCompositions, 0L);
            return partsCompositions;
        }
        private unsafe void AppendToSummaryPartsCompositions(HN_PartList_Part hPart, HN_PL_Part parentPart, H_Part* part)
        {
            // Wraps hPart in a new HN_PL_Part and attaches it as a child of parentPart.
            parentPart.AddChildrenPart(new HN_PL_Part(hPart));
        }
        /// <summary>
        /// Matches the two trees level by level. Each summary child that has an old part gains
        /// every composition child whose part's old part is related to it, and then the recursion
        /// pairs that summary child's children with that composition's children. A summary child
        /// can match several compositions, and children without an old part are not descended into.
        /// </summary>
        private void ConnectSummaryPartsCompositionsWithPartsCompositions(HN_PL_Part summaryPartsCompositions, HN_PL_PartConnectorComposition partsCompositions)
        {
            foreach (HN_PL_Part summaryPart in summaryPartsCompositions.GetChildrenParts())
            {
                if (summaryPart.GetOldPart() != null)
                {
                    foreach (HN_PL_PartConnectorComposition composition in partsCompositions.GetChildrenParts())
                    {
                        if (composition.GetPart() != null && composition.GetPart().GetOldPart() != null && summaryPart.GetOldPart().IsPartRelatedToPart(composition.GetPart().GetOldPart()))
                        {
                            summaryPart.AddIncludedPartWithGraphicRepresentation(composition);
                            this.ConnectSummaryPartsCompositionsWithPartsCompositions(summaryPart, composition);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gives each descendant that has no included parts one built from its own old part and
        /// itself. When the parent has included parts, each parent included part is first added as
        /// a parent of its own graphic representations. Both branches recurse into the child; the
        /// continue only avoids a second recursion. Example: parent P with included parts [A] and a
        /// child C with none: every representation of A gets A as a parent, C gains (C.old, C),
        /// then C's children are processed.
        /// </summary>
        private void CreateChildrenPartsForSummaryPartsWithoutChild(HN_PL_Part summaryPartsCompositions)
        {
            foreach (HN_PL_Part childPart in summaryPartsCompositions.GetChildrenParts())
            {
                if (childPart.GetIncludedPart().Count == 0)
                {
                    if (summaryPartsCompositions.GetIncludedPart().Count != 0)
                    {
                        List<HN_PL_IncludedPart> parentIncludedParts = summaryPartsCompositions.GetIncludedPart();
                        HN_PL_IncludedPart newIncludedPart = new HN_PL_IncludedPart(childPart.GetOldPart(), childPart);
                        foreach (HN_PL_IncludedPart partInChildren in parentIncludedParts)
                        {
                            foreach (HN_PL_GraphicRepresentation graphicsRepresentations in partInChildren.GetGraphicsRepresentations())
                            {
                                graphicsRepresentations.AddParent(partInChildren);
                            }
                        }
                        childPart.GetIncludedPart().Add(newIncludedPart);
                        this.CreateChildrenPartsForSummaryPartsWithoutChild(childPart);
                        continue;
                    }
                    childPart.GetIncludedPart().Add(new HN_PL_IncludedPart(childPart.GetOldPart(), childPart));
                }
                this.CreateChildrenPartsForSummaryPartsWithoutChild(childPart);
            }
        }
        private void FillTablesBySelectedItems(HN_PartsListTablesModel tables, bool acumulatedMode)
        {
            // Rows are rebuilt from scratch. Only included parts with a non-null part that are
            // Selected() are added, and a part whose destination type has no table is left out.
            tables.ClearTablesContents();
            if (acumulatedMode)
            {
                List<HN_PL_AcumulatedParts> acumulatedParts = new List<HN_PL_AcumulatedParts>();
                foreach (HN_PL_IncludedPart includedPart in this._flatIncludedPartsList)
                {
                    if (includedPart.GetPart() != null && includedPart.Selected())
                    {
                        bool accumulated = false;
                        // A selected part is offered to the existing groups in creation order, and
                        // the first group whose TryAcumulatePart returns true takes it; otherwise
                        // it starts a new group. Example: X1, Y, X2 with X2 accepted by X1's group
                        // gives [X1+X2] and [Y], which is two rows.
                        foreach (HN_PL_AcumulatedParts addPart in acumulatedParts)
                        {
                            if (addPart.TryAcumulatePart(includedPart))
                            {
                                accumulated = true;
                                break;
                            }
                        }
                        if (!accumulated)
                        {
                            acumulatedParts.Add(new HN_PL_AcumulatedParts(includedPart));
                        }
                    }
                }
                foreach (HN_PL_AcumulatedParts acumulatedPart in acumulatedParts)
                {
                    // A group's table is chosen from the destination type of its representative
                    // part, and the row gets the group object plus that part.
                    BRANEREN_PartList_Table table = tables.GetTableByType(acumulatedPart.AcumulatedPart().GetTypeOfDestinationTable());
                    if (table != null)
                    {
                        table.AddRow(acumulatedPart, acumulatedPart.AcumulatedPart());
                    }
                }
            }
            else
            {
                foreach (HN_PL_IncludedPart includedPart in this._flatIncludedPartsList)
                {
                    if (includedPart.GetPart() != null && includedPart.Selected())
                    {
                        BRANEREN_PartList_Table table = tables.GetTableByType(includedPart.GetPart().GetTypeOfDestinationTable());
                        if (table != null)
                        {
                            table.AddRow(includedPart, includedPart.GetPart());
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Delegates with showUnconfirmedCurrencyFactor set to false.
        /// </summary>
        public unsafe HN_PartsListModel(H_Construction* construction, H_DGPartsListInformation* partsListInformation) :
            this(construction, partsListInformation, false)
        {}
        
        public unsafe HN_PartsListModel(H_Construction* construction, H_DGPartsListInformation* partsListInformation, bool showUnconfirmedCurrencyFactor)
        {
            this.InitPartsListModel(construction, partsListInformation, showUnconfirmedCurrencyFactor);
        }
        
        ~HN_PartsListModel()
        {
            this.Dispose(false);
        }
        
        /// <summary>
        /// Clears both flat lists in place, so any other holder of those list objects sees them
        /// empty, and then drops the trees and the table model.
        /// </summary>
        private void ReleaseMembers()
        {
            this._flatIncludedPartsList.Clear();
            this._flatCompletePartsList.Clear();
            this._tableModel = null;
            this._partsCompositions = null;
            this._flatList = null;
            this._completePartsListCompositions = null;
        }
        
        private void Destruct()
        {
            this.ReleaseMembers();
        }
        
        public virtual HN_PL_Part GetCompletePartsList()
        {
            return this._completePartsListCompositions;
        }
        
        public virtual HN_PL_PartConnectorComposition GetCompleteConnectors()
        {
            return this._partsCompositions;
        }
        
        public virtual unsafe void SaveModifiedSelection()
        {
            // Selection is read from the complete parts-list tree, not from the flat list, and a
            // null result writes nothing.
            H_PartsList_SelectedParts* selectedParts = this.GetSelectionFromComposite(this._completePartsListCompositions);
            if (selectedParts != null)
            {
                Module1.pck(this._partsListInformation, selectedParts);
            }
        }
        
        public virtual unsafe void SaveContructionAndPartsListsContentHash()
        {
            // The int hash is written as uint, so for example -1 is stored as 4294967295.
            Module1.pcm(this._partsListInformation, (uint)this.hashOfPartsList);
            Module1.pcl(this._partsListInformation, Module1.ngg(this._partsListInformation));
        }
        
        public virtual unsafe void SetConfiguration(H_PartsListInDGConfiguration* configuration)
        {
            // Copies configuration into the information's own configuration and then passes a
            // value derived from it by Module1.miz to the table model, so the tables follow the
            // new settings.
            Module1.mjg(Module1.pdu(this._partsListInformation), configuration);
            this._tableModel.ApplyConfiguration(Module1.miz(configuration));
        }
        
        /// <summary>
        /// A new native copy of the configuration the parts list uses; the caller destroys and
        /// frees it (see HN_PartsListPresenter).
        /// </summary>
        public virtual unsafe H_PartsListInDGConfiguration* GetConfigurationCopy()
        {
            // The block is sized for the native struct and filled from the configuration held by
            // _partsListInformation.
            H_PartsListInDGConfiguration* copy = (H_PartsListInDGConfiguration*)Module1.@new((ulong)sizeof(H_PartsListInDGConfiguration));
            Module1.mjg(copy, Module1.pdu(this._partsListInformation));
            return copy;
        }

        /// <summary>
        /// Writes the parts list information, with its configuration, back to the construction
        /// it was read from.
        /// </summary>
        public virtual unsafe void Save()
        {
            Module1.H_Construction_SetPartsListInformation(this._construction, this._partsListInformation);
        }

        public virtual HN_PartsListTablesModel GetTablesModel()
        {
            return this._tableModel;
        }
        
        /// <summary>
        /// Every call rebuilds all tables from the current selection and mode before the lookup, so
        /// the result reflects selection changes made since the last call. A type that has no table
        /// gives null.
        /// </summary>
        public virtual BRANEREN_PartList_Table GetTableByType(E_PartListTable tableType)
        {
            this.FillTablesBySelectedItems(this._tableModel, this._acumulatedMode);
            return this._tableModel.GetTableByType(tableType);
        }
        
        public virtual bool AcumulatedMode()
        {
            return this._acumulatedMode;
        }
        
        public virtual void SetAccumulatedMode(bool acumulated)
        {
            // Only stores the flag; the tables use it at the next GetTableByType.
            this._acumulatedMode = acumulated;
        }
        
        /// <summary>
        /// Calls SelectWithPropagationToGraphicsRepresentations(false) on each non-null included
        /// part in the flat list.
        /// </summary>
        public void ReleaseConstruction()
        {
            foreach (HN_PL_IncludedPart includedPart in this._flatIncludedPartsList)
            {
                if (includedPart != null)
                {
                    includedPart.SelectWithPropagationToGraphicsRepresentations(false);
                }
            }
        }
        
        protected virtual void Dispose(bool disposing)
        {
            // Both paths end in ReleaseMembers, because Destruct only calls it.
            if (disposing)
            {
                this.Destruct();
            }
            else
            {
                this.ReleaseMembers();
            }
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization after an explicit dispose keeps the release work from
            // running a second time.
            GC.SuppressFinalize(this);
        }
    }
}
