/*
 * Shows the fields of a report document as a tree: invalid context fields first, then loopable
 * fields with their nested children, then top-level context, script, parameter and translation
 * fields. Init must hand over the TextStructure before BuildTree runs, and BuildTree is rerun by
 * the refresh button and by Return in the search box. The search box filters nodes by substring of
 * their ID. Selecting a node with double-click or Return raises OnNavigateTo with its field, and
 * Delete removes invalid fields from the document and the tree. The parse and compile buttons only
 * raise events for the host to handle.
 */
using System;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public partial class NavigationTreeUserControl : UserControl
    {
        /// <summary>
        /// Indexed by the magnitude computed in getDocumentWeight: 0 is bytes, 1 is KB, and so on.
        /// </summary>
        private static readonly String[] SizeSuffixes =
        {
            "bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB"
        };

        /// <summary>
        /// Created only by translate and disposed with the control; BuildTree uses it for the
        /// invalid group caption.
        /// </summary>
        private HN_Localization _loc;

        /// <summary>
        /// Set by Init and read by tree building, deletion and translation, so those need Init to
        /// have run first.
        /// </summary>
        private TextStructure _explorer;

        /// <summary>
        /// Set on every mouse press and left as is until the next one, so the expand and collapse
        /// handlers can tell a double-click apart.
        /// </summary>
        private bool _isDoubleClick;

        /// <summary>
        /// The order matches the images registered in imageList1, so casting a member gives its
        /// image index, e.g. Invalid is 10.
        /// </summary>
        public enum IconIndex
        {
            Integer,
            Real,
            String,
            Boolean,
            Date,
            Image,
            Parameter,
            Table,
            Script,
            TextFrame,
            Invalid,
            Barcode,
            Translation
        }

        #region Events

        /// <summary>
        /// Raised with the selected node's field as the object argument.
        /// </summary>
        public event EventDelegates.ObjectEventHandler OnNavigateTo;

        /// <summary>
        /// Raised by the parse-all button with null event arguments.
        /// </summary>
        public event EventHandler OnParseReport;

        /// <summary>
        /// Raised by the compile button with null event arguments.
        /// </summary>
        public event EventHandler OnCompileReport;

        #endregion

        #region Constructors

        public NavigationTreeUserControl()
        {
            InitializeComponent();

            // Skips localization when the process is the Visual Studio designer, so _loc stays
            // null there.
            if (Application.ExecutablePath.IndexOf("devenv.exe", StringComparison.OrdinalIgnoreCase) <= -1)
            {
                this.translate();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Must be called before BuildTree, deletion or translation, which all read the stored
        /// structure.
        /// </summary>
        public void Init(TextStructure explorer)
        {
            this._explorer = explorer;
        }

        private void translate()
        {
            this._loc = new HN_Localization("REPORT_GEN");

            // Each Translate call takes a resource number and a fallback text.
            _toolTip.SetToolTip(btnRefresh, this._loc.Translate(571, "__Refresh"));
            _toolTip.SetToolTip(btnParseAll, this._loc.Translate(572, "__Parse all (F1)"));
            _toolTip.SetToolTip(btnCompilation, this._loc.Translate(569, "__Compile scripts (F2)"));
            _toolTip.SetToolTip(btnExpandAll, this._loc.Translate(573, "__Expand all"));
            _toolTip.SetToolTip(btnCollapseAll, this._loc.Translate(574, "__Collapse all"));
        }

        /// <summary>
        /// Auto generating nodes based on structures
        /// </summary>
        public void BuildTree()
        {
            // Rebuilds the whole tree from the explorer each time, applying the search box text as
            // an ID filter.
            TreeNode invalidRoot = null;
            // Suspends repainting while the nodes are cleared and refilled, until EndUpdate.
            _treeView.BeginUpdate();
            _treeView.Nodes.Clear();

            // Show invalid context at first
            foreach (ReportField reportField in this._explorer.ErrorFields)
            {
                // Only error fields whose type is None are listed; they are never filtered by the
                // search text.
                if (reportField.FieldType == ReportField.eFieldType.None)
                {
                    // The group node is created on the first such field, so no empty group appears
                    // when there are none.
                    if (invalidRoot == null)
                    {
                        invalidRoot = new TreeNode(this._loc.Translate(747, "__Invalid Context fields"));

                        invalidRoot.ImageIndex = (int)IconIndex.Invalid;
                        invalidRoot.SelectedImageIndex = (int)IconIndex.Invalid;

                        this._treeView.Nodes.Add(invalidRoot);
                    }
                    var nn = new NavigationNode(reportField, NavigationNode.eType.Invalid, _explorer.CurrentLanguage);
                    invalidRoot.Nodes.Add(nn);
                }
            }

            foreach (LoopableField field in _explorer.LoopableFields)
            {
                // Only root loopables go at top level, since nested ones are added through their
                // parents.
                if (field.ParentField == null)
                {
                    NavigationNode.eType navType;
                    if (field is TableField)
                    {
                        navType = NavigationNode.eType.Table;
                    }
                    else
                    {
                        navType = NavigationNode.eType.TextFrame;
                    }

                    var nn = new NavigationNode(field, navType, _explorer.CurrentLanguage);

                    // Children are built first so the filter below can keep a parent that has
                    // matching descendants.
                    this.buildTreeForLoopable(field, nn.Nodes);

                    // A loopable is dropped only when it has no surviving children and its ID does
                    // not contain the search text; with search "12", table 5 holding context 125
                    // stays, while an empty table 7 is skipped.
                    if (nn.Nodes.Count <= 0 && !string.IsNullOrEmpty(this.tbSearchID.Text))
                    {
                        if (!field.ID.ToString().Contains(this.tbSearchID.Text))
                        {
                            continue;
                        }
                    }

                    _treeView.Nodes.Add(nn);
                }
            }

            foreach (var contextField in this._explorer.ContextFields)
            {
                if (contextField.ParentField == null)
                {
                    // Plain fields are kept only when the string form of their ID contains the
                    // search text, e.g. "12" matches 312 and 120.
                    if (!string.IsNullOrEmpty(this.tbSearchID.Text))
                    {
                        if (!contextField.ID.ToString().Contains(this.tbSearchID.Text))
                        {
                            continue;
                        }
                    }

                    var nn = new NavigationNode(contextField, NavigationNode.eType.Context, this._explorer.CurrentLanguage);
                    _treeView.Nodes.Add(nn);
                }
            }

            foreach (var scriptField in this._explorer.ScriptFields)
            {
                if (scriptField.ParentField == null)
                {
                    if (!string.IsNullOrEmpty(this.tbSearchID.Text))
                    {
                        if (!scriptField.ID.ToString().Contains(this.tbSearchID.Text))
                        {
                            continue;
                        }
                    }

                    var nn = new NavigationNode(scriptField, NavigationNode.eType.Script, this._explorer.CurrentLanguage);
                    _treeView.Nodes.Add(nn);
                }
            }

            foreach (var parameterField in this._explorer.ParameterFields)
            {
                if (parameterField.ParentField == null)
                {
                    if (!string.IsNullOrEmpty(this.tbSearchID.Text))
                    {
                        if (!parameterField.ID.ToString().Contains(this.tbSearchID.Text))
                        {
                            continue;
                        }
                    }

                    var nn = new NavigationNode(parameterField, NavigationNode.eType.Parameter, this._explorer.CurrentLanguage);
                    _treeView.Nodes.Add(nn);
                }
            }

            foreach (var translationField in this._explorer.TranslationFields)
            {
                if (translationField.ParentField == null)
                {
                    if (!string.IsNullOrEmpty(this.tbSearchID.Text))
                    {
                        if (!translationField.ID.ToString().Contains(this.tbSearchID.Text))
                        {
                            continue;
                        }
                    }

                    var nn = new NavigationNode(translationField, NavigationNode.eType.Translation, this._explorer.CurrentLanguage);
                    _treeView.Nodes.Add(nn);
                }
            }

            // Every node is expanded so that search results show without manual expansion.
            _treeView.Focus();
            _treeView.ExpandAll();

            _treeView.EndUpdate();

            // The label shows the size of the document's binary form with two decimals, e.g. 1536
            // bytes gives "1.50 KB".
            this.lWeight.Text = this.getDocumentWeight(_explorer.ExtractBinary().Length, 2);
        }

        /// <summary>
        /// Fills one tree level for a loopable depth-first, nesting child loopables recursively
        /// before its contexts, scripts, parameters and translations, with the same search rules as
        /// BuildTree.
        /// </summary>
        private void buildTreeForLoopable(LoopableField parent, TreeNodeCollection root)
        {
            foreach (LoopableField child in parent.ChildrenLoopables)
            {
                NavigationNode.eType navType;
                if (child is TableField)
                {
                    navType = NavigationNode.eType.Table;
                }
                else
                {
                    navType = NavigationNode.eType.TextFrame;
                }
                var nn = new NavigationNode(child, navType, this._explorer.CurrentLanguage);

                this.buildTreeForLoopable(child, nn.Nodes);

                if (nn.Nodes.Count <= 0 && !string.IsNullOrEmpty(this.tbSearchID.Text))
                {
                    if (!child.ID.ToString().Contains(this.tbSearchID.Text))
                    {
                        continue;
                    }
                }

                root.Add(nn);
            }

            foreach (var contextField in parent.ChildrenContexts)
            {
                if (!string.IsNullOrEmpty(this.tbSearchID.Text))
                {
                    if (!contextField.ID.ToString().Contains(this.tbSearchID.Text))
                    {
                        continue;
                    }
                }

                var nn = new NavigationNode(contextField, NavigationNode.eType.Context, this._explorer.CurrentLanguage);
                root.Add(nn);
            }

            foreach (var scriptField in parent.ChildrenScripts)
            {
                if (!string.IsNullOrEmpty(this.tbSearchID.Text))
                {
                    if (!scriptField.ID.ToString().Contains(this.tbSearchID.Text))
                    {
                        continue;
                    }
                }

                var nn = new NavigationNode(scriptField, NavigationNode.eType.Script, this._explorer.CurrentLanguage);
                root.Add(nn);
            }

            foreach (var parameterField in parent.ChildrenParameters)
            {
                if (!string.IsNullOrEmpty(this.tbSearchID.Text))
                {
                    if (!parameterField.ID.ToString().Contains(this.tbSearchID.Text))
                    {
                        continue;
                    }
                }

                var nn = new NavigationNode(parameterField, NavigationNode.eType.Parameter, this._explorer.CurrentLanguage);
                root.Add(nn);
            }

            foreach (var translationField in parent.ChildrenTranslations)
            {
                if (!string.IsNullOrEmpty(this.tbSearchID.Text))
                {
                    if (!translationField.ID.ToString().Contains(this.tbSearchID.Text))
                    {
                        continue;
                    }
                }

                var nn = new NavigationNode(translationField, NavigationNode.eType.Translation, this._explorer.CurrentLanguage);
                root.Add(nn);
            }
        }

        #endregion

        #region Events

        private void EvaluateEventToDelegate(object sender, EventArgs e)
        {
            // Only NavigationNode selections carry a field; the plain invalid-group node is
            // ignored.
            var nn = this._treeView.SelectedNode as NavigationNode;
            if (nn == null)
            {
                return;
            }
            this.OnNavigateTo?.Invoke(sender, nn.Field);
        }

        #endregion

        #region Gui Events

        /// <summary>
        /// Disable collapse of node when double click
        /// </summary>
        private void TreeViewBeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (this._isDoubleClick && e.Action == TreeViewAction.Collapse)
            {
                e.Cancel = true; // Cancel the collapse, user is not allowed to collapse node on double click
            }
        }

        /// <summary>
        /// Disable expand of node when double click
        /// </summary>
        private void TreeViewBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (this._isDoubleClick && e.Action == TreeViewAction.Expand)
            {
                e.Cancel = true; //Cancel the expand, user is not allowed to expand node on double click
            }
        }

        /// <summary>
        /// Event to see if we check a double click
        /// </summary>
        private void TreeViewMouseDown(object sender, MouseEventArgs e)
        {
            this._isDoubleClick = (e.Clicks > 1); //Check if the mouse clicked more than 1 time flag that it was a double click
        }

        /// <summary>
        /// Event used to raise when double clicked
        /// </summary>
        private void TreeViewDoubleClick(object sender, EventArgs e)
        {
            this.EvaluateEventToDelegate(sender, e);
        }

        /// <summary>
        /// Return navigates to the selected field, and Delete tries to remove it.
        /// </summary>
        private void TreeViewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.EvaluateEventToDelegate(sender, e);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                var nn = this._treeView.SelectedNode as NavigationNode;
                if (nn != null)
                {
                    this.deleteElement(nn);
                }
            }
        }

        /// <summary>
        /// Only invalid nodes are deleted; the element is removed from the document by its ID,
        /// using the element type that matches the field class.
        /// </summary>
        private void deleteElement(NavigationNode nn)
        {
            if (nn.Type == NavigationNode.eType.Invalid)
            {
                if (nn.Field is ContextTextField)
                {
                    this._explorer.RemoveTextControlElementByID(nn.Field.ID, TextStructure.eTextControlElementType.TextField);
                }
                else if (nn.Field is ContextImageField)
                {
                    this._explorer.RemoveTextControlElementByID(nn.Field.ID, TextStructure.eTextControlElementType.Image);
                }
                else if (nn.Field is ContextBarcodeField)
                {
                    this._explorer.RemoveTextControlElementByID(nn.Field.ID, TextStructure.eTextControlElementType.BarcodeField);
                }

                // When this was the group's last child, the whole group node is removed so no
                // empty group remains.
                if (nn.Parent.Nodes.Count == 1)
                {
                    this._treeView.Nodes.Remove(nn.Parent);
                }
                else
                {
                    nn.Parent.Nodes.Remove(nn);
                }
            }
        }

        private void evRefresh(object sender, EventArgs e)
        {
            this.BuildTree();
        }

        private void evParseAll(object sender, EventArgs e)
        {
            this.OnParseReport?.Invoke(this, null);
        }

        private void evCollapseAll(object sender, EventArgs e)
        {
            _treeView.Focus();
            _treeView.CollapseAll();
        }

        private void evExpandAll(object sender, EventArgs e)
        {
            _treeView.Focus();
            _treeView.ExpandAll();
        }

        /// <summary>
        /// Formats a byte count with a 1024-based unit and the given number of decimals;
        /// decimalPlaces below zero throws.
        /// </summary>
        private string getDocumentWeight(long value, int decimalPlaces = 1)
        {
            if (decimalPlaces < 0) { throw new ArgumentOutOfRangeException("decimalPlaces"); }
            // Negative values are formatted by recursion on the positive value, which uses the
            // default of one decimal.
            if (value < 0) { return "-" + this.getDocumentWeight(-value); }
            // Zero is handled apart because the logarithm of zero is not finite, giving e.g. "0.00
            // bytes".
            if (value == 0) { return string.Format("{0:n" + decimalPlaces + "} bytes", 0); }

            // mag is 0 for bytes, 1 for KB, 2, for MB, etc.
            int mag = (int)Math.Log(value, 1024);

            // 1L << (mag * 10) == 2 ^ (10 * mag) 
            // [i.e. the number of bytes in the unit corresponding to mag]
            decimal adjustedSize = (decimal)value / (1L << (mag * 10));

            // make adjustment when the value is large enough that
            // it would round up to 1000 or more
            if (Math.Round(adjustedSize, decimalPlaces) >= 1000)
            {
                // For 1,024,000 bytes the logarithm gives mag 1 and 1000 KB, which reaches 1000,
                // so it moves to MB as 0.98 MB.
                mag++;
                adjustedSize /= 1024;
            }

            // The number format uses the current culture's group and decimal separators.
            return string.Format("{0:n" + decimalPlaces + "} {1}", adjustedSize, SizeSuffixes[mag]);

        }

        private void evCompile(object sender, EventArgs e)
        {
            this.OnCompileReport?.Invoke(this, null);
        }

        private void TreeViewNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The clicked node is selected first so that the context menu and the Delete key act
            // on it.
            if (e.Node is NavigationNode currentNode)
            {
                ((TreeView) sender).SelectedNode = currentNode;

                if (e.Button == MouseButtons.Right)
                {
                    // The menu is rebuilt on each right-click and only shown when it has items,
                    // which is so only for invalid nodes.
                    cmsMain.Items.Clear();

                    if (currentNode.Type == NavigationNode.eType.Invalid)
                    {
                        cmsMain.Items.Add(tsmiDelete);
                    }

                    if (cmsMain.Items.Count > 0)
                    {
                        cmsMain.Show(sender as Control, e.Location);
                    }
                }
            }
        }

        private void evTranslate(object sender, EventArgs e)
        {
            // Passes the explorer's own ShowVariableNames setting back to its translation method.
            this._explorer.TranslateTextImageFields(this._explorer.ShowVariableNames);
        }

        private void evKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.BuildTree();
                // BuildTree moves focus to the tree, so focus is handed back to the search box for
                // further typing.
                this.tbSearchID.Focus();
            }
        }

        #endregion
    }
}
