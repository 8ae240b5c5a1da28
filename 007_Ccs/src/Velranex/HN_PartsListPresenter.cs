/*
 * Keeps a parts-list view and its model in step. After construction, BindModelAndView must run
 * once: it takes the part tree and the connector tree from the model and flattens them into lists.
 * It builds the article-type containers, fills the view's two trees, and pushes the first
 * selection and grid content. Each view event handler turns a changed selection into select or
 * deselect calls on parts or graphic representations, which propagate on their own, and then
 * refreshes the other views. _blockEvent is held true while this class writes into the view, so
 * the view events that result are ignored rather than handled again. _lastSelectedParts and
 * _lastSelectedPartsContainers hold the previous selection, and handlers compare against them.
 */
using Ccs;
namespace Velranex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    
    public partial class HN_PartsListPresenter : IDisposable
    {
        /// <summary>
        /// The table type shown in the output grid; it starts as PartListTable_NA and is changed
        /// only by OnTypeSelectionChanged.
        /// </summary>
        private E_PartListTable _selectedType;
        /// <summary>
        /// Re-entrancy guard: while true, the selection, type and mode handlers return without
        /// acting, so view updates made by this class do not loop back as new user changes.
        /// </summary>
        private Boolean _blockEvent;
        private BRANEREN_PartsListView _partsListView;
        private BRANEREN_PartsListModel _partsListModel;
        private HN_PL_PartsTypesContainer _partsTypesContainer;
        /// <summary>
        /// Roots of the part tree and the connector tree, both taken from the model in
        /// BindModelAndView.
        /// </summary>
        private HN_PL_Part _completePartsListCompositions;
        private HN_PL_PartConnectorComposition _partsConnectorCompositions;
        /// <summary>
        /// The flat lists are filled in BindModelAndView, and the handlers loop over them rather
        /// than walking the trees.
        /// </summary>
        private List<HN_PL_PartTypeContainer> _flatPartsTypesContainers;
        private List<HN_PL_IncludedPart> _flatIncludedPartsList;
        private List<HN_PL_Part> _flatCompletePartsList;
        private List<HN_PL_GraphicRepresentation> _flatGraphicRepresentations;
        /// <summary>
        /// The selection at the last sync; the tree handlers compare each new selection against
        /// these to find what was added or dropped.
        /// </summary>
        private List<HN_PL_Part> _lastSelectedParts;
        private List<HN_PL_PartTypeContainer> _lastSelectedPartsContainers;
        
        /// <summary>
        /// Only stores the view and model and subscribes to the view's events; nothing is read from
        /// the model until BindModelAndView runs.
        /// </summary>
        public HN_PartsListPresenter(BRANEREN_PartsListView partsListView, BRANEREN_PartsListModel partsListModel)
        {
            this._selectedType = E_PartListTable.PartListTable_NA;
            this._blockEvent = false;
            this._partsListModel = partsListModel;
            this._partsListView = partsListView;
            this._flatPartsTypesContainers = new List<HN_PL_PartTypeContainer>();
            this._flatIncludedPartsList = new List<HN_PL_IncludedPart>();
            this._flatCompletePartsList = new List<HN_PL_Part>();
            this._flatGraphicRepresentations = new List<HN_PL_GraphicRepresentation>();
            this._lastSelectedPartsContainers = new List<HN_PL_PartTypeContainer>();
            this._lastSelectedParts = new List<HN_PL_Part>();
            partsListView.partsListTreeSelectionChanged += OnPartListTreeSelectionChanged;
            partsListView.partListArticleTypeTreeSelectionChanged += OnPartListArticleTypeTreeSelectionChanged;
            partsListView.constructionViewSelectionChanged += OnConstructionViewSelectionChanged;
            partsListView.viewClosedEvent += OnViewClosed;
            partsListView.editConfiguration += OnEditConfiguration;
            partsListView.selectAll += OnSelectAll;
            partsListView.deselectAll += OnDeselectAll;
            partsListView.typeSelectionChanged += OnTypeSelectionChanged;
            partsListView.typeVisibilityChanged += OnTypeVisibilityChanged;
            partsListView.acumulatedModeChanged += OnAcumulatedModeChanged;
            partsListView.itemsOnOutputGridWasRemoved += OnItemsOnOutputGridWasRemoved;
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Depth-first, parent before children. The Contains check keeps a part reachable by two
        /// paths only once. Example: root A with children B and C, and C having child D, gives A,
        /// B, C, D.
        /// </summary>
        private unsafe void ExpandPartsListCompositionToFlatList(HN_PL_Part src, List<HN_PL_Part> dstList)
        {
            if (!dstList.Contains(src))
            {
                dstList.Add(src);
            };
            foreach (HN_PL_Part part in src.GetChildrenParts())
            {
                ExpandPartsListCompositionToFlatList(part, dstList);
            }
        }
        
        /// <summary>
        /// Stores only each connector's shared graphic representation, not the connector itself,
        /// and skips null and duplicate representations, so several connectors sharing one
        /// representation add it once.
        /// </summary>
        private unsafe void ExpandConnectorsCompositionToFlatList(HN_PL_PartConnectorComposition src, List<HN_PL_GraphicRepresentation> dstList)
        {
            if (src.GetSharedGraphicRepresentation() != null && (!dstList.Contains(src.GetSharedGraphicRepresentation())))
            {
                dstList.Add(src.GetSharedGraphicRepresentation());
            };
            foreach (HN_PL_PartConnectorComposition connector in src.GetChildrenParts())
            {
                ExpandConnectorsCompositionToFlatList(connector, dstList);
            }
        }
        
        /// <summary>
        /// Appends the included parts of every part in list order; unlike the two tree flatteners
        /// it makes no duplicate check.
        /// </summary>
        private unsafe void ExpandCompletePartsListToFlatIncludedPartsList(List<HN_PL_Part> src, List<HN_PL_IncludedPart> dst)
        {
            foreach (HN_PL_Part part in src)
            {
                dst.AddRange(part.GetIncludedPart());
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Rebuilds the snapshot from each part's current Selected() state, so the next tree event
        /// is compared against what is actually selected now.
        /// </summary>
        private unsafe void UpdateLastSelectedParts()
        {
            Boolean f = true;
            this._lastSelectedParts.Clear();
            foreach (HN_PL_Part part in this._flatCompletePartsList)
            {
                if ((part.Selected() == f))
                {
                    this._lastSelectedParts.Add(part);
                }
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Same as UpdateLastSelectedParts, but for type containers, reading their Selected flag.
        /// </summary>
        private unsafe void UpdateLastSelectedPartsTypeContainer()
        {
            Boolean f = true;
            this._lastSelectedPartsContainers.Clear();
            foreach (HN_PL_PartTypeContainer container in this._flatPartsTypesContainers)
            {
                if ((container.Selected == f))
                {
                    this._lastSelectedPartsContainers.Add(container);
                }
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Ends by setting _blockEvent to false whatever it was before, so a caller that still has
        /// view updates to make must set the flag again after calling this.
        /// </summary>
        private unsafe void UpdateOutputPartsList()
        {
            this._blockEvent = true;
            BRANEREN_PartList_Table table = this._partsListModel.GetTableByType(this._selectedType);
            this._partsListView.UpdateGridContent(table);
            this._blockEvent = false;
        }
        
        /// <summary>
        /// Sends the currently selected parts to the part tree and then refreshes the part snapshot
        /// to match what the tree now shows.
        /// </summary>
        private unsafe void UpdateSelectionOnPartListTree()
        {
            Boolean f = true;
            HN_PL_Part part;
            List<HN_PL_Part> selectedParts = new List<HN_PL_Part>();
            foreach (HN_PL_Part part_loopVariable in this._flatCompletePartsList)
            {
                part = part_loopVariable;
                if ((part.Selected() == f))
                {
                    selectedParts.Add(part);
                }
            }
            this._partsListView.UpdateSelectionOnPartListTree(selectedParts);
            this.UpdateLastSelectedParts();
        }
        
        /// <summary>
        /// A container counts as selected when at least one of its parts is selected; the break
        /// stops at the first such part, so a container is added once. Example: parts P1 unselected
        /// and P2 selected make the container selected. The flag is cleared first so that
        /// containers whose parts were all deselected drop out.
        /// </summary>
        private unsafe void UpdateSelectionOnArticleTypesTree()
        {
            Boolean f = true;
            HN_PL_PartTypeContainer container;
            List<HN_PL_PartTypeContainer> selectedParts = new List<HN_PL_PartTypeContainer>();
            foreach (HN_PL_PartTypeContainer _loopVarible in this._flatPartsTypesContainers)
            {
                container = _loopVarible;
                container.Selected = false;
                foreach (HN_PL_Part part in container.GetParts())
                {
                    if ((part.Selected() == f))
                    {
                        container.Selected = true;
                        selectedParts.Add(container);
                        break;
                    }
                }
            }
            this._partsListView.UpdateSelectionOnArticleTypesTree(selectedParts);
            this.UpdateLastSelectedPartsTypeContainer();
        }
        
        /// <summary>
        /// Passes the full list of graphic representations rather than only the selected ones,
        /// unlike the two tree updates.
        /// </summary>
        private unsafe void UpdateSelectionOnConstructionView()
        {
            this._partsListView.UpdateSelectionOnConstructionView(this._flatGraphicRepresentations);
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Compares the new tree selection with the snapshot. Parts that dropped out are deselected
        /// and newly added ones selected, each with propagation to included parts and graphics;
        /// parts in both lists are not touched. Example: last {A, B}, new {B, C}: A is deselected,
        /// C selected, B unchanged.
        /// </summary>
        private unsafe void OnPartListTreeSelectionChanged(List<HN_PL_Part> selectedParts)
        {
            Boolean t = true;
            if ((this._blockEvent != t))
            {
                HN_PL_Part part;
                HN_PL_Part lastPart;
                foreach (HN_PL_Part _loopVarible in this._lastSelectedParts)
                {
                    lastPart = _loopVarible;
                    if ((!selectedParts.Contains(lastPart)))
                    {
                        lastPart.SelectWithPropagationToIncludedPartsAndGraphicsRepresentations(false);
                    }
                }
                foreach (HN_PL_Part _loopVarible2 in selectedParts)
                {
                    part = _loopVarible2;
                    if ((!this._lastSelectedParts.Contains(part)))
                    {
                        part.SelectWithPropagationToIncludedPartsAndGraphicsRepresentations(true);
                    }
                }
                // The snapshot is refreshed before the other views, so it matches the selection
                // just applied. The part tree is the source here and is not written back.
                this.UpdateLastSelectedParts();
                this._blockEvent = true;
                this.UpdateSelectionOnConstructionView();
                this._blockEvent = true;
                this.UpdateOutputPartsList();
                // UpdateOutputPartsList has cleared _blockEvent, so it is raised again before the
                // article-type tree is updated.
                this._blockEvent = true;
                this.UpdateSelectionOnArticleTypesTree();
                this._blockEvent = false;
            }
        }
        
        /// <summary>
        /// Uses the same comparison as OnPartListTreeSelectionChanged, but a container change
        /// applies to every part in it. ValidateParentSelection runs after each part's own
        /// selection change.
        /// </summary>
        private unsafe void OnPartListArticleTypeTreeSelectionChanged(List<HN_PL_PartTypeContainer> selectedParts)
        {
            Boolean t = true;
            if ((this._blockEvent != t))
            {
                // An empty selection returns before any comparison, so clearing the type tree
                // deselects nothing and leaves the snapshot as it was.
                if ((selectedParts.Count == 0))
                {
                    GC.KeepAlive(this);
                    return;
                };
                HN_PL_PartTypeContainer typeContainer;
                HN_PL_PartTypeContainer lastContainer;
                HN_PL_Part part;
                foreach (HN_PL_PartTypeContainer _loopVarible in this._lastSelectedPartsContainers)
                {
                    lastContainer = _loopVarible;
                    if ((!selectedParts.Contains(lastContainer)))
                    {
                        foreach (HN_PL_Part part_loopVariable in lastContainer.GetParts())
                        {
                            part = part_loopVariable;
                            part.SelectWithPropagationToIncludedPartsAndGraphicsRepresentations(false);
                            part.ValidateParentSelection();
                        }
                        lastContainer.Selected = false;
                    }
                }
                foreach (HN_PL_PartTypeContainer _loopVarible2 in selectedParts)
                {
                    typeContainer = _loopVarible2;
                    if ((!this._lastSelectedPartsContainers.Contains(typeContainer)))
                    {
                        foreach (HN_PL_Part part_loopVariable_2 in typeContainer.GetParts())
                        {
                            part = part_loopVariable_2;
                            part.SelectWithPropagationToIncludedPartsAndGraphicsRepresentations(true);
                            part.ValidateParentSelection();
                        }
                        typeContainer.Selected = true;
                    }
                }
                this.UpdateLastSelectedPartsTypeContainer();
                this._blockEvent = true;
                this.UpdateSelectionOnConstructionView();
                this.UpdateOutputPartsList();
                // Raised again because UpdateOutputPartsList cleared it;
                // UpdateSelectionOnPartListTree also refreshes _lastSelectedParts, so the part
                // snapshot follows the container change.
                this._blockEvent = true;
                this.UpdateSelectionOnPartListTree();
                this._blockEvent = false;
            }
        }
        
        /// <summary>
        /// Matches representations to the view's objects by the native graph object pointer,
        /// wrapped as IntPtr. A selected representation missing from the list is deselected, and an
        /// unselected one found in it is selected, with propagation to parents. Pointers that match
        /// no representation are ignored.
        /// </summary>
        private unsafe void OnConstructionViewSelectionChanged(List<IntPtr> selectedObjects)
        {
            Boolean t = true;
            if ((this._blockEvent != t))
            {
                HN_PL_GraphicRepresentation graphRep;
                IntPtr ptr;
                IntPtr ptr2;
                foreach (HN_PL_GraphicRepresentation _loopVarible in this._flatGraphicRepresentations)
                {
                    graphRep = _loopVarible;
                    if ((graphRep.Selected() == t))
                    {
                        ptr2 = (new IntPtr(graphRep.GetNativeGraphObject()));
                        if ((!selectedObjects.Contains(ptr2)))
                        {
                            graphRep.SelectWithPropagationToParents(false);
                        }
                        // A representation that was already selected needs only the deselect
                        // check, so the select test below is skipped for it.
                        continue;
                    }
                    ptr = (new IntPtr(graphRep.GetNativeGraphObject()));
                    if ((selectedObjects.Contains(ptr) == t))
                    {
                        graphRep.SelectWithPropagationToParents(true);
                    }
                }
                // The construction view is the source and is not written back; the two trees and
                // the grid are refreshed under the guard.
                this._blockEvent = true;
                this.UpdateSelectionOnPartListTree();
                this.UpdateSelectionOnArticleTypesTree();
                this.UpdateOutputPartsList();
                this._blockEvent = false;
            }
        }
        
        /// <summary>
        /// Only with saveModifications true: the model saves its content, then the modified
        /// selection, then the content hash. Closing without saving writes nothing.
        /// </summary>
        private unsafe void OnViewClosed(Boolean saveModifications)
        {
            if (saveModifications)
            {
                this._partsListModel.Save();
                this._partsListModel.SaveModifiedSelection();
                this._partsListModel.SaveContructionAndPartsListsContentHash();
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// The view edits a copy of the configuration. The model takes it only when
        /// EditConfiguration returns true, and then the type list is reloaded, keeping
        /// _selectedType. The copy is destroyed and deleted here whether or not the edit was
        /// accepted.
        /// </summary>
        private unsafe void OnEditConfiguration()
        {
            Boolean t = true;
            H_PartsListInDGConfiguration* configuration = this._partsListModel.GetConfigurationCopy();
            if ((this._partsListView.EditConfiguration(configuration) == t))
            {
                this._partsListModel.SetConfiguration(configuration);
                this._partsListView.UpdateTypes(this._partsListModel.GetTablesModel().GetTables(), this._selectedType);
            }
            if ((configuration != null))
            {
                H_PartsListInDGConfiguration.Destroy(configuration);
                H_PartsListInDGConfiguration.@delete(configuration);
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Selects everything without any comparison. All graphic representations are selected with
        /// propagation to parents, then all parts, and the lists for the view are built in the same
        /// loops. Each tree update is followed by its snapshot refresh.
        /// </summary>
        private void OnSelectAll()
        {
            foreach (HN_PL_GraphicRepresentation gep in this._flatGraphicRepresentations)
            {
                gep.SelectWithPropagationToParents(true);
            }
            this._blockEvent = true;
            List<HN_PL_Part> parts = new List<HN_PL_Part>();
            foreach (HN_PL_Part pl in this._flatCompletePartsList)
            {
                pl.SelectWithPropagationToIncludedPartsAndGraphicsRepresentations(true);
                parts.Add(pl);
            }
            this._partsListView.UpdateSelectionOnPartListTree(parts);
            this.UpdateLastSelectedParts();
            List<HN_PL_PartTypeContainer> containers = new List<HN_PL_PartTypeContainer>();
            foreach (HN_PL_PartTypeContainer container in this._flatPartsTypesContainers)
            {
                // Containers are set selected directly rather than derived from their parts as
                // UpdateSelectionOnArticleTypesTree does.
                container.Selected = true;
                containers.Add(container);
            }
            this._partsListView.UpdateSelectionOnArticleTypesTree(containers);
            this.UpdateLastSelectedPartsTypeContainer();
            this.UpdateSelectionOnConstructionView();
            this.UpdateOutputPartsList();
            this._blockEvent = false;
        }
        
        /// <summary>
        /// The construction view is refreshed here, as in OnSelectAll, so it shows the
        /// deselection at once.
        /// </summary>
        private void OnDeselectAll()
        {
            // Does the same as OnSelectAll with false; both trees receive empty selection lists.
            foreach (HN_PL_GraphicRepresentation gep in this._flatGraphicRepresentations)
            {
                gep.SelectWithPropagationToParents(false);
            }
            this._blockEvent = true;
            foreach (HN_PL_Part pl in this._flatCompletePartsList)
            {
                pl.SelectWithPropagationToIncludedPartsAndGraphicsRepresentations(false);
            }
            var parts = new List<HN_PL_Part>();
            this._partsListView.UpdateSelectionOnPartListTree(parts);
            this.UpdateLastSelectedParts();
            // This list stays empty and is sent to the view as the new, empty type-tree selection.
            List<HN_PL_PartTypeContainer> containers = new List<HN_PL_PartTypeContainer>();
            foreach (HN_PL_PartTypeContainer container in this._flatPartsTypesContainers)
            {
                container.Selected = false;
            }
            this._partsListView.UpdateSelectionOnArticleTypesTree(containers);
            this.UpdateLastSelectedPartsTypeContainer();
            this.UpdateSelectionOnConstructionView();
            this.UpdateOutputPartsList();
            this._blockEvent = false;
        }
        
        /// <summary>
        /// Records the type and reloads the grid for it; the selection is not changed. While
        /// _blockEvent is true, as during BindModelAndView's UpdateTypes, a type change raised by
        /// the view is ignored and _selectedType is kept.
        /// </summary>
        private void OnTypeSelectionChanged(E_PartListTable selectedType)
        {
            Boolean t = true;
            if ((this._blockEvent != t))
            {
                this._selectedType = selectedType;
                BRANEREN_PartList_Table table = this._partsListModel.GetTableByType(selectedType);
                this._partsListView.UpdateGridContent(table);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// The model changes its accumulated mode and the grid is reloaded for the current type.
        /// BindModelAndView sends the mode to the view while _blockEvent is true, so that call is
        /// not handled here.
        /// </summary>
        private unsafe void OnAcumulatedModeChanged(Boolean acumulatedMode)
        {
            Boolean t = true;
            if ((this._blockEvent != t))
            {
                this._partsListModel.SetAccumulatedMode(acumulatedMode);
                BRANEREN_PartList_Table table = this._partsListModel.GetTableByType(this._selectedType);
                this._partsListView.UpdateGridContent(table);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Acts on grid rows that were removed. For each owned part it deselects the graphics, then
        /// asks the parent part to check its selection against its included parts, then against its
        /// own parents. The trees and construction view are refreshed afterwards, but the grid is
        /// not reloaded.
        /// </summary>
        private unsafe void OnItemsOnOutputGridWasRemoved(List<Object> removedItems)
        {
            Boolean t = true;
            foreach (Object item in removedItems)
            {
                // BaseType checks only the direct base class, so an item of exactly
                // HN_PartList_Part, or of a deeper subclass, does not match and is skipped.
                if ((item.GetType().BaseType.Equals(typeof(HN_PartList_Part)) == t))
                {
                    HN_PL_IncludedPart part = ((HN_PartList_Part)(item)).GetOwner();
                    if ((part != null))
                    {
                        part.SelectWithPropagationToGraphicsRepresentations(false);
                        if ((part.GetParentPart() != null))
                        {
                            part.GetParentPart().ValidateSelectionByIncludedPart();
                            part.GetParentPart().ValidateParentSelection();
                        }
                    }
                }
            }
            this._blockEvent = true;
            this.UpdateSelectionOnPartListTree();
            this.UpdateSelectionOnArticleTypesTree();
            this.UpdateSelectionOnConstructionView();
            this._blockEvent = false;
        }

        /// <summary>
        /// Not guarded by _blockEvent. Visibility is always set in the tables model. When a table
        /// exists for the type, a configuration copy takes all type visibilities from that table's
        /// native type configuration and is stored back, and the copy is then destroyed and
        /// deleted.
        /// </summary>
        private unsafe void OnTypeVisibilityChanged(E_PartListTable selectedType, Boolean typeVisible)
        {
            this._partsListModel.GetTablesModel().SetVisible(selectedType, typeVisible);
            H_PartsListInDGConfiguration* configuration;
            BRANEREN_PartList_Table table = this._partsListModel.GetTablesModel().GetTableByType(selectedType);
            if ((table == null))
            {
                GC.KeepAlive(this);
                return;
            };
            configuration = this._partsListModel.GetConfigurationCopy();
            H_PartsListInDGConfiguration.ActualizeAllTypesVisibilities(configuration, table.GetNativeTypeConfiguration());
            this._partsListModel.SetConfiguration(configuration);
            if ((configuration != null))
            {
                H_PartsListInDGConfiguration.Destroy(configuration);
                H_PartsListInDGConfiguration.@delete(configuration);
            }
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Order matters here. The flat part list must exist before the included parts are gathered
        /// from it, and before the type containers are built from it. The trees are filled before
        /// any selection is pushed into them.
        /// </summary>
        public unsafe void BindModelAndView()
        {
            this._completePartsListCompositions = this._partsListModel.GetCompletePartsList();
            this._partsConnectorCompositions = this._partsListModel.GetCompleteConnectors();
            this.ExpandPartsListCompositionToFlatList(this._completePartsListCompositions, this._flatCompletePartsList);
            this.ExpandConnectorsCompositionToFlatList(this._partsConnectorCompositions, this._flatGraphicRepresentations);
            this.ExpandCompletePartsListToFlatIncludedPartsList(this._flatCompletePartsList, this._flatIncludedPartsList);
            this._partsTypesContainer = this.CreatePartsListWithArticleTypes(this._flatCompletePartsList);
            this._partsListView.FillCompletePartsListTree(this._completePartsListCompositions);
            this._partsListView.FillArticlesTypeTree(this._partsTypesContainer);
            // From here on, every write into the view is made with the guard raised, so the first
            // selection and type data are not handled as user changes.
            this._blockEvent = true;
            this.UpdateSelectionOnPartListTree();
            this.UpdateSelectionOnArticleTypesTree();
            this.UpdateLastSelectedParts();
            this._partsListView.UpdateAccumulatedMode(this._partsListModel.AcumulatedMode());
            this._partsListView.UpdateSelectionOnConstructionView(this._flatGraphicRepresentations);
            this._blockEvent = true;
            this._partsListView.UpdateTypes(this._partsListModel.GetTablesModel().GetTables(), this._selectedType);
            this._blockEvent = false;
            // The table is fetched with the guard down; only the grid fill is guarded.
            BRANEREN_PartList_Table table = this._partsListModel.GetTableByType(this._selectedType);
            this._blockEvent = true;
            this._partsListView.UpdateGridContent(table);
            this._blockEvent = false;
        }
        
        /// <summary>
        /// Empties the flat lists and snapshots and drops the references to view, model and trees;
        /// _selectedType and _blockEvent keep their values.
        /// </summary>
        private unsafe void _Dispose()
        {
            this._flatPartsTypesContainers.Clear();
            this._flatIncludedPartsList.Clear();
            this._flatCompletePartsList.Clear();
            this._flatGraphicRepresentations.Clear();
            this._lastSelectedParts.Clear();
            this._lastSelectedPartsContainers.Clear();
            this._partsListView = null;
            this._partsListModel = null;
            this._partsTypesContainer = null;
            this._completePartsListCompositions = null;
            this._partsConnectorCompositions = null;
        }
        
        private void Destruct()
        {
            this._Dispose();
        }
        
        /// <summary>
        /// Both branches do the same cleanup. With disposing true it runs through Destruct, the path used
        /// by the public Dispose.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            if (disposing)
            {
                this.Destruct();
            }
            else
            {
                this._Dispose();
            }
        }
        
        /// <summary>
        /// Runs the cleanup through Dispose(true), then stops any finalization for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
