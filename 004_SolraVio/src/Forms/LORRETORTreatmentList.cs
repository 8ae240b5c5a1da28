/*
 * Shows, in an AdvTree, the treatments of the length parts selected in the main form's part list:
 * macros (TelriviaType 0) and single treatments (TelriviaType 1), automatic and manual.
 * UpdateTreeViewSimplified rebuilds the whole tree from mainForm.PartListSelectedNodes. Every node
 * it creates carries a Tag tuple of the treatment (null for a part header row) and the list of
 * length parts that row stands for, and every handler reads that tuple back. The client/integrator
 * flag and the grouping flag decide which rows are built and where. Editing actions change the
 * length parts, refresh their lists, rebuild the tree and ask the main form to redraw, while
 * checkbox changes send the checked visual IDs to mainForm.updateLORRETORVisibility.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace SolraVio.Forms
{

    /// <summary>
    /// Holte treeview für die LORRETOR inklusive Visibilitätskalätzchen
    /// </summary>
    public partial class LORRETORTreatmentList : UserControl
    {
        #region Events
        /// <summary>
        /// Raised with a treatment's unique_visual_ID when its row is selected; for a macro row it
        /// is raised once per child treatment.
        /// </summary>
        public Action<uint> Select3DElement;
        /// <summary>
        /// Counterpart of Select3DElement, raised from atv_partslist_AfterNodeDeselect with the
        /// same IDs the selection raised.
        /// </summary>
        public Action<uint> Deselect3DElement;
        /// <summary>
        /// Invoked with the new value of m_isClient after a mode button has switched the mode and
        /// the tree has been rebuilt.
        /// </summary>
        public Action<bool> DisplayModeChanged;
        #endregion

        #region Members
        /// <summary>
        /// Refenz auf den Framework3d
        /// </summary>
        public Framework3D.VirtualDatabase.Framework Framework { get { return mainForm.Framework3D; } } 
        /// <summary>
        ///  Parent of the View
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Actual Currency
        /// </summary>
        private Kernel.dotnet.CurrencyPtr currency;
        /// <summary>
        /// if true the view is in client mode, else integartor mode
        /// </summary>
        private bool m_isClient;

        /// <summary>
        /// When true, UpdateTreeViewSimplified puts all treatments at the top level without part
        /// header rows and merges equal rows through CheckifAlreadyAdded; button_view toggles it.
        /// </summary>
        private bool m_groupingView;

        /// <summary>
        /// Read-only view of m_isClient; only the Client and Integrator buttons change the
        /// underlying flag.
        /// </summary>
        public bool IsClient { get { return m_isClient; } }

        /// <summary>
        /// Flat index of the last selected row, stored on every selection and written back as
        /// SelectedIndex by the next rebuild when m_keepLastSelected is set.
        /// </summary>
        private int m_selectedNode_Index;

        /// <summary>
        /// Set by the TelriVia and modify handlers just before mainForm.RefreshExecutedScene;
        /// UpdateTreeViewSimplified reads it and clears it.
        /// </summary>
        private bool m_keepLastSelected;

        /// <summary>
        /// Detail control for single treatments, created once with the control and reused for every
        /// selection; it is placed into splitContainer1.Panel2 when a treatment row is selected.
        /// </summary>
        public TreatmentForm TPFormTreatment = new TreatmentForm();

        /// <summary>
        /// Detail control for macros, created once and reused in the same way as TPFormTreatment.
        /// </summary>
        public ActionForm TPFormAction = new ActionForm();

        /// <summary>
        /// Translated checkbox tooltip texts, filled by Translate. Checked cells get the hide text
        /// and unchecked cells the show text.
        /// </summary>
        private string m_showTranslationToolTip;
        private string m_hideTranslationToolTip;
        #endregion

        #region ControlCreator
        /// <summary>
        /// Only builds the designer controls. mainForm stays null, so Framework, the rebuild and
        /// the handlers that read mainForm need the constructor that takes a MainForm.
        /// </summary>
        public LORRETORTreatmentList()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Builds the controls, keeps the main form reference and translates the texts before any
        /// node exists, so the tooltip strings stored by Translate are ready for
        /// createNodeSimplified.
        /// </summary>
        public LORRETORTreatmentList(MainForm form)
        {
            InitializeComponent();
            mainForm = form;

            // Each visible text is fetched by numeric key from the translation object, with the
            // English text passed as the second argument.
            Presentation.Winforms.Translation.H_Translate translate = new Presentation.Winforms.Translation.H_Translate("FRMW3D");
            this.Translate(translate);
            Presentation.Winforms.Translation.TranslationControlEvents.AddMouseTranslationEvent(this);

            // set the TreeView up how I want it:
            adv_LORRETORList.MultiSelect = false;
            // Single selection matters here: the selection, context menu and AfterCheck handlers
            // all work on adv_LORRETORList.SelectedNode alone.
            adv_LORRETORList.MultiSelectRule = DevComponents.AdvTree.eMultiSelectRule.AnyNode;
            adv_LORRETORList.DragDropEnabled = false;
            adv_LORRETORList.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;

            adv_LORRETORList.ExpandButtonType = DevComponents.AdvTree.eExpandButtonType.Rectangle;

            // The control starts in client mode with the per-part (non-grouped) layout.
            m_isClient = true;

            m_groupingView = false;
        }

        /// <summary>
        /// Releases the currency created by GetCurrency when disposing, and drops the three
        /// delegate fields in any case, so subscribers are no longer referenced or called after
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (this.currency != null)
                {
                    this.currency.Release();  
      
                }

            }
            Select3DElement = null;
            Deselect3DElement = null;
            DisplayModeChanged = null;

            base.Dispose(disposing);
        }

        #endregion

        #region Translate
        /// <summary>
        /// Übersetzung 
        /// </summary>
        private void Translate(Presentation.Winforms.Translation.H_Translate aTranslation)
        {
            // Button and menu texts set here replace the designer defaults.
            integratorButton.Text = aTranslation.Get(596, "Integrator");
            clientbutton.Text = aTranslation.Get(597, "Client");

            NewActionToolStripMenuItem.Text = aTranslation.Get(646, "Add Action");
            EditActionToolStripMenuItem.Text = aTranslation.Get(647, "Edit Action");
            modifyToolStripMenuItem.Text = aTranslation.Get(601, "Modify");
            deleteToolStripMenuItem.Text = aTranslation.Get(416, "Delete Action");
            disableToolStripMenuItem.Text = aTranslation.Get(644, "Disable");
            enableToolStripMenuItem.Text = aTranslation.Get(645, "Enable");

            // These two strings are stored, not applied here; node checkbox tooltips are set from
            // them in createNodeSimplified, UpdateTreeViewSimplified and SetCheckState.
            m_showTranslationToolTip = aTranslation.Get(602, "_Show");
            m_hideTranslationToolTip = aTranslation.Get(603, "_Hide");

            // The icon-only buttons get their translated texts as tooltips.
            tt_tooltips.SetToolTip(button_view, aTranslation.Get(651, "_View"));
            tt_tooltips.SetToolTip(bt_Telrivia, aTranslation.Get(652, "_TelriVia"));
        }
        #endregion




        /// <summary>
        /// Opens the complete part list editor with this control's window handle, but only when the
        /// framework has a part list.
        /// </summary>
        private void bt_EditCompletePartList_Click(object sender, EventArgs e)
        {
            if (Framework.PartList != null)
            {
                Framework3D.SyrotecInterface.InterfClass.syrotecInterface.editCompletePartList(this.Handle);
            }
        }

        /// <summary>
        /// Erstellt die Nodes für die Simplyfied Introversion mehr ein HelpFunc
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="pTreatAutoSimplified"></param>
        /// <param name="lengthPartPtr"></param>
        private void createNodeSimplified(DevComponents.AdvTree.NodeCollection nodes, Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified pTreatAutoSimplified, Kernel.dotnet.PartList.LengthPartPtr lengthPartPtr)
        {
            // Builds one treatment row and appends it to nodes. Cells are, in order: the node's
            // main text cell (index 0), the info image cell (1), the position cell (2) and the
            // checkbox cell (3). Other methods reach the checkbox as Cells[3], so this order must
            // stay.
            DevComponents.AdvTree.Node treeNode = new DevComponents.AdvTree.Node();
            DevComponents.AdvTree.Cell visibilityCell = new DevComponents.AdvTree.Cell();
            DevComponents.AdvTree.Cell infoImageCell = new DevComponents.AdvTree.Cell();
            // The position text uses CellPositionStyle, which aligns it far right and far bottom.
            visibilityCell.StyleNormal = CellPositionStyle;
            DevComponents.AdvTree.Cell checkboxCell = new DevComponents.AdvTree.Cell();
            // TelriviaType 0 is handled as a macro and 1 as a treatment. The casts below rely on
            // this pairing.
            if (pTreatAutoSimplified.TelriviaType == 0)
            {
                // For a macro, the row text and tooltip both show the macro name.
                Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified templatePtr = pTreatAutoSimplified as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified;
                treeNode.Text = templatePtr.Info.IName;
                treeNode.Tooltip = templatePtr.Info.IName;
                // "REL" macros show their X with one decimal, for example X = 250.37 gives
                // "250.4"; other macros show the position string itself.
                if (templatePtr.Info.IPosition == "REL")
                {
                    visibilityCell.Text = templatePtr.Variables.X.ToString("F1");
                }
                else
                {
                    visibilityCell.Text = templatePtr.Info.IPosition;
                }

                // Icon choice from imageList1: an existing macro of MacroType 2 gets index 6
                // (action-green), MacroType 3 index 3 (action-brown), any other type index 4
                // (action-blue); a missing macro gets index 5 (action-red).
                if (templatePtr.MacroExists)
                {
                    if (templatePtr.MacroType == 2)
                    {
                        treeNode.ImageIndex = 6;
                    }
                    else if (templatePtr.MacroType == 3)
                    {
                        treeNode.ImageIndex = 3;
                    }
                    else
                    {
                        treeNode.ImageIndex = 4;
                    }
                }                   
                else
                {
                    treeNode.ImageIndex = 5;
                }
                                                            
                // Manual macros get an extra icon at the far top of the info cell: index 8 when
                // the macro exists, index 7 when it does not.
                if (templatePtr.IsManual)
                {
                    infoImageCell.ImageAlignment = DevComponents.AdvTree.eCellPartAlignment.FarTop;
                    if(templatePtr.MacroExists)
                    {
                        infoImageCell.Images.Image = imageList1.Images[8];
                    }
                    else
                    {
                        infoImageCell.Images.Image = imageList1.Images[7];
                    }
                }
            }
            else
            {
                // A treatment row reads "ActionId - Description", and the tooltip repeats it.
                treeNode.Text = (pTreatAutoSimplified as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).ActionId + " - " + (pTreatAutoSimplified as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).Description;
                treeNode.Tooltip = treeNode.Text;
                // The icon follows the treatment Type: "MH" gets index 0 (hole) and "MS" or any
                // other type index 1 (longhole).
                treeNode.ImageIndex = 1;
                string dingsi = (pTreatAutoSimplified as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).Type;
                switch (dingsi)
                {
                    case "MS": treeNode.ImageIndex = 1; break;
                    case "MH": treeNode.ImageIndex = 0; break;
                    default: treeNode.ImageIndex = 1; break;
                }

                // The position column shows X rounded to two decimals, for example 100.4567
                // becomes "100.46", formatted with the current culture.
                visibilityCell.Text = Math.Round((pTreatAutoSimplified as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).X, 2).ToString();
            }

            // The treatment's Enabled flag is copied to the node and all three cells. The checkbox
            // starts checked exactly when the treatment is enabled, so disabled treatments start
            // hidden and GetBewerkingsIDs leaves them out.
            treeNode.Enabled = visibilityCell.Enabled = infoImageCell.Enabled = checkboxCell.Enabled = pTreatAutoSimplified.Enabled;

            checkboxCell.Checked = treeNode.Enabled;
            // The checkbox is placed at the near center of the cell.
            checkboxCell.CheckBoxVisible = true;

            checkboxCell.CheckBoxAlignment = DevComponents.AdvTree.eCellPartAlignment.NearCenter;
            checkboxCell.Tooltip = m_hideTranslationToolTip; //"Hide";

            treeNode.Cells.Add(infoImageCell);
            treeNode.Cells.Add(visibilityCell);

            treeNode.Cells.Add(checkboxCell);
            // The Tag links the row to its treatment and to a new list holding just this length
            // part; in the grouping view CheckifAlreadyAdded may later add more parts to this
            // list.
            treeNode.Tag = new System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>(pTreatAutoSimplified, new List<Kernel.dotnet.PartList.LengthPartPtr>() { lengthPartPtr });
            // The row must be the last one added to nodes, because callers that add macro children
            // find the macro row as the last element of the collection.
            nodes.Add(treeNode);
        }

        /// <summary>
        /// Aktualisiert die Baum datastruktur
        /// </summary>
        public void UpdateTreeViewSimplified()
        {
            // The rebuild reads the current selection of the part list in the main form; a null
            // selection leaves the tree empty.
            DevComponents.AdvTree.NodeCollection selectedNodesCollection = mainForm.PartListSelectedNodes;

            // Existing rows are disposed and removed before anything is rebuilt, so rows never
            // pile up across calls.
            ClearAdvTreeNodes(adv_LORRETORList);
            DevComponents.AdvTree.NodeCollection currentNodesCollection = null;

            // AfterCheck is detached for the whole rebuild so the checkbox states set on new rows
            // do not start visibility updates; it is attached again at the end.
            adv_LORRETORList.AfterCheck -= new DevComponents.AdvTree.AdvTreeCellEventHandler(this.adv_LORRETORList_AfterCheck);
            SuspendLayout();

            // Paired with EndUpdate below, so the tree repaints once after all rows exist.
            adv_LORRETORList.BeginUpdate();
            {
                if (selectedNodesCollection != null)
                {
                    foreach (DevComponents.AdvTree.Node selectedPart_node in selectedNodesCollection)
                    {
                        //Check for length parts
                        if ((selectedPart_node.Tag as Kernel.dotnet.PartList.PartPtr).Type == Kernel.dotnet.PartList.part_type.LengthPart)
                        {
                            // Only length parts are shown; other part types in the selection are
                            // passed over.
                            Kernel.dotnet.PartList.LengthPartPtr lengthPartPtr = selectedPart_node.Tag as Kernel.dotnet.PartList.LengthPartPtr;
                            // Per-part layout: one header row per length part with its treatments
                            // as children.
                            if (!m_groupingView)
                            {
                                DevComponents.AdvTree.Node partNode = new DevComponents.AdvTree.Node();
                                // Tabs in the part text become four spaces for display, and the
                                // tooltip repeats that text.
                                partNode.Text = lengthPartPtr.Text.Replace("\t", "    ");
                                partNode.Tooltip = partNode.Text;
                                // Header rows use image 2 (icons8-length).
                                partNode.ImageIndex = 2;
                                adv_LORRETORList.Nodes.Add(partNode);
                                // A header row's tuple has a null treatment; handlers use that
                                // null to tell part rows from treatment rows.
                                partNode.Tag = new System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>(null, new List<Kernel.dotnet.PartList.LengthPartPtr>() { lengthPartPtr });


                                // Treatments of this part are added under its header.
                                currentNodesCollection = partNode.Nodes;

                                // The header gets an empty info cell and an empty position cell so
                                // its checkbox also sits at Cells[3], which SetCheckState and
                                // FillWithBewerkingsIDs rely on. The checkbox starts checked.
                                DevComponents.AdvTree.Cell visibilityCell = new DevComponents.AdvTree.Cell();
                                visibilityCell.Text = "";

                                DevComponents.AdvTree.Cell checkboxCell = new DevComponents.AdvTree.Cell();
                                checkboxCell.CheckBoxVisible = true;
                                checkboxCell.Checked = true;
                                checkboxCell.CheckBoxAlignment = DevComponents.AdvTree.eCellPartAlignment.NearCenter;
                                checkboxCell.Tooltip = m_hideTranslationToolTip; //"Hide";
                                partNode.Expanded = true;
                                {
                                    partNode.Cells.Add(new DevComponents.AdvTree.Cell());
                                    partNode.Cells.Add(visibilityCell);

                                    partNode.Cells.Add(checkboxCell);
                                }

                                // Automatic treatments are listed first and manual ones after
                                // them, which sets their order in the tree.
                                List<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified> treatmentList = new List<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified>();
                                treatmentList.AddRange(lengthPartPtr.AutomaticTreatmentListSimplified());
                                treatmentList.AddRange(lengthPartPtr.ManualTreatmentListSimplified()); //Adds Manual Treatments

                                foreach (var treat in treatmentList)
                                {
                                    // In integrator mode every macro is shown. In client mode a
                                    // macro is skipped only when it is linked and its macro does
                                    // not exist, for example IsLinked true with MacroExists false.
                                    if (treat.TelriviaType == 0)
                                    {
                                        Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified macro = (Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified)treat;

                                        if (!m_isClient ||
                                            !macro.IsLinked || //SHOW ALL TREATMENTS FOR INTEGRATOR
                                            macro.MacroExists)
                                        {
                                            // The macro's own treatments become children of the
                                            // row just created, found as the last row of the
                                            // collection.
                                            createNodeSimplified(currentNodesCollection, treat, lengthPartPtr);

                                            if (macro.Bewerkingen.Bewerking.Count != 0)
                                            {
                                                foreach (Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified bew in macro.Bewerkingen.Bewerking)
                                                {
                                                    TreeNode childTreeNode = new TreeNode();
                                                    createNodeSimplified(currentNodesCollection[currentNodesCollection.Count - 1].Nodes, bew, lengthPartPtr);
                                                }
                                            }
                                        }
                                        // Macros never reach the treatment branch below, whether
                                        // they were shown or skipped.
                                        continue;
                                    }

                                    // In client mode treatments marked IsSubstituted are skipped;
                                    // in integrator mode every treatment is shown.
                                    if (m_isClient)
                                    {
                                        //We have only Macros or Subs here
                                        //So we can clean cast
                                        if ((treat as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).IsSubstituted)
                                            continue;
                                        //SHOW ALL TREATMENTS FOR INTEGRATOR AND ONLY SUBSTITUTED FOR CLIENTS
                                        createNodeSimplified(currentNodesCollection, treat, lengthPartPtr);

                                    }
                                    else
                                    {
                                        //SHOW ALL TREATMENTS FOR INTEGRATOR AND ONLY SUBSTITUTED FOR CLIENTS
                                        createNodeSimplified(currentNodesCollection, treat, lengthPartPtr);

                                    }

                                }
                            }
                            else //grouping view
                            {
                                // Grouping layout: no header rows, every treatment goes straight
                                // to the top level of the tree.
                                currentNodesCollection = adv_LORRETORList.Nodes;

                                List<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified> treatmentList = new List<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified>();

                                treatmentList.AddRange(lengthPartPtr.AutomaticTreatmentListSimplified());
                                treatmentList.AddRange(lengthPartPtr.ManualTreatmentListSimplified()); //Adds Manual Treatments

                                foreach (var treat in treatmentList)
                                {
                                    // CheckifAlreadyAdded either adds this part to an equal
                                    // top-level row and returns true, or returns false so a new
                                    // row is built. Only top-level rows are compared; macro
                                    // children are built with their macro.
                                    if (!CheckifAlreadyAdded(currentNodesCollection,treat,lengthPartPtr))
                                    {
                                        // Same macro filter as in the per-part layout.
                                        if (treat.TelriviaType == 0)
                                        {
                                            Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified macro = (Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified)treat;

                                            if (!m_isClient ||
                                                !macro.IsLinked || //SHOW ALL TREATMENTS FOR INTEGRATOR
                                                macro.MacroExists)
                                            {
                                                createNodeSimplified(currentNodesCollection, treat, lengthPartPtr);

                                                if (macro.Bewerkingen.Bewerking.Count != 0)
                                                {
                                                    foreach (Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified bew in macro.Bewerkingen.Bewerking)
                                                    {
                                                        TreeNode childTreeNode = new TreeNode();
                                                        createNodeSimplified(currentNodesCollection[currentNodesCollection.Count - 1].Nodes, bew, lengthPartPtr);
                                                    }
                                                }
                                            }
                                            continue;
                                        }

                                        // Same treatment filter as in the per-part layout: client
                                        // mode skips substituted treatments.
                                        if (m_isClient)
                                        {
                                            //We have only Macros or Subs here
                                            //So we can clean cast
                                            if ((treat as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).IsSubstituted)
                                                continue;
                                            //SHOW ALL TREATMENTS FOR INTEGRATOR AND ONLY SUBSTITUTED FOR CLIENTS
                                            createNodeSimplified(currentNodesCollection, treat, lengthPartPtr);

                                        }
                                        else
                                        {
                                            //SHOW ALL TREATMENTS FOR INTEGRATOR AND ONLY SUBSTITUTED FOR CLIENTS
                                            createNodeSimplified(currentNodesCollection, treat, lengthPartPtr);

                                        }
                                    }                        
                                }
                            }
                        }
                    }
                }
            }
            // The saved flat index selects the same row only if the rebuilt tree has the same rows
            // in the same order as before.
            if(m_keepLastSelected)
            {
                adv_LORRETORList.ExpandAll(); //Needed because m_selectedNodeIndex
                adv_LORRETORList.SelectedIndex = m_selectedNode_Index;
                // The flag is single-use. Only the rebuild that directly follows an TelriVia or
                // modify action restores the selection.
                m_keepLastSelected = false;
            }
            // Ends the batch update opened before the rows were built.
            adv_LORRETORList.EndUpdate();

            ResumeLayout();
            // Reattached only after all rows exist, so from here on checkbox clicks by the user
            // update visibility.
            adv_LORRETORList.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.adv_LORRETORList_AfterCheck);
        }

        /// <summary>
        /// Erased Ehm Name beschreibt ganz gut was es tut
        /// </summary>
        /// <param name="tree"></param>
        private void ClearAdvTreeNodes(DevComponents.AdvTree.AdvTree tree)
        {
            foreach (DevComponents.AdvTree.Node n in tree.Nodes)
            {
                n.Dispose();
            }
            tree.Nodes.Clear();
        }

        /// <summary>
        /// increases the visibility of the EEDT model if a partlist part is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void atv_partslist_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // Stores the flat index of the new selection so a later rebuild can select the same
            // row again.
            DevComponents.AdvTree.AdvTree tree = (DevComponents.AdvTree.AdvTree)sender;
            if (tree.SelectedNode != null)
            {
                m_selectedNode_Index = adv_LORRETORList.GetNodeFlatIndex(tree.SelectedNode);
                var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)tree.SelectedNode.Tag);

                // Shows the edge in the main form for the first nonzero ID of the row's first
                // length part only. For IDs {0, 17, 23}, only 17 is shown.
                if (dataTag.Item2.Count > 0)
                {
                    Kernel.dotnet.PartList.LengthPartPtr lengthPartPtr = dataTag.Item2[0];
                    foreach (uint id in lengthPartPtr.IDs.Where(id => id != 0))
                    {
                        mainForm.showEdgeInPanelLORRETOR(id, lengthPartPtr.EEDTPMirrored, lengthPartPtr.StandardSystemMirrored, lengthPartPtr.StandardSystemRotation, lengthPartPtr);
                        break;
                    }
                }

                //Hides & shows the correct treatmentControl
                var treatment = dataTag.Item1;
                // Part header rows carry no treatment, so no detail control is shown for them.
                if (treatment != null)
                {
                    // A treatment row hides the macro control, loads the treatment into
                    // TPFormTreatment, docks it into the lower split panel and raises
                    // Select3DElement with the treatment's visual ID.
                    if (treatment.TelriviaType == 1)
                    {
                        TPFormAction.Hide();
                        TPFormTreatment.TreatmentSimplified = (Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified)treatment;
                        TPFormTreatment.FileTreatmentDialog();
                        TPFormTreatment.Dock = DockStyle.Fill;
                        splitContainer1.Panel2.Controls.Add(TPFormTreatment);
                        TPFormTreatment.Dock = DockStyle.Fill;
                        TPFormTreatment.Show();

                        Select3DElement?.Invoke((treatment as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).unique_visual_ID);
                    }
                    else
                    {
                        // A macro row shows TPFormAction instead and raises Select3DElement once
                        // for each treatment inside the macro.
                        TPFormTreatment.Hide();
                        TPFormAction.ActionSimplified = (Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified)treatment;
                        TPFormAction.FileActionDialog();
                        TPFormAction.Dock = DockStyle.Fill;
                        splitContainer1.Panel2.Controls.Add(TPFormAction);
                        TPFormAction.Dock = DockStyle.Fill;
                        TPFormAction.Show();

                        foreach (Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified treat in (treatment as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified).Bewerkingen.Bewerking)
                        {
                            Select3DElement?.Invoke(treat.unique_visual_ID);
                        }
                    }
                }
            }
        }

        /// <summary>
        ///hides the displayed EEDT model if a partlist part is deselected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void atv_partslist_AfterNodeDeselect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // Raises Deselect3DElement for the same IDs the selection raised: each child treatment
            // of a macro, or the single treatment's own ID.
            if (e.Node != null)
            {
                var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)e.Node.Tag);
                var treatment = dataTag.Item1;
                if (treatment != null)
                {
                    if (treatment.TelriviaType == 0)
                    {
                        foreach (Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified treat in (treatment as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified).Bewerkingen.Bewerking)
                        {
                            Deselect3DElement?.Invoke(treat.unique_visual_ID);
                        }
                    }
                    else if (treatment.TelriviaType == 1)
                    {
                        Deselect3DElement?.Invoke((treatment as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).unique_visual_ID);
                    }
                }
             }
            // Both detail controls are hidden on every deselection, whatever row was left.
            TPFormAction.Hide();
            TPFormTreatment.Hide();
        }

        /// <summary>
        /// Searches the whole tree depth first and selects the first treatment row whose
        /// unique_visual_ID matches; the result is not passed on, so no match leaves the selection
        /// unchanged.
        /// </summary>
        public void SelectTreatmentByID(uint ID)
        {
            SelectTreatmentByID(adv_LORRETORList.Nodes, ID);
        }

        /// <summary>
        /// Part header rows and macro rows are searched recursively; treatment rows are only
        /// compared, their children are not searched. Returns true as soon as a row has been
        /// selected.
        /// </summary>
        private bool SelectTreatmentByID(DevComponents.AdvTree.NodeCollection nodes, uint ID)
        {
            foreach (DevComponents.AdvTree.Node node in nodes)
            {
                var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)node.Tag);
                Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified simpleTelrivia = dataTag.Item1;
                if (simpleTelrivia == null)
                {
                    if (SelectTreatmentByID(node.Nodes, ID))
                        return true;
                    continue;
                }
                else if (simpleTelrivia.TelriviaType == 0)
                {
                    if (SelectTreatmentByID(node.Nodes, ID))
                        return true;
                    continue;
                }
                else if (simpleTelrivia.TelriviaType == 1 && (simpleTelrivia as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).unique_visual_ID == ID)
                {
                    adv_LORRETORList.SelectedNode = node;
                    return true;
                }
            }
            return false;
        }

        public void DisableDetailsControlUpdate()
        {
        }

        public void EnableDetailsControlUpdate()
        {
        }

        /// <summary>
        /// Deselction of Node
        /// </summary>
        public void ResetNodeSelection()
        {
            // Clears both the single selection and the selected node list.
            adv_LORRETORList.SelectedNode = null;
            adv_LORRETORList.SelectedNodes.Clear();
        }

        /// <summary>
        /// Focus moves back to the tree only when it has at least one selected row.
        /// </summary>
        public void GiveFocusBackToPartsList()
        {
            if (adv_LORRETORList.SelectedNodes.Count > 0)
            {
                    adv_LORRETORList.Focus();
            }
        }

        /// <summary>
        /// Creates the current currency the first time it is needed and keeps it until Dispose
        /// releases it. If creation fails, an error box is shown and null is returned, and the next
        /// call tries again because the field is still null.
        /// </summary>
        private Kernel.dotnet.CurrencyPtr GetCurrency()
        {
            if (currency == null)
            {
                currency = Kernel.dotnet.CurrencyPtr.CreateCurrentCurrency();
                if (currency == null)
                {
                    Presentation.Winforms.Translation.H_Translate translate = new Presentation.Winforms.Translation.H_Translate("PARTS_LIST");                    
                    MessageBox.Show(translate.Get(241, "__Currency could not be found in the database."), translate.Get(242, "__Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }                     
            return currency;
        }

        /// <summary>
        /// Empties the tree and clears its selection.
        /// </summary>
        public void ExitExecutedMode()
        {
            ClearAdvTreeNodes(adv_LORRETORList);
            ResetNodeSelection();
        }


        /// <summary>
        /// The flag is set before the rebuild because UpdateTreeViewSimplified filters rows by it;
        /// listeners are told the new mode afterwards.
        /// </summary>
        private void integratorButton_Click(object sender, EventArgs e)
        {
            m_isClient = false;
            UpdateTreeViewSimplified();
            DisplayModeChanged?.Invoke(m_isClient);
        }

        /// <summary>
        /// Same order as integratorButton_Click, switching to client mode.
        /// </summary>
        private void clientbutton_Click(object sender, EventArgs e)
        {
            m_isClient = true;
            UpdateTreeViewSimplified();
            DisplayModeChanged?.Invoke(m_isClient);
        }

        /// <summary>
        /// Does nothing when the part list has no selected rows.
        /// </summary>
        private void bt_Telrivia_Click(object sender, EventArgs e)
        {
            DevComponents.AdvTree.NodeCollection selectedNodesCollection = mainForm.PartListSelectedNodes;
            // Only length parts are passed to TelriVia. Their lists are then refreshed and the scene
            // is redrawn, keeping the current row.
            if (selectedNodesCollection.Count > 0)
            {
                // Other part types in the part list selection are left out of the list passed to
                // TelriVia.
                List<Kernel.dotnet.PartList.LengthPartPtr> selectedLengthParts = new List<Kernel.dotnet.PartList.LengthPartPtr>();
                foreach (DevComponents.AdvTree.Node selectedPart_node in selectedNodesCollection)
                {
                    if ((selectedPart_node.Tag as Kernel.dotnet.PartList.PartPtr).Type == Kernel.dotnet.PartList.part_type.LengthPart)
                    {
                        selectedLengthParts.Add(selectedPart_node.Tag as Kernel.dotnet.PartList.LengthPartPtr);
                    }
                }

                // A null action argument opens TelriVia without a preset action, unlike
                // modifyToolStripMenuItem_Click, which passes one.
                Framework3D.SyrotecInterface.InterfClass.syrotecInterface.OpenTelrivia(this.Handle, Framework, selectedLengthParts, null);

                // After the dialog, the treatment lists of all matching parts in the framework
                // part list are reloaded.
                UpdateConstructionActionList(Framework.PartList, selectedLengthParts);

                m_keepLastSelected = true;
                mainForm.RefreshExecutedScene();
            }
        }

        /// <summary>
        /// Each time the menu opens, the five action items are first disabled and then enabled
        /// again only as the current selection allows.
        /// </summary>
        private void TreatmentMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The checks below run after this call, so for these five items and Modify the values
            // set here are the ones that count.
            MainForm.CheckContextMenuStrip(this, TreatmentMenuStrip, null);
            deleteToolStripMenuItem.Enabled = false;
            EditActionToolStripMenuItem.Enabled = false;
            NewActionToolStripMenuItem.Enabled = false;
            disableToolStripMenuItem.Enabled = false;
            enableToolStripMenuItem.Enabled = false;
            // Adding an action needs at least one selected row in the part list.
            if (mainForm.PartListSelectedNodes.Count > 0)
            {
                NewActionToolStripMenuItem.Enabled = true;
            }

            if (adv_LORRETORList.SelectedNode != null)
            {
                var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)adv_LORRETORList.SelectedNode.Tag);
                var treatment = dataTag.Item1;
                // Part header rows carry no treatment, so Modify stays disabled for them, as it
                // does when no row is selected.
                if (treatment != null)
                {
                    // A treatment without an ActionId has nothing to open in TelriVia, so Modify is
                    // disabled for it.
                    if ((treatment.TelriviaType == 1) && (string.IsNullOrEmpty((treatment as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).ActionId)))
                    {
                        modifyToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        modifyToolStripMenuItem.Enabled = true;
                    }

                    // Delete and Edit Action apply only to manual macros.
                    if ((treatment.TelriviaType == 0) && (treatment as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified).IsManual)
                    {
                        deleteToolStripMenuItem.Enabled = true;
                        EditActionToolStripMenuItem.Enabled = true;
                    }

                    // Enable and Disable apply only to rows at level 0 or 1 that are treatments or
                    // non-manual macros, and only the one matching the current state is offered.
                    // In the per-part layout a treatment under a header is level 1 and qualifies,
                    // while a treatment inside a macro is level 2 and gets neither.
                    if((adv_LORRETORList.SelectedNode.Level<2)&&(treatment.TelriviaType == 1 || (treatment.TelriviaType == 0 && !(treatment as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified).IsManual)))
                    {
                        disableToolStripMenuItem.Enabled = treatment.Enabled;
                        enableToolStripMenuItem.Enabled = !treatment.Enabled;
                    }
                }
                else
                {
                    modifyToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                modifyToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Needs a selected row with a treatment, which the menu's Opening handler makes sure of
        /// before Modify can be clicked. The scroll position is saved first so it can be put back
        /// after the rebuild.
        /// </summary>
        private void modifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Drawing.Point scrollPointer = adv_LORRETORList.AutoScrollPosition;
            var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)adv_LORRETORList.SelectedNode.Tag);
            string string_for_Telrivia_Action;
            // A macro row gives the macro name before the first '-' as the action, and a treatment
            // row gives its ActionId.
            if (dataTag.Item1.TelriviaType == 0)
            {
                string str = (dataTag.Item1 as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified).Info.IName;
                // The TelriVia action is taken as the text of the macro name before the first '-'.
                // Without a '-', the whole name is used.
                string[] strList = str.Split('-');
                string_for_Telrivia_Action = strList[0].Trim();
            }
            else
            {
                string_for_Telrivia_Action = (dataTag.Item1 as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).ActionId;
            }

            List<Kernel.dotnet.PartList.LengthPartPtr> selectedLengthParts = new List<Kernel.dotnet.PartList.LengthPartPtr>();
            // In the grouping view this list holds every part merged into the row, so the change
            // applies to all of them.
            selectedLengthParts.AddRange(dataTag.Item2);

            // Manual macros go to the manual macro command instead of TelriVia; the action string
            // found above is not used for them.
            if (dataTag.Item1.TelriviaType == 0 && (dataTag.Item1 as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified).IsManual)
            {
                string s;
                Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified mymacro = dataTag.Item1 as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified;
                // The command line is "SYROTEC2", then IId, IProfile, IPosition and IFace, each
                // separated by one space. For example IId 7, IProfile "P40", IPosition "REL" and
                // IFace 2 give "SYROTEC2 7 P40 REL 2".
                s = "SYROTEC2 ";
                s += mymacro.Info.IId.ToString();
                s += " ";
                s += mymacro.Info.IProfile;
                s += " ";
                s += mymacro.Info.IPosition;
                s += " ";
                s += mymacro.Info.IFace.ToString();
                Framework3D.SyrotecInterface.InterfClass.syrotecInterface.OpenAlucamforManualMakroCMD(selectedLengthParts, s);
            }
            else
            {
                Framework3D.SyrotecInterface.InterfClass.syrotecInterface.OpenTelrivia(this.Handle, Framework, selectedLengthParts, string_for_Telrivia_Action);
            }
            // The treatment lists of the changed parts are reloaded before the scene is redrawn.
            UpdateConstructionActionList(Framework.PartList, selectedLengthParts);
            var oldSelectedNode = adv_LORRETORList.SelectedNode;

            // The flag is set before the refresh so the rebuild that follows selects the saved row
            // index again.
            m_keepLastSelected = true;
            mainForm.RefreshExecutedScene();

            // Afterwards the previous node object is selected again and the saved scroll position
            // is restored.
            adv_LORRETORList.SelectedNode = oldSelectedNode;
            adv_LORRETORList.AutoScrollPosition = scrollPointer;
        }

        /// <summary>
        /// Switches between the per-part and grouping layouts and rebuilds at once.
        /// </summary>
        private void button_view_Click(object sender, EventArgs e)
        {
            m_groupingView = !m_groupingView;
            UpdateTreeViewSimplified();
        }

        /// <summary>
        /// Fills the Bewerking ids recursive with children nodes that are treatments to a IDList
        /// </summary>
        /// <param name="nodes">The nodes to fill in ids of its treatments</param>
        /// <param name="IDList">The list to fill the ids</param>
        private static void FillWithBewerkingsIDs(DevComponents.AdvTree.NodeCollection nodes, List<uint> IDList, bool onlySubstituted)
        {
            // Walks the rows in tree order. A treatment row adds its visual ID when its Cells[3]
            // checkbox is checked and, if onlySubstituted is set, it is substituted; its children
            // are not visited. Any other row adds its own ID when it has a treatment and is
            // checked, then is searched recursively whatever its own check state. Example: a macro
            // with ID 10 (checked) holding treatments 11 (checked) and 12 (unchecked), followed by
            // treatment 13 (checked), gives [10, 11, 13].
            foreach (DevComponents.AdvTree.Node node in nodes)
            {
                var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)node.Tag);
                if (dataTag.Item1 != null && dataTag.Item1.TelriviaType == 1) //Treatment
                {
                    if (node.Cells[3].Checked && (!onlySubstituted || (dataTag.Item1 as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).IsSubstituted))
                    {
                        IDList.Add((dataTag.Item1 as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).unique_visual_ID);
                    }
                }
                else
                {
                    if (dataTag.Item1 != null && node.Cells[3].Checked)
                    {
                        IDList.Add(dataTag.Item1.unique_visual_ID);
                    }
                    FillWithBewerkingsIDs(node.Nodes, IDList, onlySubstituted);
                }
            }
        }

        /// <summary>
        /// Returns the IDs of all visible nodes of the tree
        /// </summary>
        /// <returns></returns>
        public List<uint> GetBewerkingsIDs()
        {
            // Visual IDs of every checked row, with no substitution filter.
            List<uint> IDList = new List<uint>();

            FillWithBewerkingsIDs(adv_LORRETORList.Nodes, IDList, false);

            return IDList;
        }

        /// <summary>
        /// Returns the IDs of all visible nodes of the tree, counting only substituted Bewerkings
        /// </summary>
        /// <returns></returns>
        public List<uint> GetSubstitutedBewerkingsIDs()
        {
            // Same walk, but treatment rows count only when they are substituted; checked macros
            // still add their own IDs.
            List<uint> IDList = new List<uint>();

            FillWithBewerkingsIDs(adv_LORRETORList.Nodes, IDList, true);

            return IDList;
        }

        /// <summary>
        /// Walks the part list recursively. Every length part whose Text equals the Text of one of
        /// the given parts gets its automatic list refreshed, its simplified automatic list updated
        /// and its manual list refreshed, in that order. Parts are matched by Text, so parts with
        /// the same text are all refreshed. Infill parts are entered through their Children, and a
        /// null list does nothing.
        /// </summary>
        private void UpdateConstructionActionList(Kernel.dotnet.PartList.Part_List partlist, List<Kernel.dotnet.PartList.LengthPartPtr> LengthPartList)
        {
            if (partlist != null)
            {
                foreach (Kernel.dotnet.PartList.PartPtr part in partlist)
                {
                    if (part.Type == Kernel.dotnet.PartList.part_type.LengthPart)
                    {
                        foreach (Kernel.dotnet.PartList.LengthPartPtr lengthPart in LengthPartList)
                        {
                            if (lengthPart.Text == part.Text)
                            {
                                (part as Kernel.dotnet.PartList.LengthPartPtr).RefreshAutomaticTreatmentList();
                                (part as Kernel.dotnet.PartList.LengthPartPtr).UpdateAutomaticTreatmentListSimplified();
                                (part as Kernel.dotnet.PartList.LengthPartPtr).RefreshManualTreatmentList();
                                // One refresh per part is enough, so the search over the given
                                // parts stops at the first text match.
                                break;
                            }
                        }
                    }
                    else if (part.Type == Kernel.dotnet.PartList.part_type.InfillPart)
                    {
                        //suche das teil in den gruppen
                        UpdateConstructionActionList((part as Kernel.dotnet.PartList.InfillPartPtr).Children, LengthPartList);
                    }
                }
            }
        }
        /// <summary>
        /// reccursiv setting of selected state. Also updates all tooltips in case the true selection is toggled
        /// </summary>
        /// <param name="node"></param>
        /// <param name="checkstate"></param>
        private void SetCheckState(DevComponents.AdvTree.Node node, bool checkstate)
        {
            // Gives the node's own checkbox the tooltip for its new state, then sets the checkbox
            // and tooltip of each child that is a part row or an enabled treatment and recurses
            // into it. Disabled children keep their state, and their subtrees are not visited.
            node.Cells[3].Tooltip = checkstate == true ? m_hideTranslationToolTip : m_showTranslationToolTip;
            foreach (DevComponents.AdvTree.Node child in node.Nodes)
            {
                var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)child.Tag);
                if (dataTag.Item1 == null || dataTag.Item1.Enabled)
                {
                    child.Cells[3].Checked = checkstate;
                    child.Cells[3].Tooltip = checkstate == true ? m_hideTranslationToolTip : m_showTranslationToolTip; ;
                    if (node.Nodes.Count > 0)
                    {
                        SetCheckState(child, checkstate);
                    }
                }
            }
        }

        /// <summary>
        /// Sets Enabled on every descendant row and on its treatment object, with no exception for
        /// any row; the given node itself is left as it is. Changing the treatment objects makes
        /// later rebuilds show the new state.
        /// </summary>
        private void SetEnableState(DevComponents.AdvTree.Node node, bool enableState)
        {
            foreach (DevComponents.AdvTree.Node child in node.Nodes)
            {
                child.Enabled=enableState;

                var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)child.Tag);
                if (dataTag.Item1 != null)
                {
                    dataTag.Item1.Enabled=enableState;
                }
                
                if (child.Nodes.Count > 0)
                {
                    SetEnableState(child, enableState);
                }
            }
        }

        /// <summary>
        /// reccursive update of visibility state propagated to partlist
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void adv_LORRETORList_AfterCheck(object sender, DevComponents.AdvTree.AdvTreeCellEventArgs e)
        {
            // Works on the selected row: its Cells[3] state is spread down its subtree, then the
            // checked IDs of the whole tree are sent to the main form. Nothing happens when no row
            // is selected.
            if (adv_LORRETORList.SelectedNode != null)
            {
                SuspendLayout();
                SetCheckState(adv_LORRETORList.SelectedNode, adv_LORRETORList.SelectedNode.Cells[3].Checked);
 
                mainForm.updateLORRETORVisibility(GetBewerkingsIDs(), false);
                ResumeLayout();
            }
        }

        /// <summary>
        /// Prepares an empty manual macro (type 0, IsManual) and opens the manual action dialog,
        /// centered on its parent, with the variable list of the first selected part.
        /// </summary>
        private void NewActionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManualActionForm addAction = new ManualActionForm();

            addAction.ActionSimplified = new Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified();
            addAction.ActionSimplified.TelriviaType = 0;
            addAction.ActionSimplified.IsManual = true;

            addAction.LengthPartVariableList = GetSelectedLengthPartVariableList();
            addAction.StartPosition = FormStartPosition.CenterParent;

            addAction.FileActionDialog();

            // Nothing changes unless the dialog returns OK.
            if (addAction.ShowDialog() == DialogResult.OK)
            {
                List<Kernel.dotnet.PartList.LengthPartPtr> selectedLengthParts = new List<Kernel.dotnet.PartList.LengthPartPtr>();

                // With a tree row selected, the macro goes to that row's parts (all merged parts
                // in the grouping view); otherwise it goes to every length part selected in the
                // part list.
                if (adv_LORRETORList.SelectedNode != null)
                {
                    var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)adv_LORRETORList.SelectedNode.Tag);
                    selectedLengthParts.AddRange(dataTag.Item2);
                }
                else
                {
                    DevComponents.AdvTree.NodeCollection selectedNodesCollection = mainForm.PartListSelectedNodes;
                    foreach (DevComponents.AdvTree.Node selectedPart_node in selectedNodesCollection)
                    {
                        if ((selectedPart_node.Tag as Kernel.dotnet.PartList.PartPtr).Type == Kernel.dotnet.PartList.part_type.LengthPart)
                        {
                            selectedLengthParts.Add(selectedPart_node.Tag as Kernel.dotnet.PartList.LengthPartPtr);
                        }
                    }
                }

                foreach (var lengthPart in selectedLengthParts)
                {
                    // Each part receives the same macro object and reloads its manual list, after
                    // which the tree is rebuilt and the scene redrawn.
                    lengthPart.AddManualTreatmentSimplified(addAction.ActionSimplified, Framework.CFramework);
                    lengthPart.RefreshManualTreatmentList();
                }

                UpdateTreeViewSimplified();
                mainForm.RefreshExecutedScene();
            }
        }

        /// <summary>
        /// Removes the selected manual macro from every part the row stands for; the menu enables
        /// Delete only for manual macros.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (adv_LORRETORList.SelectedNode != null)
            {
                var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)adv_LORRETORList.SelectedNode.Tag);
                foreach (var lengthPart in dataTag.Item2)
                {
                    lengthPart.RemoveManualTreatmentSimplified(dataTag.Item1 as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified);
                }
                UpdateTreeViewSimplified();
                mainForm.RefreshExecutedScene();
            }
        }

        /// <summary>
        /// Looks only at the first selected row of the part list and returns null when there is
        /// none or it is not a length part.
        /// </summary>
        private Kernel.dotnet.H_VariableListPtr GetSelectedLengthPartVariableList()
        {
            DevComponents.AdvTree.NodeCollection selectedNodesCollection = mainForm.PartListSelectedNodes;
            if (selectedNodesCollection.Count > 0)
            {
                DevComponents.AdvTree.Node selectedPart_node = selectedNodesCollection[0];
                if ((selectedPart_node.Tag as Kernel.dotnet.PartList.PartPtr).Type == Kernel.dotnet.PartList.part_type.LengthPart)
                {
                    return (selectedPart_node.Tag as Kernel.dotnet.PartList.LengthPartPtr).VariableList;
                }
            }
            return null;
        }

        /// <summary>
        /// Check if a equal Node already exist because of Grouping
        /// </summary>
        private bool CheckifAlreadyAdded(DevComponents.AdvTree.NodeCollection CurrentNodesCollection, Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified hN_Telrivia_Simplified, Kernel.dotnet.PartList.LengthPartPtr lengthPartPtr)
        {
            // Compares against the given collection only, which in the grouping view holds
            // treatment rows only, so every row there has a non-null treatment. On a match the
            // part is added to that row's part list; because the tuple holds a reference to the
            // List, the change reaches the row's Tag.
            bool AlreadyExists=false;

            foreach (DevComponents.AdvTree.Node node in CurrentNodesCollection)
            {
                var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)node.Tag);
                // Two nodes are grouped only when they have the same TelriviaType and the same bar
                // text. Bars with different text always get separate nodes, even when their
                // operations are identical.
                if (dataTag.Item1.TelriviaType == hN_Telrivia_Simplified.TelriviaType && dataTag.Item2[0].Text == lengthPartPtr.Text)
                {
                    if (dataTag.Item1.TelriviaType == 0) //Macro
                    {
                        var md1 = dataTag.Item1 as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified;
                        var md2 = hN_Telrivia_Simplified as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified;

                        // Macros count as equal when Enabled, IFace, IPosition, IName, IProfile,
                        // IId and Variables.X all match. X is compared exactly, with no tolerance.
                        if (md1.Enabled == md2.Enabled &&
                            md1.Info.IFace == md2.Info.IFace &&
                            md1.Info.IPosition == md2.Info.IPosition &&
                            md1.Info.IName == md2.Info.IName &&
                            md1.Info.IProfile == md2.Info.IProfile &&
                            md1.Info.IId == md2.Info.IId &&
                            md1.Variables.X == md2.Variables.X
                            )
                        {
                            AlreadyExists = true;
                            dataTag.Item2.Add(lengthPartPtr);
                            // The first match ends the search, so a part is added to at most one
                            // row.
                            break;
                        }
                    }
                    else //Treatment
                    {
                        var md1 = dataTag.Item1 as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified;
                        var md2 = hN_Telrivia_Simplified as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified;

                        // Treatments count as equal when Enabled, H, Type, A, X and W all match.
                        // For example, two bars with the same text and the same "MH" hole at the
                        // same X and W give one row listing both bars.
                        if (md1.Enabled == md2.Enabled &&
                            md1.H == md2.H &&
                            md1.Type == md2.Type &&
                            md1.A == md2.A &&
                            md1.X == md2.X &&
                            md1.W == md2.W
                            )
                        {
                            AlreadyExists = true;
                            dataTag.Item2.Add(lengthPartPtr);
                            break;
                        }
                    }
                }
            }

            return AlreadyExists;
        }

        /// <summary>
        /// Needs a selected row; only manual macros are edited, other rows do nothing. A copy of
        /// the macro is taken before the dialog so that each part can be told which macro to
        /// replace.
        /// </summary>
        private void EditActionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)adv_LORRETORList.SelectedNode.Tag);
            if(dataTag.Item1.TelriviaType == 0 && (dataTag.Item1 as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified).IsManual)
            {
                Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified oldAction = new Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified(dataTag.Item1 as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified,true);

                ManualActionForm editAction = new ManualActionForm();

                // The dialog works on the row's own macro object, not on a copy.
                editAction.ActionSimplified = dataTag.Item1 as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified;
                editAction.ActionSimplified.TelriviaType = 0;
                editAction.ActionSimplified.IsManual = true;

                editAction.LengthPartVariableList = GetSelectedLengthPartVariableList();
                editAction.StartPosition = FormStartPosition.CenterParent;
                editAction.FileActionDialog();

                if (editAction.ShowDialog() == DialogResult.OK)
                {
                    foreach (var lengthPart in dataTag.Item2)
                    {
                        // The same edited object is reused for each part, with IProfile set to
                        // that part's NumberText just before the part receives it.
                        editAction.ActionSimplified.Info.IProfile = lengthPart.NumberText;
                        lengthPart.EditManualTreatmentSimplified(oldAction, editAction.ActionSimplified);
                    }

                    UpdateTreeViewSimplified();
                    mainForm.RefreshExecutedScene();
                }
            }
        }

        /// <summary>
        /// Double-clicking a manual macro row opens the same editor as the Edit Action menu item;
        /// other rows ignore double-clicks.
        /// </summary>
        private void adv_LORRETORList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (adv_LORRETORList.SelectedNode != null)
            {
                var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)adv_LORRETORList.SelectedNode.Tag);
                if (dataTag.Item1 != null && dataTag.Item1.TelriviaType == 0 && (dataTag.Item1 as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified).IsManual)
                {
                    EditActionToolStripMenuItem_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Disables the selected row's treatment in each of its parts in turn and stops at the
        /// first part that refuses. After a success, the treatment object is marked disabled and so
        /// is everything below the row.
        /// </summary>
        private void disableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (adv_LORRETORList.SelectedNode != null)
            {
                System.Drawing.Point scrollPointer = adv_LORRETORList.AutoScrollPosition;
                bool disable=false;

                var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)adv_LORRETORList.SelectedNode.Tag);
                foreach (Kernel.dotnet.PartList.LengthPartPtr lengthPart in dataTag.Item2)
                {
                    // The result of the most recent disable call decides below whether the tree is
                    // rebuilt and visibility is updated.
                    disable = lengthPart.DisableTreatmentSimplified(dataTag.Item1, Framework.CFramework);
                    
                    if (!disable)
                    {
                        break;
                    }

                    dataTag.Item1.Enabled=false;
                    SetEnableState(adv_LORRETORList.SelectedNode, false);

                    // Disabling a macro also disables the part's enabled automatic treatments that
                    // belong to it, matched by name.
                    if (dataTag.Item1.TelriviaType == 0)
                    {
                        // The macro name is the part of IName before the first '-', trimmed. For
                        // example, "M12 - Lock" gives "M12". An IName without '-' is used
                        // whole.
                        string macroName = (dataTag.Item1 as Kernel.dotnet.MacroTreatment.HN_Type_Makro_Simplified).Info.IName.Split('-')[0];
                        macroName=macroName.Trim(' ');

                        foreach (var treat in lengthPart.AutomaticTreatmentListSimplified())
                        {
                            if(treat.Enabled && treat.TelriviaType == 1)
                            {
                                // The action is the text after the first '/' in ActionId; without
                                // a '/', IndexOf gives -1 and the whole ActionId is used. For
                                // example "B/M7" gives "M7".
                                string action = (treat as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).ActionId.Substring( (treat as Kernel.dotnet.Treatment.HN_Type_Bewerking_Simplified).ActionId.IndexOf('/')+1 );
                                if(macroName == action)
                                {
                                    treat.Enabled = false;

                                    disable = lengthPart.DisableTreatmentSimplified(treat, Framework.CFramework);

                                    if (!disable)
                                    {
                                        // A refused disable ends the search through this part's
                                        // automatic treatments; the loop over the parts still goes
                                        // on.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Only a successful last disable rebuilds the tree and sends the new set of
                // visible IDs.
                if (disable)
                {
                    UpdateTreeViewSimplified();
                    mainForm.updateLORRETORVisibility(GetBewerkingsIDs(), false);
                }
                // The scroll position saved before the change is restored in both cases.
                adv_LORRETORList.AutoScrollPosition = scrollPointer;
            }
        }

        /// <summary>
        /// Enables the selected row's treatment in every part it stands for, ignoring each call's
        /// result. It then marks the treatment, the row and its checkbox enabled and checked,
        /// enables everything below, rebuilds the tree, sends the visible IDs and restores the
        /// scroll position.
        /// </summary>
        private void enableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (adv_LORRETORList.SelectedNode != null)
            {
                System.Drawing.Point scrollPointer = adv_LORRETORList.AutoScrollPosition;

                var dataTag = ((System.ValueTuple<Kernel.dotnet.TelriviaTreatment.HN_Telrivia_Simplified, List<Kernel.dotnet.PartList.LengthPartPtr>>)adv_LORRETORList.SelectedNode.Tag);
                foreach (Kernel.dotnet.PartList.LengthPartPtr lengthPart in dataTag.Item2)
                {
                    lengthPart.EnableTreatmentSimplified(dataTag.Item1);
                }

                dataTag.Item1.Enabled=true;
                adv_LORRETORList.SelectedNode.Enabled=true;
                adv_LORRETORList.SelectedNode.Cells[3].Checked=true;
                SetEnableState(adv_LORRETORList.SelectedNode, true);

                UpdateTreeViewSimplified();
                mainForm.updateLORRETORVisibility(GetBewerkingsIDs(), false);

                adv_LORRETORList.AutoScrollPosition = scrollPointer;
            }
        }
    }
}
