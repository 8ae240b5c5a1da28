/*
 * Edits the filter XML of a dynamic selection through two views kept in step: a flow panel of
 * combo-with-text controls, one per choice, beside a three-level tree of choice, index and set
 * nodes, and a raw XML text tab. Loading runs from m_DynSelData.Filters through
 * InitializeDynamicData, which empties the panel and tree, then InitializeFromXml, which validates
 * the text and creates one control per Choice, then AddTreeNodeFromXml, which rebuilds the tree.
 * Edits flow back through GenerateXML into Filters and then ResetSelectionsAndDynCntrlr, which
 * rebuilds m_DynCntrlr from that text and the native m_pType. Controls, tree nodes and set-node
 * text boxes are tied together by dotted names: a choice node carries its control's name, an index
 * node "control.ID" and a set node "control.ID.otherControl". Name clashes are collected in
 * errorProvider1 and m_errorsOnUserControls, and any entry in that map disables the tree, the XML
 * tab, saving and the combo boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CcsColoredComboWithTextField = MelneRen.CcsColoredComboWithTextField;

namespace Ccs
{
    /// <summary>
    /// This control enables selection of data set dynamics.
    /// </summary>
    public partial class Dlg_WU_DynamicData : UserControl, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
    {
        #region Constructor / Destructor

        /// <summary>
        /// The edit form of a dynamic selection (HN_DynamicSelection.LocalForm), placed in the
        /// manager's edit panel; its controller collects the selection's data.
        /// </summary>
        public Dlg_WU_DynamicData(HN_DynamicSelection aDynSel, HN_Manager aManager)
        {
            // The manager may be null; m_psplitContainer then stays null and InsertFormInPanel
            // leaves the control unplaced.
            this.m_DynSelData = aDynSel;
            this.m_pManager = aManager;
            this.m_psplitContainer = aManager?.PanelEditListContainer;
            // The controller must exist before InitControlsFromObject runs at the end of this
            // constructor, because loading clears and rebuilds its selections.
            this.m_DynCntrlr = new HN_DynSelCntrlr();
            this.InitializeComponent();
            // Translate writes into controls that InitializeComponent has just created, and it
            // reads m_DynSelData.Code, so aDynSel must be non-null with a non-empty code here even
            // though InitControlsFromObject checks for null afterwards.
            this.Translate();
            this.m_bEvent = true;
            // Builds the panel, the tree and the text fields from the selection's Filters; nothing
            // is built when no selection was given.
            this.InitControlsFromObject();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing set, the three release steps are nested in finally blocks, so the
            // native definition type, the base control and the controller are each released even
            // when an earlier step throws.
            if (disposing)
            {
                try
                {
                    this.DestroyInstance();
                }
                finally
                {
                    try
                    {
                        base.Dispose(disposing);
                    }
                    finally
                    {
                        this.m_DynCntrlr.Dispose();
                    }
                }
            }
            else
            {
                // The finalizer path only calls the base; the controller and the native pointer
                // are not touched there.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Releases the components and the native definition type.
        /// </summary>
        private unsafe void DestroyInstance()
		{
			// The designer container owns errorProvider1 and toolTip1, since both were created
			// with it, so disposing it releases them.
			System.ComponentModel.IContainer container = this.components;
            container?.Dispose();			
			
            H_DefinitionType* myDefinitionType = this.m_pType;
			if (myDefinitionType != null)
			{
				// The pointer is released only when it was set: it is passed to Module1.ler first
				// and then freed with Module1.delete, in that order.
				Module1.ler(myDefinitionType);
				Module1.delete(this.m_pType, 272ul);
			}
			// Keeps this instance reachable until after the native pointer has been released.
			GC.KeepAlive(this);
        }
        #endregion

        #region Events
		/// <summary>
        /// This function serves the expansion so that the tree nodes with
        /// the filter set name are as large as the width of the window.
		/// </summary>
        private void dynTreeView_AfterExpand(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // SetNodeWidth returns early unless the node is expanded, so set-node widths are
            // refreshed here, when the children become visible.
            DevComponents.AdvTree.Node aTreeNode = e.Node;
            if (aTreeNode != null)
            {
                SetNodeWidth(aTreeNode);
            }
        }

        /// <summary>
        /// Search for the control which should be selected when the selection node was selected in the tree view.
        /// Mark the control as selected (paint it) and save it in a member list.
		/// </summary>
        private void dynTreeView_NodeClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            DevComponents.AdvTree.Node aTreeNode = e.Node;

            if (aTreeNode != null)
            {
                // Node names are dotted paths such as "A" for a choice, "A.5" for an index and
                // "A.5.B" for a set, so the first part names the panel control that the node
                // belongs to.
                String[] myNameParts = GetNodeNameParts(aTreeNode.Name);

                if (myNameParts.Length > 0)
                {
                    // Searches the panel for the control whose Name equals that first part; other
                    // child types are skipped by the exact type test.
                    foreach (Control aControl in  this.userControlsPanel.Controls)
                    {
                        if (aControl.GetType() == typeof(CcsColoredComboWithTextField))
                        {
                            CcsColoredComboWithTextField myUserControl = aControl as CcsColoredComboWithTextField;

                            if (String.Compare(myUserControl.Name, myNameParts[0]) == 0)
                            {
                                // Without Ctrl the click replaces the selection with this one
                                // control; with Ctrl it toggles the control in m_selectedControls
                                // and leaves the others selected.
                                if ((ModifierKeys & Keys.Control) == 0)
                                {
                                    CleanAllSelected();
                                    m_selectedControls.Add(myUserControl);
                                    myUserControl.IsSelected = true;
                                    
                                    // For an index or set node the second part is a combo item ID,
                                    // so clicking "A.5" or "A.5.B" selects control A and its item
                                    // 5; Convert.ToInt32 throws if that part is not numeric.
                                    if (myNameParts.Length > 1)
                                    {
                                        Module1.SelectComboBoxItemByID(myUserControl.ComboBox, Convert.ToInt32(myNameParts[1]));
                                    }
                                }
                                else
                                {
                                    if (this.m_selectedControls.Contains(myUserControl))
                                    {
                                        this.m_selectedControls.Remove(myUserControl);
                                        myUserControl.IsSelected = false;
                                    }
                                    else
                                    {
                                        this.m_selectedControls.Add(myUserControl);
                                        myUserControl.IsSelected = true;
                                    }
                                }
                                // A name matches at most one control, so the search stops at the
                                // first hit.
                                break;
                            }
                        }
                    }
                }
            }
            GC.KeepAlive(this);
        }
  
        /// <summary>
        /// Add the set tree nodes from context menu.
		/// </summary>
		/// <param name="sender"> The element on which the event occurs.</param>
		/// <param name="e">   The event data.</param>
        private void dynTreeViewContextMenuItemAdd_Click(System.Object sender, System.EventArgs e)
        {
            // The clicked sub-item's Name carries the argument: a combo item ID when the selected
            // node is a choice, and a panel control name when it is an index node.
            DevComponents.DotNetBar.ButtonItem aButtonItem = sender as DevComponents.DotNetBar.ButtonItem;
            if (aButtonItem != null)
            {
                foreach (DevComponents.AdvTree.Node aNode in this.dynTreeView.SelectedNodes)
                {
                    // The part count is read from the first selected node and reused for every
                    // node in the loop, so each selected node is handled at that first node's
                    // level.
                    int nameParts = GetNodeNameParts(this.dynTreeView.SelectedNodes[0].Name).Length;

                    // A one-part name is a choice node A: the new index node "A.<ID>" comes with a
                    // set node for every choice after A in the tree; a null result for an unknown
                    // ID is ignored by AddChildNode.
                    if (nameParts == 1)
                    {
                        // Add child index nodes.
                        DevComponents.AdvTree.Node indexNode = CreateIndexNodeFromControl(aNode.Name, aButtonItem.Name); 
                        AddChildNode(aNode, indexNode);
                    }
                    else if (nameParts == 2)
                    {
                        // Add child sub nodes.
                        DevComponents.AdvTree.Node setNode = CreateSetNodeFromControl(aButtonItem.Name, aNode.Name);
                        // A two-part name is an index node, so the new set node "A.5.<control>" is
                        // appended and the text-box widths of its children are recomputed to fit
                        // the tree.
                        AddChildNode(aNode, setNode);
                        SetNodeWidth(aNode);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Remove the selected tree nodes' branch from context menu.
        /// </summary>
        /// <param name="sender"> The element on which the event occurs.</param>
        /// <param name="e">   The event data.</param>
        private void dynTreeViewContextMenuItemRemove_Click(System.Object sender, System.EventArgs e)
        {
            int myCount = 0;
            // Removing a node can change SelectedNodes, so the selection is copied before anything
            // is removed.
            List<DevComponents.AdvTree.Node> mySelectedNodes = new List<DevComponents.AdvTree.Node>();
            foreach (DevComponents.AdvTree.Node aSelectedNode in this.dynTreeView.SelectedNodes)
            {
                mySelectedNodes.Add(aSelectedNode);
            }
            if (myCount < mySelectedNodes.Count)
            {
                do
                {
                    // Removing a node takes its whole branch with it; only the tree changes here,
                    // and Filters picks this up on the next GenerateXML.
                    mySelectedNodes[myCount].Remove();
                    myCount = myCount + 1;
                }
                while (myCount < mySelectedNodes.Count);
            }
            GC.KeepAlive(this);
        }
        
		/// <summary>
		/// Set DragDropEffects to all events.
        /// This enables the change of the controls order.
		/// </summary>
		/// <param name="sender"> The element on which the event occurs.</param>
		/// <param name="e">   The event data.</param>
        private void userControlsPanel_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Drop handling itself is in userControlsPanel_DragDrop; this handler only makes the
            // panel accept the drag.
            e.Effect = DragDropEffects.All;
            GC.KeepAlive(this);
        }

		/// <summary>
		/// Disable 'Delete set' menu item if nothing is selected for deletion.
		/// </summary>
		/// <param name="sender"> The element on which the event occurs.</param>
		/// <param name="e">   The event data.</param>
        private void userControlsPanelContextMenuBar_PopupOpen(System.Object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            bool isAnythingSelected;

            // m_selectedControls is null until InitializeDynamicData first runs, so the null test
            // keeps the menu working before any data is loaded, with Remove disabled.
            if (this.m_selectedControls != null && this.m_selectedControls.Count > 0)
            {
                isAnythingSelected = true;
            }
            else
            {
                isAnythingSelected = false;
            }
            this.userControlsPanelRemove.Enabled = isAnythingSelected;
            GC.KeepAlive(this);
        }
      
        /// <summary>
		/// Adds a user control after the current event has been handled.
		/// </summary>
        private void userControlsPanelAdd_Click(System.Object sender, System.EventArgs e)
        {
            MFCallBack myDelegate = new MFCallBack(this.userControlsPanelAdd_DoClick);
            // BeginInvoke queues the work on the UI thread's message loop, so this Click handler
            // returns before userControlsPanelAdd_DoClick runs.
            this.BeginInvoke(myDelegate);
        }
        
        /// <summary>
        /// Remove the selected user controls and the tree nodes which are affected
        /// from the controls.
        /// </summary>
        /// <param name="sender"> The element on which the event occurs.</param>
        /// <param name="e">   The event data.</param>
        private void userControlsPanelRemove_Click(System.Object sender, System.EventArgs e)
        {
            // The remove step returns how many controls it took out; only a non-zero count
            // rewrites Filters from the reduced panel and tree and rebuilds the controller.
            if (userControlsPanelRemove_DoClick() > 0)
            {
                this.m_DynSelData.Filters = GenerateXML();
                ResetSelectionsAndDynCntrlr();
            }
        }
 
        /// <summary>
        /// Load a filter from file.
        /// </summary>
        /// <param name="sender"> The element on which the event occurs.</param>
        /// <param name="e">   The event data.</param>
        private void btnLoadFromFile_Click(System.Object sender, System.EventArgs e)
        {
            HN_Translation trans = new HN_Translation("WU_DYNDATA");
            try
            {
                OpenFileDialog myOpen = new OpenFileDialog();
                // One filter pair is built, a translated label followed by "(*.xml)|*.xml", so
                // only XML files are offered.
                myOpen.Filter = " " + trans.Get(12, "Files") + " " + trans.Get(13, "All files") + "(*.xml)|*.xml";
                myOpen.Title = trans.Get(18, "Open File");
                if (myOpen.ShowDialog() != DialogResult.Cancel)
                {
                    // The file text replaces Filters unchecked; InitializeDynamicData then empties
                    // the view and rebuilds it, reporting schema and lookup errors after the load,
                    // while read failures reach the catch below and are shown as a message.
                    this.m_DynSelData.Filters = File.ReadAllText(myOpen.FileName);
                    InitializeDynamicData();
                }
            }
            catch (Exception myException)
            {
                CcsModuleImp.DisplayManagedError(myException.Message);
            }
            (trans as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Save a filter to file.
        /// </summary>
        /// <param name="sender"> The element on which the event occurs.</param>
        /// <param name="e">   The event data.</param>
        private void btnSaveToFile_Click(System.Object sender, System.EventArgs e)
        {
            HN_Translation trans = new HN_Translation("WU_DYNDATA");
            try
            {
                SaveFileDialog aSaveFile = new SaveFileDialog();

                aSaveFile.Filter = "(*.xml)|*.xml";
                aSaveFile.DefaultExt = "xml";
                aSaveFile.Title = trans.Get(19, "Save File");
                // Cancel leaves both the file and Filters untouched.
                if (aSaveFile.ShowDialog() != DialogResult.Cancel)
                {
                    Stream myStream = null;

                    myStream = aSaveFile.OpenFile();
                    if (myStream != null)
                    {
                        // The file is written in ISO-8859-1, the encoding GenerateXML declares and
                        // decodes with, so the bytes on disk match the declaration inside them.
                        Encoding encoding = Encoding.GetEncoding("ISO-8859-1");
                        StreamWriter myStreamWriter = new StreamWriter(myStream, encoding);
                        // Filters is refreshed from the current panel and tree before writing, so
                        // the saved file and the selection hold the same text.
                        this.m_DynSelData.Filters = GenerateXML();
                        myStreamWriter.Write(this.m_DynSelData.Filters);
                        myStreamWriter.Flush();
                        // The StreamWriter is flushed first because closing only the underlying
                        // stream would drop text still buffered in the writer.
                        myStream.Close();
                    }
                }
            }
            catch (Exception myException)
            {
                CcsModuleImp.DisplayManagedError(myException.Message);
            }
            (trans as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Show the object info.
        /// </summary>
        /// <param name="sender"> The element on which the event occurs.</param>
        /// <param name="e">   The event data.</param>
        private void btnHistory_Click(System.Object sender, System.EventArgs e)
        {
            MFCallBack myDelegate = new MFCallBack(this.btnHistory_DoClick);
            // Deferred through BeginInvoke like the add and description buttons, so EditObjectInfo
            // runs after this click has finished.
            this.BeginInvoke(myDelegate);
        }

        /// <summary>
        /// Edit the description.
        /// </summary>
        /// <param name="sender"> The element on which the event occurs.</param>
        /// <param name="e">   The event data.</param>
        private void btnEditDescription_Click(System.Object sender, System.EventArgs e)
        {
            MFCallBack myDelegate = new MFCallBack(this.btnEditDescription_DoClick);
            this.BeginInvoke(myDelegate);
        }
        
        /// <summary>
        /// Save description from textfield.
        /// </summary>
        /// <param name="sender"> The element on which the event occurs.</param>
        /// <param name="e">   The event data.</param>
		private void txtDescription_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only calls WritePropertyToCCSObject; the text box contents reach Description through
            // btnEditDescription_DoClick and SaveControlsToObjects, not here.
            this.m_DynSelData.WritePropertyToCCSObject();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Expand all the nodes with error.
        /// </summary>
        /// <param name="sender"> The element on which the event occurs.</param>
        /// <param name="e">   The event data.</param>
        private void btnExpandSetNodesWithError_Click(System.Object sender, System.EventArgs e)
        {
            // An empty array selects the scan mode of ExpandTreeNodesOnError, which opens every
            // choice and index node above a set value that carries an error.
            String[] myEmptyNameParts = new string[] { };
            ExpandTreeNodesOnError(myEmptyNameParts);
        }
        
        /// <summary>
        /// Deselect all user controls then select the user control that is clicked,
        /// together with its tree nodes.
        /// If users control key, also other controls can be selected or deselected. Then the tree node 
        /// selection is adjusted automatically just based on the user control selection.
        /// </summary>
        /// <param name="sender"> The element on which the event occurs.</param>
        /// <param name="e">   The event data.</param>
        private void userControl_Click(System.Object sender, System.EventArgs e)
        {
            // The direct cast means this handler only suits CcsColoredComboWithTextField senders;
            // CreateUserControl is where it is attached.
            CcsColoredComboWithTextField aControl = (CcsColoredComboWithTextField) sender;

            // A plain click selects this control and every top-level tree node with its name; Find
            // with false searches only the root collection, so only choice nodes match.
            if ((ModifierKeys & Keys.Control) == 0)
            {
                CleanAllSelected();
                m_selectedControls.Add(aControl);
                this.dynTreeView.SelectedNodes.Clear();
                DevComponents.AdvTree.Node[] nodesWithControlName = this.dynTreeView.Nodes.Find(aControl.Name, false);
                int myCount = 0;
                if (myCount < nodesWithControlName.Length)
                {
                    do
                    {
                        DevComponents.AdvTree.Node aTreeNode = nodesWithControlName[myCount];
                        this.dynTreeView.SelectedNodes.Add(aTreeNode);
                        ++myCount;
                    }
                    while (myCount < nodesWithControlName.Length);
                }
                aControl.IsSelected = true;
            }
            else
            {
                // A Ctrl-click on an already selected control deselects it together with its
                // choice nodes.
                if (this.m_selectedControls.Contains(aControl))
                {
                    this.m_selectedControls.Remove(aControl);
                    DevComponents.AdvTree.Node[] nodesWithControlName = this.dynTreeView.Nodes.Find(aControl.Name, false);
                    int myCount = 0;
                    if (myCount < nodesWithControlName.Length)
                    {
                        do
                        {
                            DevComponents.AdvTree.Node aTreeNode = nodesWithControlName[myCount];
                            this.dynTreeView.SelectedNodes.Remove(aTreeNode);
                            ++myCount;
                        }
                        while (myCount < nodesWithControlName.Length);
                    }
                    aControl.IsSelected = false;
                }
                else
                {
                    this.m_selectedControls.Add(aControl);
                    DevComponents.AdvTree.Node[] nodesWithControlName = this.dynTreeView.Nodes.Find(aControl.Name, false);
                    // The matched nodes are root choice nodes at level 0.
                    int findLevel = nodesWithControlName.Length;

                    if (findLevel > 0)
                    {
                        // The tree selection may sit at another level than the roots about to be
                        // added; each selected node is then replaced by its ancestor at that
                        // level, so the selection stays on one level, e.g. with "A.5" selected a
                        // Ctrl-click on control B swaps "A.5" for root A and then adds B.
                        if (this.dynTreeView.SelectedNodes.Count > 0 && this.dynTreeView.SelectedNodes[0].Level != nodesWithControlName[0].Level)
                        {
                            System.Collections.Generic.List<DevComponents.AdvTree.Node> aListOfNodes = new System.Collections.Generic.List<DevComponents.AdvTree.Node>();

                            foreach (DevComponents.AdvTree.Node aSelectedNode in this.dynTreeView.SelectedNodes)
                            {
                                DevComponents.AdvTree.Node aTreeNode = GetTheRightNodeToSelect(nodesWithControlName[0], aSelectedNode);

                                // Duplicates are dropped because several selected index or set
                                // nodes under one choice climb to the same root.
                                if (aTreeNode != null && aListOfNodes.Contains(aTreeNode) == false)
                                {
                                    aListOfNodes.Add(aTreeNode);
                                }
                            }
                            this.dynTreeView.SelectedNodes.Clear();

                            foreach(DevComponents.AdvTree.Node aTreeNode in aListOfNodes)
                            {
                                this.dynTreeView.SelectedNodes.Add(aTreeNode);
                            }
                        }

                        int myCount = 0;
                        if (myCount < nodesWithControlName.Length)
                        {
                            do
                            {
                                DevComponents.AdvTree.Node aTreeNode = nodesWithControlName[myCount];
                                this.dynTreeView.SelectedNodes.Add(aTreeNode);
                                ++myCount;
                            }
                            while (myCount < nodesWithControlName.Length);
                        }
                    }
                    aControl.IsSelected = true;
                }
            }            
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Callback of the XML validation.
        /// </summary>
        private void xmlValidationCallBack(Object sender, System.Xml.Schema.ValidationEventArgs args)
        {
            // Warnings are recorded like errors, so either kind makes InitializeFromXml show the
            // collected message.
            if (args.Severity == System.Xml.Schema.XmlSeverityType.Error || args.Severity == System.Xml.Schema.XmlSeverityType.Warning)
            {
                AddXmlValidationError(args.Exception.LineNumber, args.Exception.LinePosition, args.Exception.Message);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Validate the filter set in tree view.
        /// Execution on edit event.
        /// </summary>
        private void treeNodeTextBox_TextChanged(Object sender, System.EventArgs e)
        {
            HN_Translation trans = new HN_Translation("WU_DYNDATA");
            TextBox aTextBox = sender as TextBox;
            // The text box's Name is its set node's name, e.g. "A.5.B", so an invalid value sets
            // the error icon and expands choice A and index "A.5" to show it.
            if (HN_DynamicSelection.IsFilterValid(aTextBox.Text) == false)
            {
                this.errorProvider1.SetError(aTextBox, trans.Get(14, "Invalid value for the filter."));
                ExpandTreeNodesOnError(GetNodeNameParts(aTextBox.Name));
            }
            else
            {
                // An empty error string removes the icon; ExpandTreeNodesOnError and the remove
                // step treat an empty string as no error.
                this.errorProvider1.SetError(aTextBox, "");
            }
            (trans as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Check the changed name of a user control for duplicates and update the corresponding set node texts.
        /// </summary>
        private void choiceName_Changed(System.Object sender, System.EventArgs e)
        {
            HN_Translation trans = new HN_Translation("WU_DYNDATA");
            TextBox aTextBox = sender as TextBox;
            bool didDoubleName = false;

            // Text boxes whose Parent differs from the edited box's Parent are compared, which
            // leaves out the edited box itself; a match must be exact and case-sensitive.
            foreach (Control aControl in this.userControlsPanel.Controls)
            {
                if (aControl.GetType() == typeof(CcsColoredComboWithTextField))
                {
                    CcsColoredComboWithTextField myUserControl = aControl as CcsColoredComboWithTextField;
                    if (myUserControl.TextBox.Parent != aTextBox.Parent && String.Compare(myUserControl.TextBox.Text, aTextBox.Text) == 0)
                    {
                        didDoubleName = true;
                        break;
                    }
                }
            }

            if (didDoubleName)
            {
                this.errorProvider1.SetError(aTextBox, String.Format(trans.Get(9, "The name '{0}' already exists"), aTextBox.Text));
            }
            else
            {
                this.errorProvider1.SetError(aTextBox, "");
            }
            // The error map is rebuilt from all panel text boxes after the icon changes, and that
            // rebuild enables or disables the tree, the XML tab, saving and the combo boxes.
            FindErrorsOnUserControls(aTextBox);
            // Modified is set by user edits and reset when code assigns Text, so node texts follow
            // typing but not programmatic changes.
            if (((TextBox)sender).Modified == true)
            {
                // ChangeNames keeps the text box Name equal to its control's Name, so it serves as
                // the panel key here.
                int mIndex = this.userControlsPanel.Controls.IndexOfKey(aTextBox.Name);
                if (mIndex != -1)
                {
                    // Set nodes for a control are only created under choices that come before it,
                    // so just the first mIndex root nodes are visited, which fits when root order
                    // follows panel order; matching set nodes show the new label while their names
                    // keep the old control name until choiceName_Leave.
                    for (int i = 0; i < mIndex; i++)
                    {
                        DevComponents.AdvTree.Node aRootNode = this.dynTreeView.Nodes[i];
                        if (aRootNode != null)
                        {
                            foreach (DevComponents.AdvTree.Node aChoiceNode in aRootNode.Nodes)
                            {
                                foreach (DevComponents.AdvTree.Node aIndexNode in aChoiceNode.Nodes)
                                {
                                    String[] parts = GetNodeNameParts(aIndexNode.Name);
                                    if (String.Compare(parts[parts.Length - 1], aTextBox.Name) == 0)
                                    {
                                        aIndexNode.Text = aTextBox.Text;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            (trans as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Remove the selected user controls from control panel and the corresponding tree nodes.
        /// </summary>
        private int userControlsPanelRemove_DoClick()
        {
            System.Collections.Generic.List<CcsColoredComboWithTextField> aComboWithTextFieldList = new System.Collections.Generic.List<CcsColoredComboWithTextField>(new System.Collections.Generic.List<CcsColoredComboWithTextField>());
            // Selected controls are gathered first because the panel's Controls collection is
            // changed in the loop below.
            foreach (Control aControl in this.userControlsPanel.Controls)
            {
                if (aControl.GetType() == typeof(CcsColoredComboWithTextField))
                {
                    CcsColoredComboWithTextField aUserControl = aControl as CcsColoredComboWithTextField;
                    if (aUserControl != null && aUserControl.IsSelected == true)
                    {
                        aComboWithTextFieldList.Add(aUserControl);
                    }
                }
            }
            foreach (CcsColoredComboWithTextField aUserControl in aComboWithTextFieldList)
            {
                // RemoveDynChoice runs for each control before any tree or panel change is made.
                RemoveDynChoice(aUserControl);
                foreach (DevComponents.AdvTree.Node aTreeNode in this.dynTreeView.Nodes)
                {
                    foreach (DevComponents.AdvTree.Node aNode in aTreeNode.Nodes)
                    {
                        // Under an index node "A.5" the set nodes for control B are named "A.5.B";
                        // those are removed from that index node.
                        DevComponents.AdvTree.Node[] nodesWithControlName = aNode.Nodes.Find(GetNodeName(aNode.Name, aUserControl.Name), true);
                        int myNodeCount = 0;
                        if (myNodeCount < nodesWithControlName.Length)
                        {
                            do
                            {
                                DevComponents.AdvTree.Node aNodeToRemove = nodesWithControlName[myNodeCount];
                                aNode.Nodes.Remove(aNodeToRemove);
                                ++myNodeCount;
                            }
                            while (myNodeCount < nodesWithControlName.Length);
                        }

                        // The remaining set values lose B's name as a plain substring, e.g. "B, 3"
                        // becomes ", 3".
                        foreach (DevComponents.AdvTree.Node aSetNode in aNode.Nodes)
                        {
                            UpdateChoiceNameInTheSetNodeContent(aSetNode, aUserControl.Name, "");
                        }
                    }
                }
                // The control leaves the id list, the panel and, when it showed an error, the
                // error map, so EnableDisableControls below sees only the remaining errors.
                this.m_userControlIdList.Remove(aUserControl.Name);
                this.userControlsPanel.Controls.Remove(aUserControl);
                if (!String.IsNullOrEmpty(this.errorProvider1.GetError(aUserControl.TextBox)))
                {
                    this.m_errorsOnUserControls.Remove(aUserControl.TextBox);
                }
                // Find searches all levels for nodes named exactly like the control, which are its
                // choice nodes, and removes them from the root collection along with their index
                // and set nodes.
                DevComponents.AdvTree.Node[] myNodeArray = this.dynTreeView.Nodes.Find(aUserControl.Name, true);
                int myCount = 0;
                if (myCount < myNodeArray.Length)
                {
                    do
                    {
                        DevComponents.AdvTree.Node aNode = myNodeArray[myCount];
                        this.dynTreeView.Nodes.Remove(aNode);
                        ++myCount;
                    }
                    while (myCount < myNodeArray.Length);
                }
            }
            this.m_selectedControls.Clear();
            EnableDisableControls();
            // The count tells the caller whether anything changed; InitializeDynamicData marks
            // every control selected first, so this call empties the whole panel and tree.
            int returnCount = aComboWithTextFieldList.Count;
            GC.KeepAlive(this);
            return returnCount;
        }

        /// <summary>
        /// Show information of the dynamic selection.
        /// </summary>
        private void btnHistory_DoClick()
        {
            HN_DynamicSelection dynSel = this.m_DynSelData;
            if (dynSel != null)
            {
                dynSel.EditObjectInfo();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Set the description.
        /// </summary>
        private void btnEditDescription_DoClick()
        {
            if (this.m_DynSelData != null)
            {
                // The typed text goes into Description before LanguageObjectInfo runs and is read
                // back after it, so any change made there shows in the text box.
                this.m_DynSelData.Description = this.txtDescription.Text;
                this.m_DynSelData.LanguageObjectInfo();
                this.txtDescription.Text = this.m_DynSelData.Description;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Initializes the event handler for all the controls.
        /// </summary>
        private void InitializeEventHandler()
        {
            // Every handler is added with +=, so this must run only once per instance; a second
            // call would make each handler fire twice.
            this.ccsTabControl1.Deselecting += new TabControlCancelEventHandler(this.ccsTabControl1_DeSelecting);
            this.dynTreeView.AfterExpand += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.dynTreeView_AfterExpand);
            this.dynTreeView.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.dynTreeView_NodeClick);
            this.dynTreeViewContextMenuBar.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.dynTreeViewContextMenuBar_PopupOpen);
            this.dynTreeViewContextMenuItemAdd.Click += new EventHandler(this.dynTreeViewContextMenuItemAdd_Click);
            this.dynTreeViewContextMenuItemRemove.Click += new EventHandler(this.dynTreeViewContextMenuItemRemove_Click);
            this.userControlsPanel.DragDrop += new DragEventHandler(this.userControlsPanel_DragDrop);
            this.userControlsPanel.DragEnter += new DragEventHandler(this.userControlsPanel_DragEnter);
            this.userControlsPanelContextMenuBar.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.userControlsPanelContextMenuBar_PopupOpen);
            this.userControlsPanelAdd.Click += new EventHandler(this.userControlsPanelAdd_Click);
            this.userControlsPanelRemove.Click += new EventHandler(this.userControlsPanelRemove_Click);
            this.btnLoadFromFile.Click += new EventHandler(this.btnLoadFromFile_Click);
            this.btnSaveToFile.Click += new EventHandler(this.btnSaveToFile_Click);
            this.btnHistory.Click += new EventHandler(this.btnHistory_Click);
            this.btnEditDescription.Click += new EventHandler(this.btnEditDescription_Click);
            this.txtDescription.Validating += new System.ComponentModel.CancelEventHandler(this.txtDescription_Validating);
            this.btnExpandSetNodesWithError.Click += new EventHandler(this.btnExpandSetNodesWithError_Click);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Translate the text.
        /// </summary>
        private void Translate()
        {
            HN_Translation trans = new HN_Translation("WU_DYNDATA");
            trans.Translate(this.userControlsPanelAdd, 0, "__Add");
            trans.Translate(this.userControlsPanelRemove, 1, "__Remove");
            trans.Translate(this.mainTab, 2, "__Dynamic Objects");
            trans.Translate(this.xmlTextTab, 3, "__XML Text");
            trans.Translate(this.labelDescription, 4, "__Description");
            trans.Translate(this.labelCode, 5, "__Dynamic Data");
            trans.Translate(this.dynTreeViewContextMenuItemAdd, 6, "__Add");
            trans.Translate(this.dynTreeViewContextMenuItemRemove, 7, "__Remove");
            this.toolTip1.SetToolTip(this.btnLoadFromFile, trans.Get(8, "__Load from File"));
            this.toolTip1.SetToolTip(this.btnSaveToFile, trans.Get(23, "__Save to File"));
            this.toolTip1.SetToolTip(this.btnHistory, trans.Get(4, "__Information"));
            this.toolTip1.SetToolTip(this.btnEditDescription, trans.Get(6, "__Edit"));
            this.toolTip1.SetToolTip(this.btnExpandSetNodesWithError, trans.Get(24, "__Expand tree view nodes with errors"));

            // Substring(0, 1) throws on an empty Code, so a non-empty code is required; codes
            // starting with "K" disable the description edit button.
            if (this.m_DynSelData.Code.Substring(0, 1) == "K")
            {
                this.btnEditDescription.Enabled = false;
            }
            (trans as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Initialize the dynamic data from string value stored in file.
        /// </summary>
        private void InitializeDynamicData()
        {
            try
            {
                // The three text fields take the selection's stored values before anything is
                // rebuilt, so txtXml shows Filters as loaded, including any parts that later fail.
                this.txtDescription.Text = this.m_DynSelData.Description;
                this.txtCode.Text = this.m_DynSelData.Code;
                this.txtXml.Text = this.m_DynSelData.Filters;
                // Fresh collections must exist before the remove step, which reads
                // m_selectedControls, m_userControlIdList and m_errorsOnUserControls; the error
                // string is emptied so InitializeFromXml reports only this load's problems.
                this.m_countDynFlowLayout = 0;
                this.m_selectedControls = new System.Collections.Generic.List<CcsColoredComboWithTextField>();
                this.m_userControlIdList = new System.Collections.Generic.Dictionary<String, String>();
                this.m_errorsOnUserControls = new System.Collections.Generic.Dictionary<TextBox, String>();
                this.m_myXmlValidationErrors = "";
                // The controller's selections are cleared before the panel is emptied and
                // refilled.
                this.m_DynCntrlr.Selections().Clear();
                // Marking every control selected makes the following remove step take out all of
                // them together with their tree nodes.
                foreach (Control aControl in this.userControlsPanel.Controls)
                {
                    if (aControl.GetType() == typeof(CcsColoredComboWithTextField))
                    {
                        ((CcsColoredComboWithTextField)aControl).IsSelected = true;
                    }
                }
                userControlsPanelRemove_DoClick(); // Indirectly resets everything
                InitializeFromXml(); // Sets up the new stuff
                // Rebuilds the controller once the panel and tree exist again; nothing happens
                // when Filters is empty.
                ResetSelectionsAndDynCntrlr();
            }
            catch (Exception myException)
            {
                // Malformed XML or a non-numeric Index value ends the load here with a message,
                // leaving the view partly built and the controller not reset.
                CcsModuleImp.DisplayManagedError(myException.Message);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Initializes the data from Xml.
        /// Search the Infil Type element and populate the user control to tree view 
        /// after validating the validation of the XML.
        /// </summary>
        private void InitializeFromXml()
        {
            HN_Translation trans = new HN_Translation("WU_DYNDATA");
            // An empty Filters builds nothing, so the panel and tree stay empty after the reset in
            // InitializeDynamicData.
            if (!String.IsNullOrEmpty(this.m_DynSelData.Filters))
            {
                XmlReaderSettings aSettings = new XmlReaderSettings();
                // Set the validation settings.
                aSettings.ValidationType = ValidationType.Schema;
                // With a handler attached, schema errors and warnings go to xmlValidationCallBack
                // instead of throwing, so the load continues; malformed XML still throws.
                aSettings.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(xmlValidationCallBack);

                System.Xml.XmlReader peekInfilTypeReader = System.Xml.XmlReader.Create(new System.IO.StringReader(this.m_DynSelData.Filters), aSettings);
                // Only the first InfilType element's inner XML is used, and its Choice children
                // are read by a second reader without validation.
                peekInfilTypeReader.ReadToFollowing("InfilType");
                // Without an InfilType element the reader is at the end and the inner XML is
                // empty, so no controls are created.
                String innerInfilXml = peekInfilTypeReader.ReadInnerXml();
                if (!String.IsNullOrEmpty(innerInfilXml) && !String.IsNullOrWhiteSpace(innerInfilXml))
                {
                    System.Xml.XmlReader choiceReader = System.Xml.XmlReader.Create(new System.IO.StringReader(innerInfilXml));
                    System.Collections.Generic.Dictionary<String, String> newAddedUserControlIds = new System.Collections.Generic.Dictionary<String, String>();
                    IXmlLineInfo aXmlLineInfo = choiceReader as IXmlLineInfo;
                    if (choiceReader.ReadToFollowing("Choice"))
                    {
                        do
                        {
                            if (choiceReader.HasAttributes)
                            {
                                String db_id = null;
                                String name = null;
                                int linePosition = 1;
                                String currentLineId = "";
                                if (choiceReader.MoveToNextAttribute())
                                {
                                    do
                                    {
                                        if (String.Compare(choiceReader.Name, "db_id") == 0)
                                        {
                                            db_id = choiceReader.Value;
                                            linePosition = aXmlLineInfo.LinePosition;
                                            currentLineId = GetLineId(aXmlLineInfo.LineNumber, aXmlLineInfo.LinePosition);
                                        }
                                        else if (String.Compare(choiceReader.Name, "name") == 0)
                                        {
                                            name = choiceReader.Value;
                                        }
                                    }
                                    while (choiceReader.MoveToNextAttribute());
                                }
                                choiceReader.MoveToElement();

                                String controlId;

                                if (!String.IsNullOrEmpty(db_id) && !String.IsNullOrWhiteSpace(db_id))
                                {
                                    // The returned id is the new control's panel key; an empty
                                    // result is reported below as a db_id not found on the system,
                                    // and name may be null when the Choice has no name attribute.
                                    controlId = CreatePopulateAddUserControl(db_id, name);
                                    if (!String.IsNullOrEmpty(controlId))
                                    {
                                        // A repeated position key is reported instead of added;
                                        // errors use the element's line and the db_id attribute's
                                        // column.
                                        if (!newAddedUserControlIds.ContainsKey(currentLineId))
                                        {
                                            newAddedUserControlIds.Add(currentLineId, controlId);
                                        }
                                        else
                                        {
                                            AddXmlValidationError(aXmlLineInfo.LineNumber, linePosition, String.Format(trans.Get(22, "The choice with the name '{0}' and db_ib = {1}' is already defined or exist."), name, db_id));
                                        }
                                    }
                                    else
                                    {
                                        AddXmlValidationError(aXmlLineInfo.LineNumber, linePosition, String.Format(trans.Get(8, "The 'db_ib = {0}' does not exist or defined on the current system."), db_id));
                                    }
                                }
                            }
                        }
                        while (choiceReader.ReadToFollowing("Choice"));
                    }
                    choiceReader.Close();
                    // The tree is built only when at least one control was created, after which
                    // every choice and index node above an invalid set value is expanded.
                    if (newAddedUserControlIds.Count > 0)
                    {
                        AddTreeNodeFromXml(newAddedUserControlIds, innerInfilXml);
                        String[] parameters = new string[] { };
                        ExpandTreeNodesOnError(parameters);
                    }
                }
                // All schema and lookup errors from this load are shown in one message, each entry
                // on its own line.
                if (!String.IsNullOrEmpty(this.m_myXmlValidationErrors))
                {
                    CcsModuleImp.DisplayManagedError(trans.Get(10, "XML validation error: ") + this.m_myXmlValidationErrors);
                }
            }
            (trans as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Generates the XML.
        /// </summary>
        /// <returns>The XML string.</returns>
        private String GenerateXML()
        {
            // With no entries in m_userControlIdList an empty string is returned instead of a
            // document, which ResetSelectionsAndDynCntrlr treats as nothing to rebuild.
            if (this.m_userControlIdList.Count > 0)
            {
                String myXml = "";
                Encoding anEncoding = Encoding.GetEncoding("ISO-8859-1");
                System.Xml.XmlDocument myXmlDoc = new System.Xml.XmlDocument();

                // With no resolver the template load does not fetch external references.
                myXmlDoc.XmlResolver = null;
                // The relative path is resolved against the process's current directory; a missing
                // template throws out of GenerateXML.
                myXmlDoc.Load("DynamicSelectionXMLInlineTemplate.xsd");

                System.Xml.XmlWriterSettings xmlSettings = new System.Xml.XmlWriterSettings();
                xmlSettings.OmitXmlDeclaration = false;
                xmlSettings.Encoding = anEncoding;
                xmlSettings.Indent = true; 
                System.IO.MemoryStream myStream = new System.IO.MemoryStream();
                // The XML is written to memory and decoded afterwards with the ISO-8859-1 encoding
                // named in its declaration.
                System.Xml.XmlWriter myXmlWriter = System.Xml.XmlWriter.Create(myStream, xmlSettings);

                // Root wraps two siblings: the template's document element copied as is, and the
                // x:DynamicSelection element in namespace "DynamicSelectionNs".
                myXmlWriter.WriteStartElement("Root");

                myXmlDoc.DocumentElement.WriteTo(myXmlWriter);

                myXmlWriter.WriteStartElement("x", "DynamicSelection", "DynamicSelectionNs");
                myXmlWriter.WriteAttributeString("version", "1.0");
                // The selection's db_id and description come from the header text boxes, not from
                // m_DynSelData.
                myXmlWriter.WriteAttributeString("db_id", this.txtCode.Text);
                myXmlWriter.WriteAttributeString("description", this.txtDescription.Text);

                myXmlWriter.WriteStartElement("InfilType");
                // InfilType, SubType and Group carry fixed attributes; only the Choice elements
                // below change with the edits.
                myXmlWriter.WriteAttributeString("db_id", "9999");
                myXmlWriter.WriteAttributeString("description", "");

                myXmlWriter.WriteStartElement("SubType");
                myXmlWriter.WriteAttributeString("nr", "1");
                myXmlWriter.WriteAttributeString("description", "Subtype description");

                myXmlWriter.WriteStartElement("Group");
                myXmlWriter.WriteAttributeString("nr", "1");
                myXmlWriter.WriteAttributeString("description", "Test group");

                // Choices are written in tree root order; a root node without a panel control of
                // the same name is left out with all its children.
                foreach (DevComponents.AdvTree.Node aTreeNode in this.dynTreeView.Nodes)
                {
                    // The cast throws if the keyed child is a control of another type.
                    CcsColoredComboWithTextField myUserControl = (CcsColoredComboWithTextField)this.userControlsPanel.Controls[aTreeNode.Name];
                    if (myUserControl != null)
                    {
                        myXmlWriter.WriteStartElement("Choice");
                        myXmlWriter.WriteAttributeString("name", myUserControl.TextBox.Text);
                        myXmlWriter.WriteAttributeString("description", aTreeNode.Text);
                        // The choice node's Tag holds the db_id read from the XML and is written
                        // both as db_id and as integration_var_name.
                        myXmlWriter.WriteAttributeString("db_id", aTreeNode.Tag.ToString());
                        myXmlWriter.WriteAttributeString("integration_var_name", aTreeNode.Tag.ToString());
                        foreach (DevComponents.AdvTree.Node aTreeIndexNode in aTreeNode.Nodes)
                        {
                            myXmlWriter.WriteStartElement("Index");
                            myXmlWriter.WriteAttributeString("val", aTreeIndexNode.Tag.ToString());
                            myXmlWriter.WriteAttributeString("description", aTreeIndexNode.Text);

                            foreach (DevComponents.AdvTree.Node aSetNode in aTreeIndexNode.Nodes)
                            {
                                if (aSetNode.GetType() == typeof(DevComponents.AdvTree.Node))
                                {
                                    // Only nodes with a hosted text box in Cells[1] produce Set
                                    // elements, named by the node's display text, which is a
                                    // control's label, and valued by the box's current text.
                                    if (aSetNode.Cells.Count > 1 && aSetNode.Cells[1].HostedControl.GetType() == typeof(TextBox))
                                    {
                                        TextBox aSetNodeTextBox = (TextBox)aSetNode.Cells[1].HostedControl;

                                        myXmlWriter.WriteStartElement("Set");
                                        myXmlWriter.WriteAttributeString("name", aSetNode.Text);
                                        myXmlWriter.WriteAttributeString("value", aSetNodeTextBox.Text);
                                        myXmlWriter.WriteEndElement();
                                    }
                                }
                            }
                            myXmlWriter.WriteEndElement();
                        }
                        myXmlWriter.WriteEndElement();
                    }
                }
                // Only Group is closed here; WriteEndDocument closes SubType, InfilType,
                // DynamicSelection and Root, which are still open.
                myXmlWriter.WriteEndElement();

                myXmlWriter.WriteEndDocument();
                myXmlWriter.Close();
                // Decoding with the writer's encoding turns the bytes, declaration included, back
                // into the returned string.
                myXml = anEncoding.GetString(myStream.ToArray());
                GC.KeepAlive(this);
                return myXml;
            }
            GC.KeepAlive(this);
            return "";
        }

        /// <summary>
        /// Creates a user control.
        /// </summary>
        /// <returns>The created control.</returns>
        private CcsColoredComboWithTextField CreateUserControl()
        {
            CcsColoredComboWithTextField aControl = new CcsColoredComboWithTextField();            
            // Gives the new control the panel's context menu with Add and Remove.
            this.userControlsPanelContextMenuBar.SetContextMenuEx(aControl, this.userControlsPanelContext);
            // A control has one parent, so adding the single context menu bar here moves it out of
            // its previous parent into the newest control.
            aControl.Controls.Add(this.userControlsPanelContextMenuBar);
            aControl.Click += new EventHandler(this.userControl_Click);
            // Counts the controls created since the last InitializeDynamicData, which resets it to
            // zero.
            ++this.m_countDynFlowLayout;
            return aControl;
        }

        /// <summary>
        /// Unmark all the selected user conrol and remove the list of selected user control.
        /// </summary>
        private void CleanAllSelected()
        {
            foreach (Control aControl in this.userControlsPanel.Controls)
            {
                CcsColoredComboWithTextField myUserControl = aControl as CcsColoredComboWithTextField;
                if (myUserControl != null)
                {
                    myUserControl.IsSelected = false;
                }
            }
            // The list is cleared after every control's mark is removed; the tree selection stays
            // as it was.
            this.m_selectedControls.Clear();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Sets the error message on user controls.
        /// </summary>
        /// <param name="textBox">The textbox having the error message.</param>
        private void SetErrorMessageOnUserControls(TextBox textBox)
        {
            String errorText = this.errorProvider1.GetError(textBox);
            if (!String.IsNullOrEmpty(errorText))
            {
                // Dictionary.Add throws on a repeated key; FindErrorsOnUserControls clears the map
                // first and reaches each text box once, so no key repeats, e.g. a duplicate
                // "Price" gives the entry "Price The name 'Price' already exists".
                this.m_errorsOnUserControls.Add(textBox, textBox.Text + " " + errorText);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Finds the errors on user controls.
        /// </summary>
        /// <param name="textBox">The textbox having the error message.</param>
        private void FindErrorsOnUserControls(TextBox textBox)
        {
            this.m_errorsOnUserControls.Clear();

            // The passed text box may belong to no panel control; it is then checked on its own
            // after the loop, so its error still counts.
            bool didFindUserControl = false;
            
            foreach (Control aControl in this.userControlsPanel.Controls)
            {
                if (aControl.GetType() == typeof(CcsColoredComboWithTextField))
                {
                    CcsColoredComboWithTextField myUserControl = aControl as CcsColoredComboWithTextField;
                    if (myUserControl.TextBox == textBox)
                    {
                        didFindUserControl = true;
                    }
                    SetErrorMessageOnUserControls(myUserControl.TextBox);
                }
            }
            if (didFindUserControl == false)
            {
                SetErrorMessageOnUserControls(textBox);
            }
            // Applies the rebuilt map: a single entry disables the tree, the XML tab, saving and
            // the combo boxes until every name error is gone.
            EnableDisableControls();
        }

        /// <summary>
        /// Creates the index node from control.
        /// </summary>
        /// <param name="choiceNodeName">The choice node name.</param>
        /// <param name="indexNodeName">The index node name.</param>
        /// <returns>The Index node from user control.</returns>
        private DevComponents.AdvTree.Node CreateIndexNodeFromControl(String choiceNodeName, String indexNodeName)
        {
            DevComponents.AdvTree.Node returnNode = null;
            Control aControl = this.userControlsPanel.Controls[choiceNodeName];
            if (aControl != null && aControl.GetType() == typeof(CcsColoredComboWithTextField))
            {
                CcsColoredComboWithTextField aUserControl = aControl as CcsColoredComboWithTextField;
                if (aUserControl != null)
                {
                    bool startAdding = false;
                    int myCount = 0;
                    // Finds the position of the combo item whose ID, as text, equals
                    // indexNodeName; reaching Items.Count means no match, and null is returned.
                    while (myCount < aUserControl.ComboBox.Items.Count && String.Compare(((HN_SelectItem)aUserControl.ComboBox.Items[myCount]).ID.ToString(), indexNodeName) != 0)
                    {
                        ++myCount;
                    }
                    if (myCount < aUserControl.ComboBox.Items.Count)
                    {
                        HN_SelectItem aComboBoxItem = (HN_SelectItem)aUserControl.ComboBox.Items[myCount];
                        returnNode = new DevComponents.AdvTree.Node();
                        // The display text comes from GetComboBoxItemDescription, while Name "A.5"
                        // and Tag "5" keep the item ID for GenerateXML and for click selection.
                        returnNode.Text = GetComboBoxItemDescription(choiceNodeName, aComboBoxItem);
                        returnNode.Name = GetNodeName(choiceNodeName, aComboBoxItem.ID.ToString());
                        returnNode.Tag = aComboBoxItem.ID.ToString();
                        returnNode.ContextMenu = this.dynTreeViewContextMenuPanel;

                        // startAdding turns true at the choice's own root node and each later root
                        // node gets a set node, so with roots A, B, C a new index 5 under B
                        // receives only "B.5.C".
                        foreach (DevComponents.AdvTree.Node aNode in this.dynTreeView.Nodes)
                        {
                            if (startAdding || String.Compare(aNode.Name, choiceNodeName) == 0)
                            {
                                if (String.Compare(aNode.Name, choiceNodeName) == 0)
                                {
                                    startAdding = true;
                                }
                                else if (String.Compare(aNode.Name, choiceNodeName) != 0)
                                {
                                    // allSetNodeName is the index name, e.g. "B.5", which
                                    // CreateSetNode extends with the later control's name.
                                    String allSetNodeName = GetNodeName(choiceNodeName, indexNodeName);
                                    DevComponents.AdvTree.Node setNode = CreateSetNodeFromControl(aNode.Name, allSetNodeName);
                                    AddChildNode(returnNode, setNode);
                                }
                            }
                        }
                    }
                }
            }
            GC.KeepAlive(this);
            return returnNode;
        }

        /// <summary>
        /// Creates the set node from control.
        /// </summary>
        /// <param name="choiceNodeName">The choice node name.</param>
        /// <param name="indexNodeName">The index node name.</param>
        /// <returns>The set node created from control.</returns>
        private DevComponents.AdvTree.Node CreateSetNodeFromControl(String choiceNodeName, String indexNodeName)
        {
            Control aControl = this.userControlsPanel.Controls[choiceNodeName];
            if (aControl != null && aControl.GetType() == typeof(CcsColoredComboWithTextField))
            {
				CcsColoredComboWithTextField aUserControl = aControl as CcsColoredComboWithTextField;
				if (aUserControl != null)
				{
					System.Collections.Generic.List<String> idList = new System.Collections.Generic.List<String>();
					int myCount = 0;
					// The default value and Tag list every item ID of that control joined with ",
					// ", so items 1, 2 and 3 give "1, 2, 3".
					if (myCount < aUserControl.ComboBox.Items.Count)
					{
						do
						{
							HN_SelectItem aComboBoxItem = (HN_SelectItem)aUserControl.ComboBox.Items[myCount];
							idList.Add(aComboBoxItem.ID.ToString());
							++myCount;
						}
						while (myCount < aUserControl.ComboBox.Items.Count);
					}
					// The node's display text is the control's current label from its text box,
					// while its name uses the control's Name.
					DevComponents.AdvTree.Node setNodeFromControl = CreateSetNode(aUserControl.Name, indexNodeName, String.Join(", ", idList.ToArray()), aUserControl.TextBox.Text);
					GC.KeepAlive(this);
					return setNodeFromControl;
				}
            }
            GC.KeepAlive(this);
            // Null when no panel control has that name or it has another type; AddChildNode
            // ignores null nodes.
            return null;
        }

        /// <summary>
        /// Creates the set node.
        /// </summary>
        /// <param name="choiceNodeName">The choice node name.</param>
        /// <param name="indexNodeName">The index node name.</param>
        /// <param name="valueList">The value list.</param>
        /// <param name="setLabel">The set label.</param>
        /// <returns>The set node.</returns>
        private DevComponents.AdvTree.Node CreateSetNode(String choiceNodeName, String indexNodeName, String valueList, String setLabel)
        {
            DevComponents.AdvTree.Node setNode = new DevComponents.AdvTree.Node();
            TextBox textBox = new TextBox();
            DevComponents.AdvTree.Cell cell = new DevComponents.AdvTree.Cell();

            // setNode
            setNode.Text = setLabel;
            // Joined index first, so index "A.5" and control "B" give "A.5.B", the three-part form
            // SetNodeWidth and the rename code depend on.
            setNode.Name = GetNodeName(indexNodeName, choiceNodeName);
            // Tag of the node are the comboBox items values.
            setNode.Tag = valueList;
            setNode.ContextMenu = this.dynTreeViewContextMenuPanel;

            // textbox
            textBox.TextChanged += new EventHandler(this.treeNodeTextBox_TextChanged);
            // Enter stores the value in Tag and Leave regenerates Filters only when the text
            // differs, so moving focus without editing does not rebuild the controller.
            textBox.Enter += new EventHandler(this.setNodeText_Enter);
            textBox.Leave += new EventHandler(this.setNodeText_Leave);
            textBox.BorderStyle = BorderStyle.None;
            textBox.Name = setNode.Name;
            textBox.Tag = "";
            // Text is set after TextChanged is subscribed, so the initial value is validated at
            // once and an invalid loaded value shows its error icon immediately.
            textBox.Text = valueList;

            // cell for setNode
            cell.HostedControl = textBox;
            // The text box sits in the node's second cell; other methods reach it through
            // Cells[1].
            setNode.Cells.Add(cell);
            GC.KeepAlive(this);
            return setNode;
        }

        /// <summary>
        /// Adds the TreeNode list from Xml.
        /// </summary>
        /// <param name="newAddedUserControlIds">The created user control ids.</param>
        /// <param name="innerXml">The innerXml.</param>
        private void AddTreeNodeFromXml(System.Collections.Generic.Dictionary<String, String> newAddedUserControlIds, String innerXml)
        {
            String name = null;
            String description;
            String id;
            String val = null;
            String setDescription;
            String choiceName;
            String currentLineId = "";
            HN_Translation trans = new HN_Translation("WU_DYNDATA");
            String value = null;

            if (!String.IsNullOrEmpty(innerXml))
            {
                System.Xml.XmlReader myXml = System.Xml.XmlReader.Create(new System.IO.StringReader(innerXml));
                IXmlLineInfo aXmlLineInfo = myXml as IXmlLineInfo;

                // The first pass already created the controls; this pass builds nodes only for
                // Choices whose position key was recorded there.
                if (myXml.ReadToFollowing("Choice"))
                {
                    do
                    {
                        if (myXml.HasAttributes)
                        {
                            id = null;
                            description = null;
                            choiceName = null;
                            currentLineId = "";
                            if (myXml.MoveToNextAttribute())
                            {
                                do
                                {
                                    if (String.Compare(myXml.Name, "description") == 0)
                                    {
                                        description = myXml.Value;
                                    }
                                    else if (String.Compare(myXml.Name, "db_id") == 0)
                                    {
                                        id = myXml.Value;
                                        currentLineId = GetLineId(aXmlLineInfo.LineNumber, aXmlLineInfo.LinePosition);
                                    }
                                    else if (String.Compare(myXml.Name, "name") == 0)
                                    {
                                        choiceName = myXml.Value;
                                    }
                                }
                                while (myXml.MoveToNextAttribute());
                            }
                            myXml.MoveToElement();

                            // Choices without db_id or without a recorded key, such as those whose
                            // db_id was not found, get no tree node.
                            if (!String.IsNullOrEmpty(id) && !String.IsNullOrWhiteSpace(id) && newAddedUserControlIds.ContainsKey(currentLineId) == true)
                            {
                                int linePosition = 1;
                                DevComponents.AdvTree.Node aChoiceNode = new DevComponents.AdvTree.Node();
                                aChoiceNode.Text = description;
                                // The choice node takes the name of the control created for it,
                                // which links tree and panel.
                                aChoiceNode.Name = newAddedUserControlIds[currentLineId];
                                aChoiceNode.Tag = id;
                                aChoiceNode.ContextMenu = this.dynTreeViewContextMenuPanel;

                                // ReadToDescendant stays inside the current Choice, so only its
                                // own Index children are read.
                                if (myXml.ReadToDescendant("Index"))
                                {
                                    do
                                    {
                                        if (myXml.HasAttributes)
                                        {
                                            setDescription = null;
                                            val = null;
                                            if (myXml.MoveToNextAttribute())
                                            {
                                                do
                                                {
                                                    if (String.Compare(myXml.Name, "description") == 0)
                                                    {
                                                        setDescription = myXml.Value;
                                                    }
                                                    else if (String.Compare(myXml.Name, "val") == 0)
                                                    {
                                                        val = myXml.Value;
                                                        linePosition = aXmlLineInfo.LinePosition;
                                                    }
                                                }
                                                while (myXml.MoveToNextAttribute());
                                            }
                                            myXml.MoveToElement();

                                            // An Index is kept only if its val is an item ID of
                                            // the control's combo box; a val of -1 matches the
                                            // first item when the box has any, a missing val
                                            // counts as 0, and non-numeric text throws
                                            // FormatException.
                                            if (GetComboBoxValueIndex(aChoiceNode.Name, val) > -1)
                                            {
                                                DevComponents.AdvTree.Node anIndexNode = new DevComponents.AdvTree.Node();
                                                anIndexNode.Text = setDescription;
                                                // Index nodes are named "control.val", the same form
                                                // CreateIndexNodeFromControl builds.
                                                anIndexNode.Name = GetNodeName(aChoiceNode.Name, val);
                                                anIndexNode.Tag = val;
                                                anIndexNode.ContextMenu = this.dynTreeViewContextMenuPanel;

                                                if (myXml.ReadToDescendant("Set"))
                                                {
                                                    do
                                                    {
                                                        if (myXml.HasAttributes)
                                                        {
                                                            name = null;
                                                            value = null;
                                                            if (myXml.MoveToNextAttribute())
                                                            {
                                                                do
                                                                {
                                                                    if (String.Compare(myXml.Name, "name") == 0)
                                                                    {
                                                                        name = myXml.Value;
                                                                    }
                                                                    else if(String.Compare(myXml.Name, "value") == 0)
                                                                    {
                                                                        value = myXml.Value;
                                                                    }
                                                                }
                                                                while (myXml.MoveToNextAttribute());
                                                            }
                                                            myXml.MoveToElement();

                                                            {
                                                                String setLabel = "";
                                                                // The Set's name attribute holds a control's label,
                                                                // which GetInfoFromUserControl turns into that
                                                                // control's Name and label; if no label matches,
                                                                // name keeps the XML value and the label stays
                                                                // empty, so a node is still made under that name,
                                                                // and only a missing or empty name is skipped.
                                                                GetInfoFromUserControl(ref name, ref setLabel);
                                                                if (!String.IsNullOrEmpty(name))
                                                                {
                                                                    anIndexNode.Nodes.Add(CreateSetNode(name, anIndexNode.Name, value, setLabel));
                                                                }
                                                            }
                                                        }
                                                    }
                                                    while (myXml.ReadToNextSibling("Set"));
                                                }
                                                // Index nodes are attached even when they have no
                                                // Set children.
                                                aChoiceNode.Nodes.Add(anIndexNode);
                                            }
                                            else
                                            {
                                                // Reported with the element's line and the column of
                                                // the most recent val attribute, starting at 1 for
                                                // each choice.
                                                AddXmlValidationError(aXmlLineInfo.LineNumber, linePosition, String.Format(trans.Get(11, "The element '{0}' does not contain a selection with the 'value = {1}'"), choiceName, val));
                                            }
                                        }
                                    }
                                    while (myXml.ReadToNextSibling("Index"));
                                }

                                // Choice nodes are appended in the order of the Choice elements.
                                this.dynTreeView.Nodes.Add(aChoiceNode);
                            }
                        }
                    }
                    while (myXml.ReadToFollowing("Choice"));
                }
                myXml.Close();
            }
            (trans as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the name of the node from parts.
        /// </summary>
        /// <param name="part1">The part 1.</param>
        /// <param name="part2">The part 2.</param>
        /// <returns>The node name.</returns>
        private String GetNodeName(String part1, String part2)
        {
            // "A" and "5" give "A.5"; GetNodeNameParts reverses this by splitting on every dot.
            String aNodeName = part1 + "." + part2;
            GC.KeepAlive(this);
            return aNodeName;
        }

        /// <summary>
        /// Gets the node name parts.
        /// </summary>
        /// <param name="nodeName">Name of the node.</param>
        /// <returns>The node name parts.</returns>
        private String[] GetNodeNameParts (String nodeName)
        {
            // Splits on every dot, so "A.5.B" yields three parts and a name without a dot yields
            // one; a dot inside a control name adds parts.
            String[] returnArray = nodeName.Split('.');
            GC.KeepAlive(this);
            return returnArray;
        }
        
        /// <summary>
        /// Sort in ascending order.
        /// </summary>
        /// <param name="p1">The p1.</param>
        /// <param name="p2">The p2.</param>
        /// <returns>Of comparison</returns>
        private int SortAscendingByIndex(CcsColoredComboWithTextField p1 , CcsColoredComboWithTextField p2)
        {
            // Comparison for List.Sort by panel position: controls at indexes 2 and 0 compare as
            // 1, putting the second one first; GetChildIndex with false returns -1 for a control
            // not in the panel instead of throwing.
            int p1Index = this.userControlsPanel.Controls.GetChildIndex(p1, false);
            int p2Index = this.userControlsPanel.Controls.GetChildIndex(p2, false);
            int returnValue = p1Index.CompareTo(p2Index);
            GC.KeepAlive(this);
            return returnValue;            
        }

        /// <summary>
        /// Sort in descending order.
        /// </summary>
        /// <param name="p1">The p1.</param>
        /// <param name="p2">The p2.</param>
        /// <returns>Of comparison</returns> 
        private int SortDescendingByIndex(CcsColoredComboWithTextField p1, CcsColoredComboWithTextField p2)
        {
            int p1Index = this.userControlsPanel.Controls.GetChildIndex(p1, false);
            int p2Index = this.userControlsPanel.Controls.GetChildIndex(p2, false);
            // The arguments are swapped relative to SortAscendingByIndex, so the same pair at
            // indexes 2 and 0 compares as -1.
            int returnValue = p2Index.CompareTo(p1Index);
            GC.KeepAlive(this);
            return returnValue;  
        }

        /// <summary>
        /// Adds the set nodes in the right order.
        /// </summary>
        /// <param name="currentChoiceNodeIndex">Index of the current choice node.</param>
        /// <param name="indexNode">The index node to which the set node should be added.</param>
        /// <param name="listOfCurrentSetNodes">The list of current set nodes.</param>
        private void AddSetNodesInTheRightOrder(int currentChoiceNodeIndex, DevComponents.AdvTree.Node indexNode, System.Collections.Generic.List<DevComponents.AdvTree.Node> listOfCurrentSetNodes )
        {
            // Goes through panel controls from the start index in panel order and re-adds the
            // first set node whose last name part matches each one, so sets end up in panel order
            // and sets for controls before the start or no longer in the panel are dropped.
            for (int ix = currentChoiceNodeIndex; ix < this.userControlsPanel.Controls.Count; ++ix)
            {
                Control aControl = this.userControlsPanel.Controls[ix];
                foreach (DevComponents.AdvTree.Node aSetNodeTreeNode in listOfCurrentSetNodes)
                {
                    String[] myStrings = GetNodeNameParts(aSetNodeTreeNode.Name);
                    if (String.Compare(myStrings[myStrings.Length - 1], aControl.Name) == 0)
                    {
                        AddChildNode(indexNode, aSetNodeTreeNode);
                        break;
                    }
                }
            }
            // Widths are recomputed once the set nodes are back in place.
            SetNodeWidth(indexNode);
        }

        /// <summary>
        /// Reorders the set nodes.
        /// </summary>
        /// <param name="listOfOriginalUserControlIndexes">The list of original user control indexes.</param>
        private void ReorderSetNodes(System.Collections.Generic.List<String> listOfOriginalUserControlIndexes)
        {
            foreach (DevComponents.AdvTree.Node aChoiceNode in this.dynTreeView.Nodes)
            {
                foreach (DevComponents.AdvTree.Node aIndexNode in aChoiceNode.Nodes)
                {
                    System.Collections.Generic.List<DevComponents.AdvTree.Node> currentSetNodeList = new System.Collections.Generic.List<DevComponents.AdvTree.Node>();
                    System.Collections.Generic.List<String> currentSetNodeNameList = new System.Collections.Generic.List<String>();
                    // The choice's current panel position is compared with its position in the
                    // list taken before the move; IndexOf returns -1 for a name not in that list,
                    // which falls into the last branch.
                    int currentUserControlIndex = this.userControlsPanel.Controls.GetChildIndex(this.userControlsPanel.Controls[aChoiceNode.Name], false);
                    int originalUserControlIndex = listOfOriginalUserControlIndexes.IndexOf(aChoiceNode.Name);
                    foreach (DevComponents.AdvTree.Node aSetNode in aIndexNode.Nodes)
                    {
                        currentSetNodeList.Add(aSetNode);
                        String[] myNameParts = GetNodeNameParts(aSetNode.Name);
                        currentSetNodeNameList.Add(myNameParts[myNameParts.Length - 1]);
                    }
                    // The snapshot lists keep the set nodes while the index node is emptied and
                    // refilled.
                    aIndexNode.Nodes.Clear();
                    // Unmoved choice: the sets are only re-sorted into panel order.
                    if (originalUserControlIndex == currentUserControlIndex)
                    {
                        // don't to anything just add the list.
                        AddSetNodesInTheRightOrder(0, aIndexNode, currentSetNodeList);
                    }
                    else if (originalUserControlIndex > currentUserControlIndex)
                    {
                        // Add other set nodes for new added user controls
                        int myCounter = currentUserControlIndex + 1;
                        // The choice moved up, e.g. from position 2 to 0: controls now after it
                        // that had no set node get new ones with default values, and then all are
                        // re-added in order.
                        for (int ix = myCounter; ix < this.userControlsPanel.Controls.Count; ++ix)
                        {
                            Control aControl = this.userControlsPanel.Controls[ix];
                            if (!currentSetNodeNameList.Contains(aControl.Name))
                            {
                                currentSetNodeList.Add(CreateSetNodeFromControl(aControl.Name, aIndexNode.Name));
                                currentSetNodeNameList.Add(aControl.Name);
                            }
                        }
                        AddSetNodesInTheRightOrder(0, aIndexNode, currentSetNodeList);
                    }
                    else
                    {
                        // The choice moved down: only controls after its new position keep set
                        // nodes, e.g. moving A from 0 to 1 drops its set for the control now at 0.
                        AddSetNodesInTheRightOrder(currentUserControlIndex + 1, aIndexNode, currentSetNodeList);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Adds the XML validation error.
        /// </summary>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="linePosition">The line position.</param>
        /// <param name="errMessage">The error message.</param>
        private void AddXmlValidationError(int lineNumber, int linePosition, String errMessage)
        {
            // Each entry starts on a new line, e.g. "Line: 3, Position 17: message".
            this.m_myXmlValidationErrors = this.m_myXmlValidationErrors + String.Format(Environment.NewLine + "Line: {0}, Position {1}: {2}", lineNumber, linePosition, errMessage);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the index of the value.
        /// </summary>
        /// <param name="choicedbId">The choicedb id.</param>
        /// <param name="value">The value.</param>
        /// <returns>The combo box value index.</returns>
        private int GetComboBoxValueIndex(String choicedbId, String value)
        {
            // The cast throws if the key names a control of another type; a missing key gives null
            // and the method returns -1.
            CcsColoredComboWithTextField aUserControl = (CcsColoredComboWithTextField)this.userControlsPanel.Controls[choicedbId];
            if (aUserControl != null)
            {
                // Convert.ToInt32 returns 0 for a null string and throws FormatException for
                // non-numeric text.
                int aValue = Convert.ToInt32(value);

                for (int myCount = 0; myCount < aUserControl.ComboBox.Items.Count; ++myCount)
                {
                    // A value of -1 matches any item, so it returns 0 whenever the box has items.
                    if (((HN_SelectItem)aUserControl.ComboBox.Items[myCount]).ID == aValue || aValue == -1)
                    {
                        GC.KeepAlive(this);
                        return myCount;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Gets the node to select in the tree view.
        /// </summary>
        /// <param name="treeNodeToSelect">The node tree to select.</param>
        /// <param name="nodeOnTheTree">The node tree to getin the tree.</param>
        /// <returns>The tree node to select.</returns>
        private DevComponents.AdvTree.Node GetTheRightNodeToSelect(DevComponents.AdvTree.Node treeNodeToSelect, DevComponents.AdvTree.Node nodeOnTheTree)
        {
            // Climbs parents until the levels match: with a root target and "A.5.B" at level 2 the
            // result is root A; reaching a root without matching gives null.
            if (treeNodeToSelect.Level != nodeOnTheTree.Level)
            {
                if (nodeOnTheTree.Parent != null)
                {
                    DevComponents.AdvTree.Node andSoWeek = GetTheRightNodeToSelect(treeNodeToSelect, nodeOnTheTree.Parent);
                    GC.KeepAlive(this);
                    return andSoWeek;
                }
                GC.KeepAlive(this);
                return null;
            }
            return nodeOnTheTree;
        }

        /// <summary>
        /// Gets the information from user control.
        /// </summary>
        /// <param name="setName">Name of the set.</param>
        /// <param name="setLabel">The set label.</param>
        private void GetInfoFromUserControl(ref String setName, ref String setLabel)
        {
            // Matches by label, exact and case-sensitive; the first matching control wins, and
            // both ref values are only written on a match.
            foreach (Control aControl in this.userControlsPanel.Controls)
            {
                CcsColoredComboWithTextField myUserControl = aControl as CcsColoredComboWithTextField;
                if (myUserControl != null && String.Compare(myUserControl.TextBox.Text, setName) == 0)
                {
                    setName = myUserControl.Name;
                    setLabel = myUserControl.TextBox.Text;
                    break;
                }
            }
            GC.KeepAlive(this);
        }


        /// <summary>
        ///  Sets the width of the node.
        /// </summary>
        /// <param name="indexNode">The index node.</param>
        private void SetNodeWidth(DevComponents.AdvTree.Node indexNode)
        {
            // Collapsed nodes are skipped; AfterExpand calls this again once they open.
            if (indexNode.Expanded && indexNode.Nodes != null)
            {
                foreach (DevComponents.AdvTree.Node aNode in indexNode.Nodes)
                {
                    // Stops at the first child whose name does not have three parts, since only
                    // set nodes carry a text-box cell.
                    if (GetNodeNameParts(aNode.Name).Length != 3)
                    {
                        break;
                    }
                    System.Drawing.Size myTreeViewSize = this.dynTreeView.ClientSize;
                    Rectangle myCell = aNode.Cells[1].Bounds;
                    // The box fills the tree's client width minus the cell's left edge, the error
                    // icon's width and 20 pixels, e.g. 300 − 120 − 16 − 20 = 144.
                    int myWidth = -20 - myCell.Left - this.errorProvider1.Icon.Width;
                    aNode.Cells[1].HostedControl.Width = myTreeViewSize.Width + myWidth;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Adds the child nodes.
        /// </summary>
        /// <param name="indexNode">The index node.</param>
        /// <param name="setNode">The set node.</param>
        private void AddChildNode( DevComponents.AdvTree.Node indexNode, DevComponents.AdvTree.Node setNode )
        {
            if (indexNode != null && setNode != null)
            {
                // BeginUpdate and EndUpdate bracket the insert so the tree redraws once; a null
                // argument adds nothing.
                this.dynTreeView.BeginUpdate();
                indexNode.Nodes.Add(setNode);
                this.dynTreeView.EndUpdate();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Backup the name to remove / replace the node name.
        /// </summary>
		/// <param name="sender"> The element on which the event occurs.</param>
		/// <param name="e">   The event data.</param>
        private void choiceName_Enter(object sender, EventArgs e)
        {
            TextBox aTextBox = sender as TextBox;
            // Tag keeps the name as it was on entering, so choiceName_Leave can tell whether it
            // changed.
            aTextBox.Tag = aTextBox.Text;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Replace the old name with new one in all the children nodes.
        /// </summary>
		/// <param name="sender"> The element on which the event occurs.</param>
		/// <param name="e">   The event data.</param>
        private void choiceName_Leave(object sender, EventArgs e)
        {
            TextBox aTextBox = sender as TextBox;

            // Renaming happens only when the field shows no error and its text changed, so a
            // duplicate name leaves the old Name in place everywhere.
            if (aTextBox != null && String.IsNullOrEmpty(this.errorProvider1.GetError(aTextBox)) && String.Compare(aTextBox.Tag.ToString(), aTextBox.Text) != 0)
            {
                // The control's Name, which its text box shares, becomes the new label, and every
                // node name built from it is rewritten before Filters is regenerated.
                ChangeNames(aTextBox.Name, aTextBox.Text);
                this.m_DynSelData.Filters = GenerateXML();
                ResetSelectionsAndDynCntrlr();
            }
        }

        /// <summary>
        /// Validating the field storing the dynamic choice field name.
        /// </summary>
		/// <param name="sender"> The element on which the event occurs.</param>
		/// <param name="e">   The event data.</param>
        private void choiceName_Validating(object sender, CancelEventArgs e)
        {
            HN_Translation trans = new HN_Translation("WU_DYNDATA");
            TextBox aTextBox = sender as TextBox;
            // Same duplicate test as choiceName_Changed, but e.Cancel stays false, so focus can
            // still leave, and no error is cleared here.
            foreach (Control aControl in this.userControlsPanel.Controls)
            {
                if (aControl.GetType() == typeof(CcsColoredComboWithTextField))
                {
                    CcsColoredComboWithTextField myUserControl = aControl as CcsColoredComboWithTextField;
                    if (myUserControl.TextBox.Parent != aTextBox.Parent && String.Compare(myUserControl.TextBox.Text, aTextBox.Text) == 0)
                    {
                        // Selecting the whole text lets the user overwrite the duplicate name in
                        // one step.
                        aTextBox.Select(0, aTextBox.Text.Length);
                        // do not allow to change to a existing name.
                        this.errorProvider1.SetError(aTextBox, String.Format(trans.Get(9, "The name '{0}' already exists"), aTextBox.Text));
                        break;
                    }
                }
            }
            // Rebuilds the error map, which disables the rest of the dialog while the duplicate
            // remains.
            FindErrorsOnUserControls(aTextBox);
            (trans as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Back up the set node value
        /// </summary>
		/// <param name="sender"> The element on which the event occurs.</param>
		/// <param name="e">   The event data.</param>
        private void setNodeText_Enter(object sender, EventArgs e)
        {
            TextBox aTextBox = sender as TextBox;
            aTextBox.Tag = aTextBox.Text;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Replace the set node value.
        /// </summary>
		/// <param name="sender"> The element on which the event occurs.</param>
		/// <param name="e">   The event data.</param>
        private void setNodeText_Leave(object sender, EventArgs e)
        {
            TextBox aTextBox = sender as TextBox;

            // Regenerates only when the value differs from the one stored on Enter.
            if (aTextBox != null && String.Compare(aTextBox.Tag.ToString(), aTextBox.Text) != 0)
            {
                this.m_DynSelData.Filters = GenerateXML();
                ResetSelectionsAndDynCntrlr();
            }
        }

        /// <summary>
        /// Disable / enable the controls. 
        /// </summary>
        private void EnableDisableControls()
        {
            // A single name error disables the XML tab, saving, the tree and every combo box, so
            // those parts cannot be used while a name clashes.
            if (this.m_errorsOnUserControls.Count > 0)
            {
                this.xmlTextTab.Enabled = false;
                this.btnSaveToFile.Enabled = false;
                this.dynTreeView.Enabled = false;
                foreach (Control mmControl in this.userControlsPanel.Controls)
                {
                    if (mmControl.GetType() == typeof(CcsColoredComboWithTextField))
                    {
                        CcsColoredComboWithTextField aUserControl = mmControl as CcsColoredComboWithTextField;
                        if (aUserControl != null)
                        {
                            aUserControl.ComboBox.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                this.xmlTextTab.Enabled = true;
                this.btnSaveToFile.Enabled = true;
                this.dynTreeView.Enabled = true;
                foreach (Control mmControl in this.userControlsPanel.Controls)
                {
                    if (mmControl.GetType() == typeof(CcsColoredComboWithTextField))
                    {
                        CcsColoredComboWithTextField aUserControl = mmControl as CcsColoredComboWithTextField;
                        if (aUserControl != null)
                        {
                            aUserControl.ComboBox.Enabled = true;
                        }
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Changes the name of the user control.
        /// </summary>
        /// <param name="oldName">The old name.</param>
        /// <param name="newName">The new name.</param>
        private void ChangeNames(string oldName, string newName)
        {
            // The control is looked up by its old name, which is also its text box's Name.
            CcsColoredComboWithTextField aUserControl = (CcsColoredComboWithTextField)this.userControlsPanel.Controls[oldName];
            if (aUserControl != null)
            {
                aUserControl.Name = newName;
                aUserControl.TextBox.Name = newName;
                // The controller's selections are keyed by the selection code and then by choice
                // name; a choice registered under the old name is removed and appended again under
                // the new one.
                if (this.m_DynCntrlr.Selections()[this.m_DynSelData.Code].ContainsKey(oldName))
                {
                    this.m_DynCntrlr.Selections()[this.m_DynSelData.Code].Remove(oldName);
                    AppendDynChoice(newName, aUserControl.ComboBox, aUserControl.TextBox);
                }
            }
            // The id list is re-keyed to the new name, with the control's label as value.
            if (this.m_userControlIdList.ContainsKey(oldName))
            {
                this.m_userControlIdList.Remove(oldName);
                this.m_userControlIdList.Add(newName, aUserControl.TextBox.Text);
            }

            // Change existing dynamic selection tree view nodes.
            DevComponents.AdvTree.Node[] controlNodeList = this.dynTreeView.Nodes.Find(oldName, true);
            // Find with true matches nodes named exactly oldName, which are the choice nodes;
            // their index and set children get their first name part replaced, e.g. renaming B to
            // X turns "B.5" into "X.5" and "B.5.C" into "X.5.C".
            int myCounter = 0;
            if (myCounter < controlNodeList.Length)
            {
                do
                {
                    DevComponents.AdvTree.Node aChoiceNode = controlNodeList[myCounter];
                    aChoiceNode.Name = newName; // choice Node
                    foreach (DevComponents.AdvTree.Node anIndexNode in aChoiceNode.Nodes)
                    {
                        ChangeTreeNodeNames(anIndexNode, newName);
                        foreach (DevComponents.AdvTree.Node aSetNode in anIndexNode.Nodes)
                        {
                            ChangeTreeNodeNames(aSetNode, newName);
                        }
                    }
                    ++myCounter;
                }
                while (myCounter < controlNodeList.Length);
            }

            // Second pass: set nodes under any choice whose last part is oldName get it replaced,
            // e.g. "A.5.B" becomes "A.5.X", and every set value has oldName replaced as a
            // substring.
            foreach (DevComponents.AdvTree.Node aTreeNode in this.dynTreeView.Nodes)
            {
                foreach (DevComponents.AdvTree.Node anIndexNode in aTreeNode.Nodes)
                {
                    foreach (DevComponents.AdvTree.Node aSetNode in anIndexNode.Nodes)
                    {
                        String[] nodeNameParts = GetNodeNameParts(aSetNode.Name);
                        if (String.Compare(nodeNameParts[nodeNameParts.Length - 1], oldName) == 0)
                        {
                            // The prefix is rebuilt from every part except the last, so the choice
                            // and index parts are kept.
                            String indexNodeName = nodeNameParts[0];
                            int myCount = 1;
                            while (myCount < (nodeNameParts.Length - 1))
                            {
                                indexNodeName = GetNodeName(indexNodeName, nodeNameParts[myCount]);
                                ++myCount;
                            }
                            aSetNode.Name = GetNodeName(indexNodeName, newName);
                        }
                        UpdateChoiceNameInTheSetNodeContent(aSetNode, oldName, newName);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Updates the choice name in the set node content.
        /// </summary>
        /// <param name="setNode">The set node.</param>
        /// <param name="oldName">The old name.</param>
        /// <param name="newName">The new name.</param>
        private void UpdateChoiceNameInTheSetNodeContent(DevComponents.AdvTree.Node setNode, String oldName, String newName)
        {
            // Only nodes with a hosted text box in the second cell have content to update.
            if (setNode.Cells.Count > 1 && setNode.Cells[1].HostedControl.GetType() == typeof(TextBox))
            {
                TextBox mySetNodeTextBox = (TextBox)setNode.Cells[1].HostedControl;

                // Replace is a plain, case-sensitive substring replacement, so renaming "A" to "X"
                // also turns "AB" into "XB"; an empty newName deletes the old name.
                if (mySetNodeTextBox != null && mySetNodeTextBox.Text.Contains(oldName))
                {
                    mySetNodeTextBox.Text = mySetNodeTextBox.Text.Replace(oldName, newName);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Changes the tree node names.
        /// </summary>
        /// <param name="treeNode">The tree node.</param>
        /// <param name="newName">The new name.</param>
        private void ChangeTreeNodeNames(DevComponents.AdvTree.Node treeNode, String newName)
        {
            // Keeps every part after the first and swaps the first for newName; a name without
            // dots becomes newName itself.
            String[] myStrings = GetNodeNameParts(treeNode.Name);
            int nameLength = myStrings.Length;
            if (nameLength > 0)
            {
                String myName = newName;
                int myCount = 1;
                if (myCount < myStrings.Length)
                {
                    do
                    {
                        myName = GetNodeName(myName, myStrings[myCount]);
                        ++myCount;
                    }
                    while (myCount < myStrings.Length);
                }
                treeNode.Name = myName;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// set the selection controller.
        /// </summary>
        /// <remarks>
        /// Resets the dynamic selections and dynamic selections controller.
        /// </remarks>
        private unsafe void ResetSelectionsAndDynCntrlr()
        {
            // An empty Filters leaves the controller as it was.
            if (this.m_DynSelData.Filters.Length > 0)
            {
                // The controller is rebuilt from scratch each time, from the native definition
                // type m_pType and the current Filters text.
                this.m_DynCntrlr.ResetData();
                this.m_DynCntrlr.Collect(this.m_pType);
                this.m_DynCntrlr.ConstructTestMode(this.m_DynSelData.Filters);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the line id.
        /// </summary>
        /// <remarks>
        /// Create the line id using the Xml reader line number and line position.
        /// </remarks>
        /// <param name="lineNumber">The line number.</param>
        /// <param name="linePosition">The line position.</param>
        /// <returns>The line id string.</returns>
        private String GetLineId(int lineNumber, int linePosition)
        {
            String lineIndx = lineNumber + "@" + linePosition;
            GC.KeepAlive(this);
            return lineIndx;
        }

        /// <summary>
        /// Expand the nodes on error.
        /// </summary>
        /// <param name="setNodeName">Name of the set node.</param>
        private void ExpandTreeNodesOnError(String[] setNodeName)
        {
            // Two modes: an empty array scans every set node, otherwise the array holds the parts
            // of a set name such as ["A", "5", "B"] and must have at least two entries.
            if (setNodeName.Length == 0)
            {
                foreach (DevComponents.AdvTree.Node aChoiceNode in this.dynTreeView.Nodes)
                {
                    foreach (DevComponents.AdvTree.Node anIndexNode in aChoiceNode.Nodes)
                    {
                        foreach (DevComponents.AdvTree.Node aNode in anIndexNode.Nodes)
                        {
                            TextBox aTextBox = null;
                            if (aNode.Cells.Count > 1)
                            {
                                // A set value with a non-empty error opens its choice and index
                                // node; nodes without a second cell are skipped.
                                aTextBox = (TextBox)aNode.Cells[1].HostedControl;
                                if (aTextBox != null && String.Compare(this.errorProvider1.GetError(aTextBox), "") != 0)
                                {
                                    aChoiceNode.Expanded = true;
                                    anIndexNode.Expanded = true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The first part names the choice node, which is opened; the index node built from
                // the second part, e.g. "A.5", is then found and opened too.
                DevComponents.AdvTree.Node[] choiceNodeName = this.dynTreeView.Nodes.Find(setNodeName[0], true);
                int myCount = 0;
                if (myCount < choiceNodeName.Length)
                {
                    do
                    {
                        DevComponents.AdvTree.Node theChoiceNode = choiceNodeName[myCount];
                        theChoiceNode.Expanded = true;
                        DevComponents.AdvTree.Node[] theIndexNode = this.dynTreeView.Nodes.Find(GetNodeName(theChoiceNode.Name, setNodeName[1]), true);
                        int myCountIndex = 0;
                        if (myCountIndex < theIndexNode.Length)
                        {
                            do
                            {
                                DevComponents.AdvTree.Node theIndexNodeNode = theIndexNode[myCountIndex];
                                theIndexNodeNode.Expanded = true;
                                ++myCountIndex;
                            }
                            while (myCountIndex < theIndexNode.Length);
                        }
                        ++myCount;
                    }
                    while (myCount < choiceNodeName.Length);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        ///  Handles the DeSelecting event of the ccsTabControl1 control.
		/// </summary>
		/// <param name="sender"> The element on which the event occurs.</param>
        /// <param name="e">   The <see cref="TabControlCancelEventArgs"/> instance containing the event data.</param>
        private void ccsTabControl1_DeSelecting(object sender, TabControlCancelEventArgs e)
        {
            // Deselecting fires as a tab is left; leaving the tree tab writes freshly generated
            // XML into the text tab without changing Filters, so the controller reset works from
            // the stored Filters.
            if (e.TabPage == this.mainTab)
            {
                this.txtXml.Text = GenerateXML();
                ResetSelectionsAndDynCntrlr();
            }
            else if (e.TabPage == this.xmlTextTab)
            {
                // Leaving the text tab makes its contents the new Filters and rebuilds the panel
                // and tree from them, which replaces the previous tree state.
                this.m_DynSelData.Filters = this.txtXml.Text;
                InitializeDynamicData();
            }
        }
        #endregion
    }
}
