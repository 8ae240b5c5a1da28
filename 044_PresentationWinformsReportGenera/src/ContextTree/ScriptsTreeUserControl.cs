/*
 * Shows a caller-owned dictionary of scripts, keyed by name, as a folder tree built from each
 * script's slash-separated Path. Init must run first: it stores the explorer and the dictionary
 * and builds the tree. The context menu and the Delete key add, rename and delete scripts and
 * folders, and every change is applied to both the tree and the dictionary so they stay in step. A
 * right-click records the node under the pointer in _rightClickNode, which the menu handlers then
 * use as their target. Double-click or Enter on a script raises OnInsertScript unless BindingMode
 * is set.
 */
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    public partial class ScriptsTreeUserControl : UserControl
    {
        /// <summary>
        /// When true, double-click and Enter raise nothing and right-click shows no menu, but the
        /// Delete key still removes nodes.
        /// </summary>
        public bool BindingMode = false;  // Enable Binding mode

        /// <summary>
        /// Used only when renaming, to pass the old and new script names on to the text controls.
        /// </summary>
        private TextStructure _explorer;
        /// <summary>
        /// Created by translate and disposed with the control; it stays null when the constructor
        /// skips translation inside the designer.
        /// </summary>
        private HN_Localization _loc;

        /// <summary>
        /// Held by reference from Init, so additions, removals and re-keying made here are seen by
        /// the caller. Keys are script names, which are the last path segment.
        /// </summary>
        private Dictionary<string, Script> _scriptsDefinitions;

        /// <summary>
        /// Node under the pointer at the last right-click, or null for empty space. The add
        /// handlers replace a script node here with its parent folder.
        /// </summary>
        private ScriptNode _rightClickNode = null;

        /// <summary>
        /// Values match the image positions 0 to 4 set on imageList1. Only the two folder images
        /// are swapped on expand and collapse.
        /// </summary>
        public enum IconIndex
        {
            FolderClose,
            FolderOpen,
            Script,
            Image,
            Barcode
        }

        /// <summary>
        /// getScriptName treats a missing subscriber as "not available", so with no handler
        /// attached no script name can ever be accepted.
        /// </summary>
        public event ReportTreeControl.NameAvailabilityEvent IsNameAvailable;
        public event EventDelegates.TabPageReportGenerateEventHandler OnOpenCustomScript;

        public event EventDelegates.ObjectEventHandler OnInsertScript;
        
        /// <summary>
        /// Calls InitializeComponent, then translate unless the process is the Visual Studio
        /// designer.
        /// </summary>
        public ScriptsTreeUserControl()
        {
            InitializeComponent();
            
            if (Application.ExecutablePath.IndexOf("devenv.exe", StringComparison.OrdinalIgnoreCase) > -1) return;
            
            translate();
        }

        /// <summary>
        /// Each menu text is looked up by its number, with the designer text as the fallback.
        /// </summary>
        private void translate()
        {
            _loc = new HN_Localization("REPORT_GEN");
            miAddScript.Text = _loc.Translate(762, "__Add script");
            miAddFolder.Text = _loc.Translate(763, "__Add folder");
            miDeleteScript.Text = _loc.Translate(764, "__Delete script");
            miDeleteFolder.Text = _loc.Translate(765, "__Delete folder");
            miAddScriptImage.Text = _loc.Translate(766, "__Add Image script");
            miAddScriptBarcode.Text = _loc.Translate(770, "__Add Barcode script");
            miRenameScript.Text = _loc.Translate(761, "__Rename");
            miEditScript.Text = _loc.Translate(728, "__Edit");
        }

        /// <summary>
        /// The tree stays empty until this is called, and the menu actions need both stored
        /// references.
        /// </summary>
        public void Init(TextStructure explorer, Dictionary<string, Script> scriptsDefinitions)
        {
            _explorer = explorer;
            _scriptsDefinitions = scriptsDefinitions;
            BuildTree();
        }

        /// <summary>
        /// Clears and rebuilds every node from the dictionary, so a folder that holds no script
        /// does not survive a rebuild. BeginUpdate and EndUpdate stop repainting while nodes are
        /// added, and ExpandAll leaves every folder open.
        /// </summary>
        public void BuildTree()
        {
            _treeView.BeginUpdate();
            _treeView.Nodes.Clear();
            foreach (var scriptDefinition in _scriptsDefinitions)
            {
                Script script = scriptDefinition.Value;
                buildPath(script.Path, script.Type);
            }
            _treeView.ExpandAll();
            _treeView.EndUpdate();
        }

        /// <summary>
        /// Walks the path one segment at a time, reusing a child with the same Name at each level.
        /// Missing middle segments become Folder nodes and a missing last segment becomes an
        /// Element of scriptType. It returns the last node reached. Example: for
        /// "Reports/Header/Title", "Reports" and "Header" are found or created as folders and
        /// "Title" is added under "Header". If "Title" already exists the loop stops, and the
        /// returned node is "Header" (null for a one-segment path).
        /// </summary>
        private ScriptNode buildPath(string path, Script.eScriptType scriptType)
        {
            string[] s = path.Split(new char[] { '/' });
            ScriptNode parent = null;
            TreeNodeCollection nodes = _treeView.Nodes;
            for (int i = 0; i < s.Length; i++)
            {
                // Only the last segment names the script itself; every earlier segment is a
                // folder.
                bool isNewNode = (i == s.Length - 1);
                // The match is by Name only, so an existing node of either type is reused at this
                // level.
                ScriptNode folderOrScriptNode = SearchNodeInNodes(nodes, s[i]);
                if (isNewNode && folderOrScriptNode != null)     // Already exist
                {
                    break;
                }
                if (folderOrScriptNode == null)   // If not present
                {
                    if (!isNewNode)
                    {
                        folderOrScriptNode = new ScriptNode(ScriptNode.eType.Folder, s[i], parent, Script.eScriptType.Text);
                    } else
                    {
                        folderOrScriptNode = new ScriptNode(ScriptNode.eType.Element, s[i], parent, scriptType);
                    }
                    nodes.Add(folderOrScriptNode);
                }
                // Descend so the next segment is looked up among this node's children.
                nodes = folderOrScriptNode.Nodes;
                parent = folderOrScriptNode;
            }
            return parent;
        }

        /// <summary>
        /// Returns null when nothing is selected.
        /// </summary>
        public ScriptNode GetSelectedNode()
        {
            return _treeView.SelectedNode as ScriptNode;
        }

        /// <summary>
        /// Folders and an empty selection are ignored; only a script element raises OnInsertScript,
        /// passing its Name.
        /// </summary>
        private void EvaluateEventToDelegate(object sender, EventArgs e)
        {
            ScriptNode node = _treeView.SelectedNode as ScriptNode;
            if (node == null) return;
            if (!BindingMode && node.Type == ScriptNode.eType.Element)
                OnInsertScript?.Invoke(sender, node.Name);
        }

        /// <summary>
        /// Nodes.Find with true searches every level by node key. A folder and a script may share a
        /// name, so folders are dropped from the results. More than one remaining script throws
        /// ArgumentException, and no match at all clears the selection.
        /// </summary>
        public void SelectNodeInTree(string scriptName)
        {
            List<TreeNode> nodes = _treeView.Nodes.Find(scriptName, true).ToList();

            if (nodes.Count == 0)
            {
                _treeView.SelectedNode = null;
                return;
            }

            if (nodes.Count > 1)    // There is several nodes with the same key. Take the one who is not a folder node.
            {
                nodes.RemoveAll(node => ((ScriptNode)node).Type == ScriptNode.eType.Folder);
                if (nodes.Count > 1)   // We should always only find one script node.
                {
                    throw new ArgumentException($"{nodes.Count} scripts have the same name ({scriptName})");
                }
            }

            _treeView.SelectedNode = nodes[0];
        }

        private void TreeViewDoubleClick(object sender, EventArgs e)
        {
            EvaluateEventToDelegate(sender, e);
        }

        /// <summary>
        /// Enter behaves like a double-click. Delete removes the selected folder or script after
        /// asking for confirmation, whatever BindingMode is.
        /// </summary>
        private void TreeViewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                EvaluateEventToDelegate(sender, e);
            } else if (e.KeyCode == Keys.Delete)    // Delete key
            {
                ScriptNode scriptNode = _treeView.SelectedNode as ScriptNode;
                if (scriptNode == null) return;
                if (scriptNode.Type == ScriptNode.eType.Folder)
                    DeleteFolder(displayMessage: true);
                else
                    DeleteScript(displayMessage: true);
            }
        }

        /// <summary>
        /// Only folders change their image; script nodes keep the icon of their script type.
        /// </summary>
        private void TreeViewAfterCollapse(object sender, TreeViewEventArgs e)
        {
            ScriptNode node = e.Node as ScriptNode;
            if (node.Type == ScriptNode.eType.Folder)
            {
                e.Node.ImageIndex = (int)IconIndex.FolderClose;
                e.Node.SelectedImageIndex = (int)IconIndex.FolderClose;
            }
        }

        private void TreeViewAfterExpand(object sender, TreeViewEventArgs e)
        {
            ScriptNode node = e.Node as ScriptNode;
            if (node.Type == ScriptNode.eType.Folder)
            {
                e.Node.ImageIndex = (int)IconIndex.FolderOpen;
                e.Node.SelectedImageIndex = (int)IconIndex.FolderOpen;
            }
        }

        /// <summary>
        /// Any mouse button selects the node under the pointer. Clicking empty space sets the
        /// selection to null.
        /// </summary>
        private void OnTreeViewMouseUp(object sender, MouseEventArgs e)
        {
            
            TreeNode selectedNode = _treeView.GetNodeAt(e.Location);
            _treeView.SelectedNode = selectedNode;
            
            if (!BindingMode && e.Button == MouseButtons.Right)
            {
                _rightClickNode = selectedNode as ScriptNode;
                ShowContextMenu(e.Location, _rightClickNode);
            }
        }

        /// <summary>
        /// The add items are always shown. Delete folder appears only for folders, and delete,
        /// rename and edit appear only for scripts, so empty space offers only the add actions.
        /// </summary>
        private void ShowContextMenu(Point location, ScriptNode node)
        {
            miDeleteFolder.Visible = (node != null && node.Type == ScriptNode.eType.Folder);
            miDeleteScript.Visible = (node != null && node.Type == ScriptNode.eType.Element);
            miRenameScript.Visible = (node != null && node.Type == ScriptNode.eType.Element);
            miEditScript.Visible = (node != null && node.Type == ScriptNode.eType.Element);
            _contextMenu.Show(_treeView, location);
        }

        /// <summary>
        /// Linear scan of the direct children only, comparing Name with ordinal equality. The
        /// foreach cast expects every node to be a ScriptNode.
        /// </summary>
        public ScriptNode SearchNodeInNodes(TreeNodeCollection nodes, string name)
        {
            foreach (ScriptNode n in nodes)
            {
                if (n.Name == name) return n;
            }
            return null;
        }

        private void evAddScript(object sender, EventArgs e)
        {
            addNewScript(Script.eScriptType.Text);
        }

        private void evAddScriptImage(object sender, EventArgs e)
        {
            addNewScript(Script.eScriptType.Image);
        }

        /// <summary>
        /// A script cannot hold children, so when a script was right-clicked its parent folder
        /// becomes the target, or the root if it has none. The name must be a single segment. The
        /// new node is added to the tree and a Script with the node's ScriptPath is added to the
        /// dictionary. Dictionary.Add throws on a duplicate key, so uniqueness depends on
        /// IsNameAvailable rejecting names already in use.
        /// </summary>
        private void addNewScript(Script.eScriptType scriptType)
        {
            if (_rightClickNode != null && _rightClickNode.Type == ScriptNode.eType.Element)
            {
                _rightClickNode = _rightClickNode.Parent as ScriptNode;
            }
            TreeNodeCollection nodes = _rightClickNode != null ? _rightClickNode.Nodes : _treeView.Nodes;

            string name = getScriptName(false);
            if (string.IsNullOrEmpty(name))
                return;

            if (_rightClickNode != null) _rightClickNode.Expand();           
            ScriptNode newNode = new ScriptNode(ScriptNode.eType.Element, name, _rightClickNode, scriptType);
            nodes.Add(newNode);
            Script s = new Script(name, newNode.ScriptPath, scriptType);
            _scriptsDefinitions.Add(name, s);
            _treeView.SelectedNode = newNode;
        }

        /// <summary>
        /// Prompts repeatedly until the name is valid and available, or returns null when the box
        /// is left empty or cancelled.
        /// </summary>
        private string getScriptName(bool allowPath, string def = "")
        {
            string scriptName = string.Empty;
            while (true)
            {
                scriptName = Microsoft.VisualBasic.Interaction.InputBox(_loc.Translate(530, "__Script name"), _loc.Translate(533, "__Script"), def);
                if (string.IsNullOrEmpty(scriptName))
                {
                    return null;
                }
                string[] fieldName = scriptName.Split(new char[] { '/' });

                bool isCorrect = true;
                // Keeping the last entry as the default shows the rejected text again in the next
                // prompt.
                def = scriptName;

                // With allowPath false, a second segment is rejected at once. Example: "Lib/Total"
                // fails at i = 1 and the warning names "Total". With allowPath true, every segment
                // must pass IsValidScriptName.
                for (int i = 0; i < fieldName.Length; i++)
                {
                    string nodeName = fieldName[i];
                    if ((!allowPath && i > 0) || !Script.IsValidScriptName(nodeName))
                    {
                        MessageBox.Show(_loc.Translate(532, "__'{0}' is not valid: name must be A-Z, 0-9 and at least 3 characters and start with a letter", nodeName), _loc.Translate(533, "__Script"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        isCorrect = false;
                        break;
                    }
                }

                if (isCorrect)
                {
                    // Only the last segment is the script name, so only it is checked for
                    // availability.
                    string nameInsensitive = fieldName.Last();
                    if (IsNameAvailable?.Invoke(nameInsensitive) ?? false)
                    {
                        break;
                    }
                    MessageBox.Show(_loc.Translate(671, "__'{0}' is already used by another script or parameter", nameInsensitive), _loc.Translate(533, "__Script"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return scriptName;
        }

        /// <summary>
        /// Targets the folder chosen the same way as addNewScript does. The folder name must pass
        /// the script-name rule and must not already be a key among the target's direct children;
        /// it is not checked across the whole tree. Folders are never stored in the dictionary.
        /// </summary>
        private void evAddFolder(object sender, EventArgs e)
        {
            if (_rightClickNode != null && _rightClickNode.Type == ScriptNode.eType.Element)
            {
                _rightClickNode = _rightClickNode.Parent as ScriptNode;
            }
            TreeNodeCollection nodes = _rightClickNode != null ? _rightClickNode.Nodes : _treeView.Nodes;

            string folderName = string.Empty;
            while (true)
            {
                folderName = Microsoft.VisualBasic.Interaction.InputBox(_loc.Translate(760, "__Folder name"), _loc.Translate(533, "__Script"));
                if (string.IsNullOrEmpty(folderName))
                {
                    return;
                }
                if (Script.IsValidScriptName(folderName))
                {
                    if (!nodes.ContainsKey(folderName)) break;
                    MessageBox.Show(_loc.Translate(535, "__'{0}' is already present in the selected folder", folderName), _loc.Translate(533, "__Script"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show(_loc.Translate(532, "__'{0}' is not valid: name must be A-Z, 0-9 and at least 3 characters and start with a letter", folderName), _loc.Translate(533, "__Script"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (_rightClickNode != null) _rightClickNode.Expand();
            ScriptNode newNode = new ScriptNode(ScriptNode.eType.Folder, folderName, _rightClickNode, Script.eScriptType.Text);
            nodes.Add(newNode);
            _treeView.SelectedNode = newNode;
        }

        private void evDeleteScript(object sender, EventArgs e)
        {
            DeleteScript(true);
        }

        /// <summary>
        /// Acts on the selected node, not on _rightClickNode. It removes the dictionary entry keyed
        /// by the node's Name and then removes the node. Passing false skips the confirmation.
        /// </summary>
        private void DeleteScript(bool displayMessage)
        {
            ScriptNode node = _treeView.SelectedNode as ScriptNode;
            
            if (displayMessage && (MessageBox.Show(_loc.Translate(676, "__Do you want to remove '{0}' ?", node.Name),
                                                     _loc.Translate(533, "__Script"),
                                                     MessageBoxButtons.YesNo) == DialogResult.No)) return;

            _scriptsDefinitions.Remove(node.Name);
            node.Remove();
        }

        private void evDeleteFolder(object sender, EventArgs e)
        {
            DeleteFolder(true);
        }

        /// <summary>
        /// Asks once at the top, then deletes children from last to first because each removal
        /// shrinks the collection. Each child is selected first because DeleteScript and
        /// DeleteFolder act on the selection. An empty folder is removed without asking.
        /// </summary>
        private void DeleteFolder(bool displayMessage)
        {
            ScriptNode node = _treeView.SelectedNode as ScriptNode;
            if (node.Nodes.Count > 0)
            {
                if (displayMessage && MessageBox.Show(_loc.Translate(675, "__Do you want to remove '{0}' and all its children, if any ?", node.Name),_loc.Translate(533, "__Script"),MessageBoxButtons.YesNo) == DialogResult.No) return;
                for (int i = node.Nodes.Count-1; i >= 0; i--)
                {
                    ScriptNode childNode = (ScriptNode)node.Nodes[i];
                    _treeView.SelectedNode = childNode;
                    if (childNode.Type == ScriptNode.eType.Element)
                        DeleteScript(displayMessage: false);
                    else
                        DeleteFolder(displayMessage: false);
                }
            }
            if (node.Type == ScriptNode.eType.Element) _scriptsDefinitions.Remove(node.Name);
            node.Remove();
        }

        /// <summary>
        /// The prompt is filled with the node's current full path and accepts slashes, so a rename
        /// can also move the script to another folder, creating any missing folders. The old node
        /// is detached before buildPath so the new path gets a fresh node. The script is then
        /// renamed and re-pathed, re-keyed in the dictionary (Remove before Add), and the explorer
        /// is told to update text controls that use the old name. The old parent folder stays in
        /// the tree even if it is now empty.
        /// </summary>
        private void evRenameScript(object sender, EventArgs e)
        {
            ScriptNode node = _rightClickNode;
            string oldName = node.GetScriptName();

            Script s = _scriptsDefinitions[oldName];
            string newName = getScriptName(true, node.ScriptPath);
            if (string.IsNullOrEmpty(newName)) return;
            
            if (node.Parent == null)
            {
                _treeView.Nodes.Remove(node);
            } else
            {
                node.Parent.Nodes.Remove(node);
            }
            string newNameScript = newName.Split(new char[] { '/' }).Last();
            node = buildPath(newName, s.Type);
            
            s.SetName(newNameScript);
            s.Path = node.ScriptPath;

            _scriptsDefinitions.Remove(oldName);
            _scriptsDefinitions.Add(newNameScript, s);

            _explorer.UpdateTextControlScriptsName(oldName, newNameScript);

            _treeView.SelectedNode = node;
        }

        /// <summary>
        /// Asks the handler to open the right-clicked script on a Script page, passing the node
        /// Name and -1.
        /// </summary>
        private void evEditScript(object sender, EventArgs e)
        {
            ScriptNode node = _rightClickNode;
            OnOpenCustomScript?.Invoke(TabPageReportGenerator.ePageType.Script, node.Name, -1);
        }
        private void evAddScriptBarcode(object sender, EventArgs e)
        {
            addNewScript(Script.eScriptType.Barcode);
        }
    }
}
