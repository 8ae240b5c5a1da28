/*
 * Defines the tags and node kinds used by the merge code, and NodeXml, a mutable tree of XML items
 * where Text holds an element or attribute name and Value its text. Nodes link both ways through
 * Parent and Children: the parent-taking constructor, setParent, AddChild and InsertChild set both
 * links, and the set* methods fill fields and Type in place. createEmpytNode makes the blank
 * placeholders that pad a tree during comparison, and Equals compares whole subtrees.
 */
using System.Collections.ObjectModel;

namespace Kernel.dotnet.MergeDataType {
    public enum TagNodeXml : ushort
    {
        None     = 0,
        Modified = 1,
        Add      = 2,
        Remove   = 3,
        // The merge dialog (048) names the tags by what the two sides show: a node that matches
        // (none/Match), the side that has it alone (Same, shown green), a changed value (Diff) and the
        // side that lacks it (Missing).
        none     = None,
        Match    = None,
        Same     = Add,
        Diff     = Modified,
        Missing  = Remove
    }
    public enum TypeNodeXml : ushort
    {
        None           = 0,
        Balise         = 1,
        ValueAttribute = 3,
        ValueBalise    = 4,
        DataBalise     = 5        
    }

    public class NodeXml { 
        public NodeXml()
        {
            Value    = "";
            Text     = "";
            Type     = TypeNodeXml.None;

            Parent   = null;
            Children = new ObservableCollection<NodeXml>();
        }
        /// <summary>
        /// Attaches itself as the last child of parent, which must not be null.
        /// </summary>
        public NodeXml(NodeXml parent)
        {
            Parent   = parent;
            Value    = "";
            Text     = "";
            Type     = TypeNodeXml.None;
            Children = new ObservableCollection<NodeXml>();
            Parent.Children.Add(this);
        }

        public string Value { get; set; }
        public string Text { get; set; }
        public TypeNodeXml Type { get; set; }

        public NodeXml Parent { get; set; }
        public ObservableCollection<NodeXml> Children { get; set; }

        public bool isBalise()
        {
            return TypeNodeXml.Balise == Type;
        }
        public bool isDataBalise()
        {
            return TypeNodeXml.DataBalise == Type;
        }
        public bool isValueBalise()
        {
            return TypeNodeXml.ValueBalise == Type;
        }
        public bool isValueAttribute()
        {
            return TypeNodeXml.ValueAttribute == Type;
        }

        /// <summary>
        /// A root gives 0; each ancestor adds one.
        /// </summary>
        public int        getLevel(int level=0)
        {
            if (Parent != null)
            {
                level = Parent.getLevel(level + 1);
            }

            return level;
        }

        /// <summary>
        /// Appends without removing this node from any earlier parent's Children.
        /// </summary>
        public void       setParent(NodeXml parent)
        {
            Parent = parent;
            Parent.Children.Add(this);
        }
        /// <summary>
        /// Sets both links. As with InsertChild, the child is not removed from a previous parent.
        /// </summary>
        public void       AddChild(NodeXml child)
        {
            child.Parent = this;
            Children.Add(child);
        }
        public void       InsertChild(NodeXml child, int indice)
        {
            child.Parent = this;
            Children.Insert(indice, child);
        }

        public void       setBalise(string balise)
        {
            Text = balise;
            Type = TypeNodeXml.Balise;
        }
        /// <summary>
        /// Keeps Text, so an element named first by setBalise keeps its name when its text arrives.
        /// </summary>
        public void       setValueBalise(string valueBalise)
        {
            Value  = valueBalise;
            Type   = TypeNodeXml.ValueBalise;
        }
        public void       setDataBalise(string valueBalise)
        {
            Value = valueBalise;
            Type = TypeNodeXml.DataBalise;
        }
        public void       setAttribute(string attribute, string value)
        {
            Text  = attribute;
            Value = value;
            Type  = TypeNodeXml.ValueAttribute;
        }

        public void       printAll()
        {
            ToString();
            for (int i = 0; i < Children.Count; ++i)
            {
                Children[i].printAll();
            }
        }

        /// <summary>
        /// Elements show their name in angle brackets, e.g. "[1] &lt;item&gt; 42"; attributes show
        /// "[2] id : 7".
        /// </summary>
        public override string ToString()
        {
            if (isBalise() || isValueBalise() || isDataBalise())
            {
                return "["+ getLevel().ToString() + "] <" + Text + "> " + Value;
            }
            else
            {
                return "[" + getLevel().ToString() + "] " + Text + " : " + Value;
            }
        }

        /// <summary>
        /// Makes a detached placeholder as wide as node: Text becomes one space per character and
        /// Value one underscore per character, e.g. "item"/"42" becomes four spaces and "__".
        /// Element kinds come back as ValueBalise, because setValueBalise runs last. CDATA comes
        /// back as DataBalise and attributes as ValueAttribute. A None node gives an empty None
        /// node, and children are not copied.
        /// </summary>
        public static NodeXml createEmpytNode(NodeXml node)
        {
            string text  = "";
            string value = "";
            for (int i = 0; i < node.Text.Length; ++i)
            {
                text  += " ";
            }
            for (int i = 0; i < node.Value.Length; ++i)
            {
                value += "_";
            }

            NodeXml emptyNode = new NodeXml();
            if (node.isBalise() || node.isValueBalise())
            {
                emptyNode.setBalise(text);
                emptyNode.setValueBalise(value);
            }
            else if (node.isDataBalise())
            {
                emptyNode.setBalise(text);
                emptyNode.setDataBalise(value);
            }
            else if (node.isValueAttribute())
            {
                emptyNode.setAttribute(text, value);
            }

            return emptyNode;
        }

        /// <summary>
        /// Deep comparison of Type, Text, Value and the children in order. The equal argument
        /// carries the running result, so once a pair differs each later call returns false at
        /// once. This overload does not replace object.Equals, so collections still compare NodeXml
        /// by reference.
        /// </summary>
        public bool Equals(NodeXml node, bool equal = true)
        {
            if (equal == true)
            {
                if (this.Type == node.Type && this.Text == node.Text && this.Value == node.Value)
                {
                    if (this.Children.Count == node.Children.Count)
                    {
                        for (int i = 0; i < this.Children.Count; i++)
                        {
                            equal = this.Children[i].Equals(node.Children[i], equal);
                        }
                    }
                    else
                    {
                        equal = false;
                    }
                }
                else
                {
                    equal = false;
                }
            }

            return equal;
        }
    }
}
