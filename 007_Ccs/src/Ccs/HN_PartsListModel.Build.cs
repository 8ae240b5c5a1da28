/*
 * Builds the parts-list model in a fixed sequence. The kernel's part lists are turned recursively
 * into a composition tree. A summary tree is grown from the old parts of the top-level
 * compositions and joined back to that tree. Both are then flattened into the complete and
 * included lists. The saved selection is applied to the included parts, and
 * GetSelectionFromComposite goes the other way, collecting the selected node ids into a kernel
 * record.
 */
using System;
using System.Collections.Generic;
using Velranex;

namespace Ccs
{
    // The building of the parts-list model of a construction: the compositions of its parts (the
    // kernel's list of parts, each with the parts it holds), the summary tree joined to them, the
    // flat lists, the tables and the selection saved with the parts-list information.
    public partial class HN_PartsListModel
    {
        private unsafe void InitPartsListModel(H_Construction* construction, H_DGPartsListInformation* partsListInformation, bool showUnconfirmedCurrencyFactor)
        {
            _construction = construction;
            _partsListInformation = partsListInformation;
            _flatIncludedPartsList = new List<HN_PL_IncludedPart>();
            _flatCompletePartsList = new List<HN_PL_Part>();
            _acumulatedMode = Module1.H_DGPartsListInformation_IsAccumulated(partsListInformation);
            // The default tables are made first, then shown or hidden as the type configuration of
            // the parts-list information says.
            _tableModel = new HN_PartsListTablesModel(HN_PartsList.GetDefaultTables());
            _tableModel.ApplyConfiguration(Module1.miz(Module1.pdu(partsListInformation)));
            _partsCompositions = CreatePartsCompositions(construction);
            _completePartsListCompositions = new HN_PL_Part(null);
            // Only top-level compositions whose part has an old part seed the summary tree; its
            // root carries no part of its own.
            foreach (HN_PL_PartConnectorComposition composition in _partsCompositions.GetChildrenParts())
            {
                if (composition.GetPart() != null && composition.GetPart().GetOldPart() != null)
                    AppendToSummaryPartsCompositions(composition.GetPart().GetOldPart(), _completePartsListCompositions, null);
            }
            // The order matters: summary parts are joined and given children before flattening,
            // and the included list is derived from the complete flat list, so each step works on
            // the previous one's result.
            ConnectSummaryPartsCompositionsWithPartsCompositions(_completePartsListCompositions, _partsCompositions);
            CreateChildrenPartsForSummaryPartsWithoutChild(_completePartsListCompositions);
            ExpandPartsListCompositionToFlatList(_completePartsListCompositions, _flatCompletePartsList);
            ExpandCompletePartsListToFlatIncludedPartsList(_flatCompletePartsList, _flatIncludedPartsList);
            H_PartsList_SelectedParts* saved = Module1.H_DGPartsListInformation_GetSelectedParts(partsListInformation);
            // This needs the included list built above. With no saved record every part is
            // selected; otherwise only parts whose node id the record holds. Selection also
            // propagates to their graphics representations.
            foreach (HN_PL_IncludedPart includedPart in _flatIncludedPartsList)
            {
                HN_PartList_Part part = includedPart.GetPart();
                if (part != null)
                    includedPart.SelectWithPropagationToGraphicsRepresentations(saved == null || Module1.H_PartsList_SelectedParts_Contains(saved, part.GetNodeId()));
            }
            hashOfPartsList = Module1.H_Construction_GetPartsListHash(construction);
        }

        /// <summary>The compositions of the parts of a kernel list, each with the compositions of the parts it holds.</summary>
        private unsafe void CreatePartsCompositions(HG_List* parts, HN_PL_PartConnectorComposition parent, long level)
        {
            int count = Module1.HG_List_Count(parts);
            for (int i = 0; i < count; i++)
            {
                H_Part* part = Module1.HG_List_At(parts, i);
                if (part == null)
                    continue;
                sbyte* id = Module1.H_Part_GetId(part);
                // The id joins the kernel id, depth and list index: id A at level 0, index 2 gives
                // "A:0:2", and a null id gives ":0:2". Skipped null parts still use up an index.
                HN_PartList_Part listPart = new HN_PartList_Part((id != null ? new string(id) : "") + ":" + level + ":" + i);
                listPart.SetText(id != null ? new string(id) : "");
                HN_PL_PartConnectorComposition composition = new HN_PL_PartConnectorComposition(new HN_PL_Part(listPart), null);
                parent.AddChildrenPart(composition);
                // Recursion goes one level deeper for the parts this part holds, attaching them
                // under the composition just added.
                CreatePartsCompositions(Module1.H_Part_GetChildren(part), composition, level + 1);
            }
        }

        /// <summary>The kernel's record of the parts selected in the tree (null when none is).</summary>
        private unsafe H_PartsList_SelectedParts* GetSelectionFromComposite(HN_PL_Part composite)
        {
            List<HN_PL_Part> parts = new List<HN_PL_Part>();
            if (composite != null)
                ExpandPartsListCompositionToFlatList(composite, parts);
            H_PartsList_SelectedParts* selection = null;
            foreach (HN_PL_Part part in parts)
            {
                foreach (HN_PL_IncludedPart includedPart in part.GetIncludedPart())
                {
                    if (includedPart.GetPart() == null || !includedPart.Selected())
                        continue;
                    // The record is created only at the first selected part, so a null composite
                    // or a tree with nothing selected returns null.
                    if (selection == null)
                        selection = Module1.H_PartsList_SelectedParts_Create();
                    Module1.H_PartsList_SelectedParts_Add(selection, includedPart.GetPart().GetNodeId());
                }
            }
            return selection;
        }
    }
}
