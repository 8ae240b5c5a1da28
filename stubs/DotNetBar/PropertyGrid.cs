// Stand-in for DevComponents DotNetBar AdvPropertyGrid (with PropertyNode, PropertyValueEditor and
// IPropertyValueEditor): the selected object's browsable properties as nodes of an AdvTree (name and value
// cells, grouped by category); the selected property is edited in a box under the tree, or in the editor
// control that its PropertyValueEditor attribute creates, and written back to the object.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace DevComponents.DotNetBar
{
    /// <summary>A control that edits one property value.</summary>
    public interface IPropertyValueEditor
    {
        Font EditorFont { get; set; }
        bool IsEditorFocused { get; }
        void FocusEditor();
        object EditValue { get; set; }
        event EventHandler EditValueChanged;
    }

    /// <summary>Put on a property: names the editor control the grid shows for it.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public abstract class PropertyValueEditor : Attribute
    {
        public abstract IPropertyValueEditor CreateEditor(PropertyDescriptor propertyDescriptor, object targetObject);
    }

    /// <summary>A property's row: Cells[0] its name, Cells[1] its value.</summary>
    public class PropertyNode : Node
    {
        public PropertyNode() { }

        public PropertyNode(PropertyDescriptor descriptor)
        {
            PropertyDescriptor = descriptor;
            Text = descriptor.DisplayName;
            Cells.Add(new Cell());
        }

        public PropertyDescriptor PropertyDescriptor { get; }
        public object TargetObject { get; internal set; }
        public bool IsReadOnly => PropertyDescriptor == null || PropertyDescriptor.IsReadOnly;

        internal void ShowValue()
        {
            object v = PropertyDescriptor.GetValue(TargetObject);
            Cells[1].Text = v == null ? "" : PropertyDescriptor.Converter.ConvertToString(v);
        }
    }

    public class AdvPropertyGrid : Control, ISupportInitialize
    {
        private readonly AdvTree.AdvTree tree = new AdvTree.AdvTree { Dock = DockStyle.Fill };
        private readonly Panel editArea = new Panel { Dock = DockStyle.Bottom, Height = 24 };
        private readonly TextBox valueBox = new TextBox { Dock = DockStyle.Fill };
        private object selected;

        public AdvPropertyGrid()
        {
            editArea.Controls.Add(valueBox);
            Controls.Add(tree);
            Controls.Add(editArea);
            tree.AfterNodeSelect += (s, e) => ShowEditor(e.Node as PropertyNode);
            valueBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && tree.SelectedNode is PropertyNode p) Apply(p, valueBox.Text); };
            valueBox.Leave += (s, e) => { if (tree.SelectedNode is PropertyNode p && !p.IsReadOnly && valueBox.Text != p.Cells[1].Text) Apply(p, valueBox.Text); };
        }

        public AdvTree.AdvTree PropertyTree => tree;
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        /// <summary>
        /// The stub only stores these settings: it draws no search box, toolbar, help pane or grid
        /// lines. The DotNetBar grid shows or hides these parts according to them.
        /// </summary>
        public bool SearchBoxVisible { get; set; }
        public bool ToolbarVisible { get; set; }
        public bool HelpVisible { get; set; }
        public Color GridLinesColor { get; set; }
        public string LicenseKey { get; set; }
        public string SelectedPropertyName => (tree.SelectedNode as PropertyNode)?.PropertyDescriptor.Name;

        public event PropertyChangedEventHandler PropertyValueChanged;

        public object SelectedObject
        {
            get { return selected; }
            set { selected = value; RefreshProperties(); }
        }

        /// <summary>Builds the rows again from the selected object's properties.</summary>
        public void RefreshProperties()
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            if (selected != null)
            {
                Dictionary<string, Node> categories = new Dictionary<string, Node>();
                foreach (PropertyDescriptor d in TypeDescriptor.GetProperties(selected, new Attribute[] { BrowsableAttribute.Yes }))
                {
                    string cat = d.Category ?? "Misc";
                    if (!categories.TryGetValue(cat, out Node group))
                    {
                        group = new Node(cat) { Expanded = true };
                        categories[cat] = group;
                        tree.Nodes.Add(group);
                    }
                    PropertyNode n = new PropertyNode(d) { TargetObject = selected };
                    n.ShowValue();
                    foreach (Attribute a in d.Attributes)
                        if (a is PropertyValueEditor pve)
                        {
                            IPropertyValueEditor editor = pve.CreateEditor(d, selected);
                            n.Cells[1].HostedControl = editor as Control;
                            editor.EditValueChanged += (s, e) => Apply(n, editor.EditValue);
                        }
                    group.Nodes.Add(n);
                }
            }
            tree.EndUpdate();
            ShowEditor(null);
        }

        private void ShowEditor(PropertyNode node)
        {
            for (int i = editArea.Controls.Count - 1; i >= 0; i--)
                if (editArea.Controls[i] != valueBox) editArea.Controls.RemoveAt(i);
            Control hosted = node?.Cells[1].HostedControl;
            valueBox.Visible = hosted == null;
            valueBox.Text = node != null ? node.Cells[1].Text : "";
            valueBox.ReadOnly = node == null || node.IsReadOnly;
            if (hosted != null) { hosted.Dock = DockStyle.Fill; editArea.Controls.Add(hosted); }
        }

        /// <summary>Writes a value (or a text to convert) to the property and shows the result.</summary>
        private void Apply(PropertyNode node, object value)
        {
            if (node.IsReadOnly) return;
            PropertyDescriptor d = node.PropertyDescriptor;
            object v = value is string s && d.PropertyType != typeof(string) ? d.Converter.ConvertFromString(s) : value;
            d.SetValue(node.TargetObject, v);
            node.ShowValue();
            PropertyValueChanged?.Invoke(this, new PropertyChangedEventArgs(d.Name));
        }
    }
}
