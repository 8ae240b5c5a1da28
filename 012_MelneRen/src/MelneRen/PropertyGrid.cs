/*
 * Attributes for the properties of an object shown in a property grid, and drop-down editors for
 * those properties. GenericPropertyComboBox reads the property's GenericPropertyComboBoxAttribute
 * and calls the named method on the edited object by reflection to get the choices. It shows them
 * in a list inside the grid's drop-down and returns the clicked choice.
 * GenericPropertyComboBoxColor draws that list itself and turns a chosen ColoredComboBox.ItemData
 * back into its bare value.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace MelneRen.PropertyGrid
{
    /// <summary>
    /// Place of a property in the grid: first by Category, then by Order.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        public PropertyOrderAttribute(int category, int order)
        {
            Category = category;
            Order = order;
        }

        public int Category { get; private set; }

        public int Order { get; private set; }
    }

    /// <summary>
    /// ListSource names a public parameterless method of the edited object that returns the
    /// choices of the property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class GenericPropertyComboBoxAttribute : Attribute
    {
        public string ListSource { get; set; }
    }

    /// <summary>
    /// Drop-down editor that offers the choices named by the property's
    /// GenericPropertyComboBoxAttribute; picking one sets the property to it.
    /// </summary>
    public class GenericPropertyComboBox : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Gives null at each missing link: no context, instance or descriptor, no attribute or an
        /// empty ListSource, no such method, or a result that is not IEnumerable.
        /// </summary>
        protected static IEnumerable GetChoices(ITypeDescriptorContext context)
        {
            if (context == null || context.Instance == null || context.PropertyDescriptor == null)
                return null;
            GenericPropertyComboBoxAttribute attribute = (GenericPropertyComboBoxAttribute)context.PropertyDescriptor.Attributes[typeof(GenericPropertyComboBoxAttribute)];
            if (attribute == null || string.IsNullOrEmpty(attribute.ListSource))
                return null;
            // Type.EmptyTypes limits the lookup to a public method without parameters; a static
            // one is found too, and the instance is then ignored.
            MethodInfo method = context.Instance.GetType().GetMethod(attribute.ListSource, Type.EmptyTypes);
            return method == null ? null : method.Invoke(context.Instance, null) as IEnumerable;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IEnumerable choices = GetChoices(context);
            IWindowsFormsEditorService service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            // Without choices or an editor service nothing opens, and the value stays as it was.
            if (choices == null || service == null)
                return value;
            ListBox list = CreateList();
            foreach (object choice in choices)
                list.Items.Add(choice);
            // Marks the current value when it is among the choices, so the list opens on it.
            list.SelectedItem = value;
            // A click ends DropDownControl, which holds until the drop-down closes.
            list.Click += delegate { service.CloseDropDown(); };
            service.DropDownControl(list);
            // When no item is selected, the old value is returned unchanged.
            return list.SelectedItem ?? value;
        }

        protected virtual ListBox CreateList()
        {
            return new ListBox { BorderStyle = BorderStyle.None, IntegralHeight = true };
        }
    }

    /// <summary>
    /// GenericPropertyComboBox whose choices are ColoredComboBox.ItemData: each is shown on its
    /// own colour and the property is set to the chosen item's value.
    /// </summary>
    public class GenericPropertyComboBoxColor : GenericPropertyComboBox
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            object picked = base.EditValue(context, provider, value);
            // Other items pass through as they are.
            return picked is ColoredComboBox.ItemData ? ((ColoredComboBox.ItemData)picked).value : picked;
        }

        protected override ListBox CreateList()
        {
            ListBox list = base.CreateList();
            // OwnerDrawFixed makes the list raise DrawItem for each item, all of one height.
            list.DrawMode = DrawMode.OwnerDrawFixed;
            list.DrawItem += delegate (object sender, DrawItemEventArgs e)
            {
                // A negative index names no item, so nothing is drawn.
                if (e.Index < 0)
                    return;
                object item = list.Items[e.Index];
                // An ItemData is filled with its own colour even when selected, so only the focus
                // rectangle marks the current item; other items use the state's background.
                Color color = item is ColoredComboBox.ItemData ? ((ColoredComboBox.ItemData)item).color : e.BackColor;
                object text = item is ColoredComboBox.ItemData ? ((ColoredComboBox.ItemData)item).value : item;
                using (SolidBrush brush = new SolidBrush(color))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                // Convert.ToString turns a null value into an empty text.
                TextRenderer.DrawText(e.Graphics, Convert.ToString(text), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left);
                e.DrawFocusRectangle();
            };
            return list;
        }
    }
}
