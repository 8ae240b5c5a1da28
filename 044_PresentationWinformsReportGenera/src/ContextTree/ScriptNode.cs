using System;
using System.Collections.Generic;
using Kernel.dotnet.ReportGenerator;
using System.Windows.Forms;
using System.Linq;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    /// <summary>
    /// Node to store Scripts
    /// </summary>
    public class ScriptNode : TreeNode
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ScriptNode()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <param name="parent"></param>
        /// <param name="scriptType"></param>
        public ScriptNode(eType type, string name, ScriptNode parent, Script.eScriptType scriptType)
        {
            Type = type;
            Name = name;
            Text = name;
            ScriptType = scriptType;
            // The path is built from the parent's path, so the parent must have its ScriptPath set
            // before children are created.
            ScriptPath = GetScriptPath(name, parent);
            // A folder always gets icon 0 whatever its script type; elements not Barcode or Image
            // get icon 2.
            if (type == eType.Folder)
            {
                ImageIndex = 0;
                SelectedImageIndex = 0;
            }
            else if (scriptType == Script.eScriptType.Barcode)
            {
                ImageIndex = 4;
                SelectedImageIndex = 4;
            }
            else if (scriptType == Script.eScriptType.Image)
            {
                ImageIndex = 3;
                SelectedImageIndex = 3;
            }
            else
            {
                ImageIndex = 2;
                SelectedImageIndex = 2;
            }
        }
        /// <summary>
        /// Get the script Full path of the script
        /// </summary>
        public string ScriptPath { get; set; }

        /// <summary>
        /// Full-Path function element
        /// </summary>
        /// <returns></returns>
        public string GetScriptName()
        {
            // Returns the segment after the last "/", or the whole path when it has none.
            string[] s = ScriptPath.Split('/');
            return s.Last();
        }

        /// <summary>
        /// Get the full-path of a script
        /// </summary>
        /// <param name="scriptName">Name of the script</param>
        /// <param name="parent">Parent of the script</param>
        /// <returns></returns>
        public static string GetScriptPath(string scriptName, ScriptNode parent)
        {
            string parentScriptPath = string.Empty;
            if (parent != null)
                parentScriptPath = parent.ScriptPath;
            // The separator is added only under a non-empty parent path, for example "Reports/Sum"
            // or just "Sum" at the root.
            return string.Format("{0}{1}{2}", parentScriptPath,
                (!string.IsNullOrEmpty(parentScriptPath)) ? "/" : string.Empty, scriptName);
        }

        /// <summary>
        /// Get node type
        /// </summary>
        public eType Type { get; private set; }

        /// <summary>
        /// Script type
        /// </summary>
        public Script.eScriptType ScriptType { get; private set; }

        /// <summary>
        /// Enumerate all scripts
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> AllScriptNameChildren()
        {
            List<string> descendantsScriptName = new List<string>();
            // The cast to ScriptNode throws if any child node is a plain TreeNode.
            foreach (ScriptNode node in Nodes)
            {
                if (node.Type == eType.Element)
                {
                    // Collects the node Name, not the full ScriptPath, so equal names in different
                    // folders appear twice.
                    descendantsScriptName.Add(node.Name);
                }
                else
                {
                    descendantsScriptName.AddRange(node.AllScriptNameChildren());
                }
            }
            return descendantsScriptName;
        }

        /// <summary>
        /// Node type
        /// </summary>
        public enum eType
        {
            /// <summary>
            /// Contains scripts
            /// </summary>
            Folder,

            /// <summary>
            /// Element
            /// </summary>
            Element,
        }
    }
}
