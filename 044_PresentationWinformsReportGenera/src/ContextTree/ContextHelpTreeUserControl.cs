/*
 * A user control that lists context classes, found by reflection in an assembly beside the
 * executable, as a lazily built tree. Users can pick an entry point, search, sort, and switch
 * between translated labels and variable names, and the last two choices are kept in the registry.
 * Init loads the classes into _classes, creates the shared _generatedInfo, restores settings and
 * fills the entry-point combo. Selecting an entry point triggers generate, which rebuilds the tree
 * one level deep. Deeper levels are generated on expand. GoTo and evTranslate reach nodes by
 * walking dotted paths, and double-clicks and the context menu raise insertion and script events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using Microsoft.Win32;
using System.Linq;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public partial class ContextHelpTreeUserControl : UserControl
    {
        /// <summary>
        /// Localizer for the control's own UI strings.
        /// </summary>
        HN_Localization _loc;
        /// <summary>
        /// Localizer for context names in _contextLanguage; it is replaced when the language
        /// changes.
        /// </summary>
        HN_Localization _locContext;

        /// <summary>
        /// Source of entry points, context fields, scripts and parameters. Init replaces it on
        /// every call, even after the first setup.
        /// </summary>
        TextStructure _explorer;

        /// <summary>
        /// True when nodes show raw variable names, false when they show translated texts.
        /// </summary>
        bool _printVariableName;
        /// <summary>
        /// Settings shared by every generation pass: sort mode, search text and list mode. Created
        /// in Init before any handler that reads it can fire.
        /// </summary>
        ContextGenerateInfo _generatedInfo;
        /// <summary>
        /// Cache of per-enum localizers, keyed by "REPORT_" plus the enum type name. It is cleared
        /// whenever the context language changes.
        /// </summary>
        Dictionary<string, HN_Localization> _locEnums = new Dictionary<string, HN_Localization>();
        eLanguageCode _contextLanguage;
        /// <summary>
        /// Context classes keyed by simple type name, filled only by analyseAssembly.
        /// </summary>
        Dictionary<string, ClassInfo> _classes = new Dictionary<string, ClassInfo>();
        /// <summary>
        /// In list mode the entry-point panel is hidden and generation goes to full depth.
        /// </summary>
        bool _listMode;
        string _currentEntryPoint;
        bool _hasBeenInitialized;
        /// <summary>
        /// Set on each mouse-down so the expand and collapse handlers can cancel the toggle a
        /// double-click would cause.
        /// </summary>
        bool _isDoubleClick;
        /// <summary>
        /// Values are positions in _imageList, so this order must match the order the images were
        /// added in.
        /// </summary>
        public enum IconIndex
        {
            Container = 0,
            List,
            Variable,
            Image,
            Integer,
            Real,
            String,
            Boolean,
            Date,
            Dictionary,
            Enum,
            Inheritance,
            Barcode
        }
        /// <summary>
        /// Raised by double-clicking a text-like variable or an enum. The sender is the tree and
        /// the args carry the node.
        /// </summary>
        public event EventHandler OnInsertContextText;
        public event EventHandler OnInsertContextImage;
        public event EventHandler OnInsertContextBarcode;
        /// <summary>
        /// Raised after evCreateSUM adds a new script to the explorer.
        /// </summary>
        public event EventDelegates.BasicEventHandler OnGenerateScript;
        public ContextHelpTreeUserControl()
        {
            InitializeComponent();
            // When the host executable path contains devenv.exe, localization, the language and
            // the translated tooltips are all skipped, and _loc stays null.
            if (Application.ExecutablePath.IndexOf("devenv.exe", StringComparison.OrdinalIgnoreCase) <= -1)
            {
                _contextLanguage = HN_UserConfiguration.GetInstance().GetProgramLanguage();
                _loc = new HN_Localization("REPORT_GEN");
                _locContext = new HN_Localization("CONTEXT_RG", _contextLanguage);
                translate();
                _listMode = false;
                pEntryPoints.Visible = !_listMode;

            }
        }
        /// <summary>
        /// Same setup as the default constructor, but list mode comes from the caller. A true value
        /// hides the entry-point combo.
        /// </summary>
        public ContextHelpTreeUserControl(bool listMode)
        {
            InitializeComponent();
            if (Application.ExecutablePath.IndexOf("devenv.exe", StringComparison.OrdinalIgnoreCase) <= -1)
            {
                _contextLanguage = HN_UserConfiguration.GetInstance().GetProgramLanguage();
                _loc = new HN_Localization("REPORT_GEN");
                _locContext = new HN_Localization("CONTEXT_RG", _contextLanguage);
                translate();
                _listMode = listMode;
                pEntryPoints.Visible = !listMode;

            }
        }

        /// <summary>
        /// Tooltips take their texts from _loc under fixed IDs, with the given defaults used as
        /// fallback text.
        /// </summary>
        private void translate()
        {
            toolTip1.SetToolTip(pbOrderBy, _loc.Translate(620, "__Order by"));
            toolTip1.SetToolTip(rbShowText, _loc.Translate(621, "__Show translated texts"));
            toolTip1.SetToolTip(rbShowVariable, _loc.Translate(622, "__Show variable names"));
            toolTip1.SetToolTip(pbSearch, _loc.Translate(623, "__Search in Context Help"));
            toolTip1.SetToolTip(btnTranslate, _loc.Translate(840, "__Translate Context variables in the current language"));
        }
        /// <summary>
        /// Setup runs once. Viewer mode and any call after the first only store the explorer.
        /// </summary>
        public void Init(TextStructure explorer, eDisplayMode displayMode)
        {
            _explorer = explorer;
            if (displayMode == eDisplayMode.Viewer || _hasBeenInitialized)
                return;

            string path = Path.GetDirectoryName(Application.ExecutablePath);
            string file_path = Path.Combine(path, "Kernel.dotnet.cli.ReportGenerator.dll");

            // If the assembly file is absent, _classes stays empty and every entry point is later
            // listed as not found.
            if (File.Exists(file_path))
                analyseAssembly(Assembly.LoadFile(file_path));
            // Must exist before the next two calls, because setting the radio button and the combo
            // index fires handlers that read _generatedInfo.
            _generatedInfo = new ContextGenerateInfo(_classes);
            _generatedInfo.ListMode = _listMode;

            initPrintVariableName();
            initOrderBy();

            // Runs last: selecting the current entry point fires
            // cbEntryPoints_SelectedIndexChanged, which builds the first tree.
            ResetEntryPoint();

            _hasBeenInitialized = true;
        }

        /// <summary>
        /// Goes through Init with the stored explorer, so only the first call with a non-Viewer
        /// mode does any setup.
        /// </summary>
        public void SetModes(eDisplayMode report)
        {
            Init(_explorer, report);
            return;
        }

        private void initPrintVariableName()
        {
            // The registry returns the default 0 when the value is missing, and null when the key
            // itself is absent. Only an int equal to 1 selects variable names.
            object value = Registry.GetValue(MainForm._register, "contextPrintVariableName", 0);
            // Checking this button unchecks rbShowText in the same panel, and both CheckedChanged
            // handlers fire.
            rbShowVariable.Checked  = value != null && value is int ? (int)value == 1  : false;
        }
        private void initOrderBy()
        {
            object value = Registry.GetValue(MainForm._register, "contextOrderBy", 0);
            // One combo item per sort mode, in enum order. The translation ID is 610 plus the enum
            // value, so a member with value 2 uses ID 612 and falls back to "__" plus its name.
            foreach (ContextGenerateInfo.eSortMode orderBy in Enum.GetValues(typeof(ContextGenerateInfo.eSortMode)))
            {
                OrderByItem item = new OrderByItem() { OrderBy = orderBy, Translation = _loc.Translate(610 + (int)orderBy, string.Format("__{0}", orderBy.ToString())) };
                cbOrderBy.Items.Add(item);
            }

            // The saved value is the combo index itself and is used unchecked. Setting it fires
            // cbOrderBy_SelectedIndexChanged, which applies the sort mode.
            cbOrderBy.SelectedIndex = value != null && value is int ? (int)value : 0;
        }
        /// <summary>
        /// Rebuilds the entry-point combo from the explorer's starting location. Known classes get
        /// their translated type name, and unknown ones get a "not found" label built from text ID
        /// 602.
        /// </summary>
        public void ResetEntryPoint()
        {
            _currentEntryPoint = _explorer.CurrentEntryPoint;

            cbEntryPoints.Items.Clear();
            foreach (string entryPoint in _explorer.CurrentStartingLocation.GetEntryPoints())
            {
                EntryPointItem item = null;
                ClassInfo cl = null;
                if (_classes.TryGetValue(entryPoint, out cl))
                {
                    string alternateName;
                    int entryPointTranslationID = ClassInfo.GetTypeTranslation(cl.Class, out alternateName);
                    item = new EntryPointItem(entryPoint, _locContext.Translate(entryPointTranslationID, alternateName));
                }
                else
                {
                    item = new EntryPointItem(entryPoint, _loc.Translate(602, "__{0} [NOT FOUND]", entryPoint));
                }
                cbEntryPoints.Items.Add(item);

                // Selecting the item that matches the explorer's current entry point fires the
                // selection handler, which regenerates the tree.
                if (entryPoint == _currentEntryPoint)
                    cbEntryPoints.SelectedItem = item;
            }
        }

        /// <summary>
        /// Returns the element behind the selected node, or null if nothing is selected or the tag
        /// is not a ContextElement.
        /// </summary>
        public ContextElement GetSelectedNode()
        {
            if (tvContextTree.SelectedNode == null)
                return null;
            return tvContextTree.SelectedNode.Tag as ContextElement;
        }

        /// <summary>
        /// Keeps only types whose namespace starts with Kernel.dotnet.wrapper and that ClassInfo
        /// accepts as context types. Dictionary.Add throws if two of them share a simple name.
        /// </summary>
        private void analyseAssembly(Assembly assembly)
        {
            _classes.Clear();
            foreach (Type type in assembly.GetTypes())
            {
                string ns = type.Namespace == null ? string.Empty : type.Namespace;
                if (ns.StartsWith("Kernel.dotnet.wrapper"))
                {
                    if (ClassInfo.IsTypeContext(type))
                    {
                        _classes.Add(type.Name, new ClassInfo(type));
                    }
                }
            }
        }
        /// <summary>
        /// Selects the node for a dotted path such as "Order.Customer.Name", where the first part
        /// is the entry point. Returns false for an empty or single-part path, or a path whose
        /// entry point differs while autoSwitch is false. It also returns false when no node is
        /// found.
        /// </summary>
        public bool GoTo(string path, bool autoSwitch)
        {
            if (string.IsNullOrEmpty(path))
                return false;

            string[] lvars = path.Split(".".ToCharArray());
            if (lvars.Length <= 1)
                return false;

            if (lvars[0] != _currentEntryPoint)
            {
                if (autoSwitch == false)
                    return false;
                else
                    SwitchEntryPoint(lvars[0]);
            }

            tvContextTree.BeginUpdate();
            TreeNode node = generateSpecificPath(path, _generatedInfo);
            tvContextTree.EndUpdate();

            if (node != null)
            {
                tvContextTree.SelectedNode = node;
                tvContextTree.SelectedNode?.EnsureVisible();
                tvContextTree.SelectedNode?.Expand();
                tvContextTree.Focus();
            }

            return node != null;
        }
        /// <summary>
        /// Rebuilds the whole tree for the current entry point and tries to keep the previous
        /// selection. It returns at once when no entry point is selected.
        /// </summary>
        private void generate()
        {
            if (_currentEntryPoint == null)
                return;

            string selectedNode = null;
            tvContextTree.BeginUpdate();
            if (tvContextTree.SelectedNode != null)
            {
                ContextElement ce = tvContextTree.SelectedNode.Tag as ContextElement;
                // The selection is remembered by full path, because every node is recreated below.
                selectedNode = ce.GetFullNamePath();
            }
            tvContextTree.Nodes.Clear();

            ClassInfo cl = _generatedInfo.GetClass(_currentEntryPoint);
            if (cl != null)
            {
                string alternateName;
                int entryPointTranslationID = ClassInfo.GetTypeTranslation(cl.Class, out alternateName);

                // The entry point itself is a virtual container that gets no node. Its children
                // become the root nodes.
                ContextElementContainer entrypointContainer = new ContextElementVirtualContainer(entryPointTranslationID, _currentEntryPoint, null, cl.Class);
                // List mode and a non-empty search generate the whole depth (null). Otherwise only
                // one level is built and deeper levels come on expand.
                if (_generatedInfo.ListMode == true || string.IsNullOrEmpty(_generatedInfo.ContainsText) == false)
                    entrypointContainer.Generate(_generatedInfo, null);
                else
                {
                    // Generate only first level
                    entrypointContainer.Generate(_generatedInfo, 0);
                }

                tvContextTree.SelectedNode = createTreeView(tvContextTree.Nodes, entrypointContainer.Elements, selectedNode);
                // If the old selection lay below a level that has not been generated yet, walking
                // the path generates the missing levels and finds it.
                if (selectedNode != null && tvContextTree.SelectedNode == null)
                {
                    tvContextTree.SelectedNode = generateSpecificPath(selectedNode, _generatedInfo);
                }
            }
            tvContextTree.EndUpdate();
            tvContextTree.SelectedNode?.EnsureVisible();
            tvContextTree.SelectedNode?.Expand();

        }
        /// <summary>
        /// Walks dotted path segments from index 1 down the tree, matching each node's text name.
        /// Each intermediate match is generated before its children are searched. For
        /// "Order.Customer.Name" it finds "Customer" among the roots, generates its children, then
        /// looks for "Name". It returns null if any segment is missing or the path's entry point is
        /// not current.
        /// </summary>
        TreeNode generateSpecificPath(string path, ContextGenerateInfo info)
        {

            string[] variables = path.Split(".".ToCharArray());
            TreeNodeCollection nodes = tvContextTree.Nodes;
            TreeNode selectedTreeNode = null;
            int variableIndex = 1;
            if (variables.Length <= 1 || variables[0] != _currentEntryPoint)
                return null;
            for (int i = 0; i < nodes.Count; i++)
            {
                TreeNode tn = nodes[i];
                ContextElement ce = tn.Tag as ContextElement;
                if (ce.GetTextName() == variables[variableIndex])
                {
                    if (variableIndex != variables.Length - 1)
                    {
                        // Generate before get children
                        generateSpecificNode(tn, info);

                        nodes = tn.Nodes;
                        // Restarts the scan at the child collection; the loop increment brings i
                        // back to 0.
                        i = -1;
                        variableIndex++;
                    }
                    else
                    {
                        selectedTreeNode = tn;
                        break;
                    }
                }
            }
            return selectedTreeNode;
        }
        /// <summary>
        /// Generates one level under an ungenerated container. On success it swaps the placeholder
        /// child for the real nodes and resets the text colour to black. Nodes that are already
        /// generated, and non-containers, are left as they are.
        /// </summary>
        private void generateSpecificNode(TreeNode tn, ContextGenerateInfo info)
        {

            ContextElement ce = tn.Tag as ContextElement;
            if (ce is ContextElementContainer)
            {
                ContextElementContainer container = ce as ContextElementContainer;
                if (container.IsGenerated == false)
                {
                    if (container.Generate(info, 0))
                    {
                        tn.Nodes.Clear();
                        tn.ForeColor = Color.Black;
                        createTreeView(tn.Nodes, container.Elements);
                    }
                }
            }
        }
        /// <summary>
        /// Enum variables translate through a per-enum localizer that is created on first use and
        /// cached. All other elements use the context localizer, and the element's alternate name
        /// is the fallback text.
        /// </summary>
        string getTranslationOf(ContextElement ce)
        {

            string alternateName;
            int translation = ce.GetTranslation(out alternateName);
            if (ce is ContextElementEnumVariable)
            {
                ContextElementEnumVariable enumVar = ce as ContextElementEnumVariable;
                string localizationKey = string.Format("REPORT_{0}", enumVar.Type.Name);
                if (_locEnums.ContainsKey(localizationKey) == false)
                    _locEnums.Add(localizationKey, new HN_Localization(localizationKey, _contextLanguage));
                return _locEnums[localizationKey].Translate(translation, alternateName);
            }
            return _locContext.Translate(translation, alternateName);
        }
        /// <summary>
        /// Adds a node for each element, recursing into generated containers. It returns the first
        /// node, depth first with children checked before their parent, whose full path equals
        /// selectedPath, or null.
        /// </summary>
        private TreeNode createTreeView(TreeNodeCollection nodes, List<ContextElement> elements, string selectedPath = null)
        {

            TreeNode foundNode = null;
            IOrderedEnumerable<ContextElement> orderedElements = null;

            // Text sorting uses whatever is displayed, raw names or translations. Any other sort
            // mode orders by ContextElement.GetSortedType.
            if (_generatedInfo.SortMode == ContextGenerateInfo.eSortMode.Text && _printVariableName == true)
                orderedElements = elements.OrderBy(e => e.GetTextName());
            else if (_generatedInfo.SortMode == ContextGenerateInfo.eSortMode.Text && _printVariableName == false)
                orderedElements = elements.OrderBy(e => getTranslationOf(e));
            else
                orderedElements = elements.OrderBy(e => ContextElement.GetSortedType(e));

            foreach (ContextElement el in orderedElements)
            {
                // Variable-name mode shows the name with the type as tooltip. Text mode shows the
                // translation with "name (type)" as tooltip.
                string treeText = _printVariableName ? el.GetTextName() : getTranslationOf(el);
                string treeToolTip = _printVariableName ? el.GetTextType() : string.Format("{0} ({1})", el.GetTextName(), el.GetTextType());
                // For enum values the tooltip shows the real index in place of the type.
                if (el is ContextElementEnumVariable)
                {
                    int realIndex = (el as ContextElementEnumVariable).GetRealIndex();
                    treeToolTip = _printVariableName ? realIndex.ToString() : string.Format("{0} ({1})", el.GetTextName(), realIndex);
                }

                TreeNode tn = new TreeNode(treeText);
                tn.ImageIndex = getImageIndex(el);
                tn.SelectedImageIndex = getImageIndex(el);
                tn.ToolTipText = treeToolTip;
                tn.Tag = el;

                if (el is ContextElementContainer)
                {
                    ContextElementContainer container = el as ContextElementContainer;
                    // The placeholder child makes the expander appear. Expanding then triggers
                    // generateSpecificNode through BeforeExpand.
                    if (container.IsGenerated == false)
                        tn.Nodes.Add("not_generated");
                    else
                    {
                        TreeNode tnCreated = createTreeView(tn.Nodes, container.Elements, selectedPath);
                        if (foundNode == null)
                            foundNode = tnCreated;
                    }
                }
                if (foundNode == null && selectedPath != null)
                {
                    if (el.GetFullNamePath() == selectedPath)
                        foundNode = tn;
                }
                nodes.Add(tn);
            }
            return foundNode;
        }
        /// <summary>
        /// Checks run in order and the first match wins, so dictionaries and enums never reach the
        /// variable tests. Anything unmatched gets the container icon.
        /// </summary>
        private int getImageIndex(ContextElement ce)
        {
            if (ce is ContextElementDictionary)
                return (int)IconIndex.Dictionary;
            if (ce is ContextElementEnum || ce is ContextElementEnumVariable)
                return (int)IconIndex.Enum;
            if (ce is ContextElementList)
                return (int)IconIndex.List;
            if (ce is ContextElementVariable && (ce as ContextElementVariable).GetVariableType() == ContextElementVariable.eVariableType.String)
                return (int)IconIndex.String;
            if (ce is ContextElementVariable && (ce as ContextElementVariable).GetVariableType() == ContextElementVariable.eVariableType.Real)
                return (int)IconIndex.Real;
            if (ce is ContextElementVariable && (ce as ContextElementVariable).GetVariableType() == ContextElementVariable.eVariableType.Boolean)
                return (int)IconIndex.Boolean;
            if (ce is ContextElementVariable && (ce as ContextElementVariable).GetVariableType() == ContextElementVariable.eVariableType.Integer)
                return (int)IconIndex.Integer;
            if (ce is ContextElementVariable && (ce as ContextElementVariable).GetVariableType() == ContextElementVariable.eVariableType.DateTime)
                return (int)IconIndex.Date;
            // Virtual variables are excluded before ce.Property is read for the image and barcode
            // checks.
            if (ce is ContextElementVariable && !(ce is ContextElementVirtualVariable) && ContextElement.IsImageType(ce.Property.PropertyType))
                return (int)IconIndex.Image;
            if (ce is ContextElementVariable && !(ce is ContextElementVirtualVariable) && ContextElement.IsBarcodeType(ce.Property.PropertyType))
                return (int)IconIndex.Barcode;
            if (ce is ContextElementVirtualContainer && (ce as ContextElementVirtualContainer).IsDerivedElement)
                return (int)IconIndex.Inheritance;
            return (int)IconIndex.Container;
        }

        /// <summary>
        /// A new language replaces the context localizer and empties the enum cache, so texts are
        /// re-translated in the rebuilt tree. The same language does nothing.
        /// </summary>
        public void SetContextLanguage(eLanguageCode language)
        {
            if (_contextLanguage != language)
            {
                _contextLanguage = language;
                _locContext = new HN_Localization("CONTEXT_RG", _contextLanguage);
                _locEnums.Clear();
                generate();
            }
        }
        /// <summary>
        /// Only selects the matching combo item. The selection handler then updates the current
        /// entry point and regenerates. If no item matches, nothing changes.
        /// </summary>
        public void SwitchEntryPoint(string entryPoint)
        {
            if (_currentEntryPoint != entryPoint)
            {
                foreach (EntryPointItem item in cbEntryPoints.Items)
                {
                    if (item.Variable == entryPoint)
                    {
                        cbEntryPoints.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        private void tvContextTree_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks above 1 marks the press as a double-click for the next expand or collapse.
            _isDoubleClick = e.Clicks > 1;
        }


        /// <summary>
        /// Cancels the collapse a double-click would cause, so a double-click only inserts.
        /// </summary>
        private void tvContextTree_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (_isDoubleClick && e.Action == TreeViewAction.Collapse)
                e.Cancel = true;
        }

        /// <summary>
        /// Besides cancelling the double-click expand, this generates a container's children on
        /// demand just before they are shown.
        /// </summary>
        private void tvContextTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (_isDoubleClick && e.Action == TreeViewAction.Expand)
            {
                e.Cancel = true;
                return;
            }

            if (e.Node.Tag is ContextElementContainer)
            {
                tvContextTree.BeginUpdate();
                generateSpecificNode(e.Node, _generatedInfo);
                tvContextTree.EndUpdate();
            }
        }
        /// <summary>
        /// Ctrl+Shift+left click, when translation is activated, opens the translation dialog for
        /// the node. The node's text is updated only in translated-text mode. A right-click selects
        /// the node and builds the SUM menu afresh.
        /// </summary>
        private void tvContextTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ContextElement ce = e.Node.Tag as ContextElement;

            if (e.Button == MouseButtons.Left && ModifierKeys == (Keys.Shift | Keys.Control) && _locContext.IsTranslationActivated())
            {
                string alternateName;
                int translation = ce.GetTranslation(out alternateName);
                if (_printVariableName == false)
                {
                    e.Node.Text = _locContext.TranslateWithDialog(translation, alternateName);
                }
                return;
            }
            else if (e.Button == MouseButtons.Right)
            {

                tvContextTree.SelectedNode = e.Node;
                _contextMenu.Items.Clear();
                _tsmiCreateSUM.DropDownItems.Clear();
                // Only integer or real variables not from a derived class get the SUM menu. It is
                // added only when the variable lies inside a list.
                if (ce is ContextElementVariable && !ce.IsFromDerivedClass())
                {
                    ContextElementVariable cev = ce as ContextElementVariable;
                    if (cev.GetVariableType() == ContextElementVariable.eVariableType.Integer || cev.GetVariableType() == ContextElementVariable.eVariableType.Real)
                    {
                        ContextInfo ciTree = new ContextInfo(ce.GetFullNamePath(), ce.GetFullTypePath());
                        // With ListPosition 3 the submenu holds "From root" plus items tagged 1
                        // and 2, each labelled with the last segment of VariableLists at that
                        // index. With ListPosition 1 there is no submenu, and clicking the parent
                        // item runs evCreateSUM directly.
                        if (ciTree.ListPosition > 1)
                        {
                            ToolStripMenuItem child = new ToolStripMenuItem(_loc.Translate(696, "__From root"));
                            ((ToolStripDropDownMenu)child.DropDown).ShowImageMargin = false;
                            ((ToolStripDropDownMenu)child.DropDown).ShowCheckMargin = false;
                            child.Click += evCreateSUM;
                            _tsmiCreateSUM.DropDownItems.Add(child);
                        }

                        for (int i = 1; i < ciTree.ListPosition; i++)
                        {
                            string s = ciTree.VariableLists[i];
                            string last = s.Split('.').Last();

                            ToolStripMenuItem child = new ToolStripMenuItem(_loc.Translate(697, "__From '{0}'", last));
                            ((ToolStripDropDownMenu)child.DropDown).ShowImageMargin = false;
                            ((ToolStripDropDownMenu)child.DropDown).ShowCheckMargin = false;
                            child.Tag = i;
                            child.Click += evCreateSUM;
                            _tsmiCreateSUM.DropDownItems.Add(child);
                        }

                        if (ciTree.HasList == true)
                        {
                            _contextMenu.Items.Add(_tsmiCreateSUM);
                        }
                    }
                }
                // Nothing is shown when no item qualified.
                if (_contextMenu.Items.Count > 0)
                    _contextMenu.Show((Control)sender, e.Location);
            }
        }

        /// <summary>
        /// Image and barcode variables raise their own events, other plain variables raise the text
        /// event, and enum containers raise the text event too. Derived-class variables and enum
        /// values raise nothing.
        /// </summary>
        private void tvContextTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ContextElement ce = e.Node.Tag as ContextElement;
            if (ce is ContextElementVariable && !ce.IsFromDerivedClass() && !(ce is ContextElementEnumVariable))
            {
                ContextElementVariable cev = ce as ContextElementVariable;
                if (cev.GetVariableType() == ContextElementVariable.eVariableType.Image)
                    OnInsertContextImage?.Invoke(sender, e);
                else if (cev.GetVariableType() == ContextElementVariable.eVariableType.Barcode)
                    OnInsertContextBarcode?.Invoke(sender, e);
                else
                    OnInsertContextText?.Invoke(sender, e);
            }
            else if (ce is ContextElementEnum)
            {
                OnInsertContextText?.Invoke(sender, e);
            }
        }

        private void tbSearchBar_KeyUp(object sender, KeyEventArgs e)
        {
            // The search applies only on Enter. A non-empty text makes generate build the full
            // depth, and an empty one returns to first-level building.
            if (e.KeyCode == Keys.Return)
            {
                _generatedInfo.ContainsText = tbSearchBar.Text;
                generate();
            }

        }

        /// <summary>
        /// Both radio handlers fire on one toggle. The guard lets only the first do the work, which
        /// stores 1 for names or 0 for texts and regenerates.
        /// </summary>
        private void rbShowVariable_CheckedChanged(object sender, EventArgs e)
        {
            if (_printVariableName == rbShowVariable.Checked)
                return;
            _printVariableName = rbShowVariable.Checked;
            Registry.SetValue(MainForm._register, "contextPrintVariableName", rbShowVariable.Checked ? 1 : 0);
            generate();
        }

        private void rbShowText_CheckedChanged(object sender, EventArgs e)
        {
            if (_printVariableName == !rbShowText.Checked)
                return;
            _printVariableName = !rbShowText.Checked;
            Registry.SetValue(MainForm._register, "contextPrintVariableName", rbShowText.Checked ? 0 : 1);
            generate();
        }

        private void cbOrderBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            _generatedInfo.SortMode = getCurrentSortMode();
            // The saved index is the position in the enum order used by initOrderBy.
            Registry.SetValue(MainForm._register, "contextOrderBy", cbOrderBy.SelectedIndex);
            generate();
        }

        private void cbEntryPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentEntryPoint = getCurrentEntry();

            // The choice is pushed back to the explorer. A null entry makes generate return early.
            _explorer.CurrentEntryPoint = _currentEntryPoint;
            generate();
        }
        private ContextGenerateInfo.eSortMode getCurrentSortMode()
        {
            // Without a selection, sorting falls back to Type.
            if (cbOrderBy.SelectedItem == null)
                return ContextGenerateInfo.eSortMode.Type;
            return (cbOrderBy.SelectedItem as OrderByItem).OrderBy;
        }
        private string getCurrentEntry()
        {
            if (cbEntryPoints.SelectedItem == null)
                return null;
            return (cbEntryPoints.SelectedItem as EntryPointItem).Variable;
        }

        /// <summary>
        /// Walks every context field of the explorer in path order, so fields with the same entry
        /// point come together and switching happens less often. Each field whose node is found
        /// gets that element's translation ID, then the explorer re-translates its fields. The tree
        /// is left on the last field's entry point.
        /// </summary>
        private void evTranslate(object sender, EventArgs e)
        {
            IOrderedEnumerable<ContextField> contextFields = _explorer.ContextFields.OrderBy(cf => cf.Info.VariablePath);
            // Children generated along each path use this separate info built from _classes, not
            // _generatedInfo, which carries the current search text and list mode.
            ContextGenerateInfo fullRefreshInfo = new ContextGenerateInfo(_classes);
            foreach (ContextField cf in contextFields)
            {
                string[] vars = cf.Info.VariablePath.Split(".".ToCharArray());
                if (vars[0] != _currentEntryPoint)
                {
                    SwitchEntryPoint(vars[0]);
                }
                TreeNode node = generateSpecificPath(cf.Info.VariablePath, fullRefreshInfo);
                if (node != null)
                {
                    ContextElement ce = node.Tag as ContextElement;
                    cf.SetTranslateID(ce.GetTranslation());
                }
            }

            _explorer.TranslateTextImageFields(_explorer.ShowVariableNames);
        }
        /// <summary>
        /// The sender is either the parent item or a submenu child whose tag is the list index to
        /// start from ("From root" has no tag).
        /// </summary>
        private void evCreateSUM(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;

            ContextElementVariable ce = tvContextTree.SelectedNode.Tag as ContextElementVariable;
            ContextInfo ciTree = new ContextInfo(ce.GetFullNamePath(), ce.GetFullTypePath());
            // Clicking the parent while it has a submenu only opens the submenu, so no script is
            // made.
            if (item == _tsmiCreateSUM && ciTree.ListPosition > 1)
                return;

            string name = string.Empty;
            string[] scriptPath = null;
            // Asks until a name is valid or the user cancels. The name may contain "/" separated
            // parts, each must pass the script-name check, and the last part must not be an
            // existing script or parameter name.
            while (true)
            {
                name = Microsoft.VisualBasic.Interaction.InputBox(
                    _loc.Translate(530, "__Script name"),
                    _loc.Translate(533, "__Script")
                    , string.Empty);
                if (string.IsNullOrEmpty(name))
                    return;

                bool canBreak = true;
                scriptPath = name.Split("/".ToCharArray());
                foreach (string s in scriptPath)
                {
                    if (Script.IsValidScriptName(s) == false)
                    {
                        MessageBox.Show(_loc.Translate(532, "__'{0}' is not valid: name must be A-Z, 0-9 and at least 3 characters and start with a letter", s), _loc.Translate(533, "__Script"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        canBreak = false;
                        break;
                    }
                }
                if (canBreak)
                {
                    string scriptName = scriptPath.Last();
                    if (_explorer.ScriptsDefinitions.ContainsKey(scriptName))
                    {
                        MessageBox.Show(_loc.Translate(531, "__'{0}' is already used by another script", scriptName), _loc.Translate(533, "__Script"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if (_explorer.ParametersDefinitions.ContainsKey(scriptName))
                    {
                        MessageBox.Show(_loc.Translate(682, "__'{0}' is already used by a parameter", scriptName), _loc.Translate(533, "__Script"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            string code = string.Empty;
            // Root, or no tag, starts at list 1. Tag i starts at list i+1, so with tag 1 and
            // ListPosition 3 the loops cover lists 2 and 3.
            int position = item.Tag == null ? 1 : ((int)item.Tag) + 1;  // Starting index
            int scriptIndentTab = 0;
            code += "// *********************" + Environment.NewLine;
            code += "// SCRIPT AUTO-GENERATED" + Environment.NewLine;
            code += "// *********************" + Environment.NewLine;
            code += Environment.NewLine;
            // The total is an int for integer variables and a double for real ones.
            code += string.Format("{0} total = 0;", ce.GetVariableType() == ContextElementVariable.eVariableType.Integer ? "int" : "double") + Environment.NewLine + Environment.NewLine;
            for (int index = position; index <= ciTree.ListPosition; index++)
            {
                string s = ciTree.ExtractList(index);
                if (scriptIndentTab > 0)
                    code += new string('\t', scriptIndentTab);

                // List 1 is iterated directly. Deeper lists read from the previous loop variable,
                // except the first loop of a start below the root, which reads from "item."
                // followed by the list.
                if (index == 1)
                    code += string.Format("foreach ({0} item{1} in {2}){3}", ciTree.GetListType(index), index, s, Environment.NewLine);
                else
                    code += string.Format("foreach ({0} item{1} in item{2}.{3}){4}", ciTree.GetListType(index), index, index == position ? string.Empty : (index - 1).ToString(), s, Environment.NewLine);

                if (scriptIndentTab > 0)
                    code += new string('\t', scriptIndentTab);

                code += "{" + Environment.NewLine;
                scriptIndentTab++;
            }
            code += new string('\t', scriptIndentTab);  // Indentation
            // A basic-type innermost list adds its items directly. Otherwise the rest of the path
            // after the last list is added. For "Order.Lines.Amount" with last list "Order.Lines",
            // 12 characters are removed, leaving "Amount".
            if (ContextInfo.IsBasicType(ciTree.GetListType(ciTree.ListPosition)))
                code += string.Format("total += item{0};", ciTree.ListPosition) + Environment.NewLine;
            else
                code += string.Format("total += item{0}.{1};", ciTree.ListPosition, ciTree.VariablePath.Remove(0, ciTree.VariableLists.Last().Length + 1)) + Environment.NewLine;

            for (int index = position; index <= ciTree.ListPosition; index++)
            {
                // The indent is decremented before each closing brace, so the outermost brace has
                // no tab.
                if (--scriptIndentTab > 0)
                    code += new string('\t', scriptIndentTab);
                code += "}" + Environment.NewLine;
            }
            code += Environment.NewLine + "return total;";

            // The script is registered under the last name part, and the full name is also passed
            // to the Script constructor.
            Script scriptText = new Script(scriptPath.Last(), name, Script.eScriptType.Text);
            scriptText.ScriptCode = code;
            _explorer.ScriptsDefinitions.Add(scriptPath.Last(), scriptText);
            OnGenerateScript?.Invoke(this);
        }
    }
}
