/*
 * The base UserControl for the custom editors in the DotNetBar property grid, implementing
 * IPropertyValueEditor. It holds a target object and a property descriptor. Once both are set, it
 * finds the matching public PropertyInfo by name so subclasses can read and write the property.
 * Each TargetObject assignment calls OnTargetSet. Setting EditValue stores the value and calls
 * OnEditValueChanged, which raises EditValueChanged; subclasses override it to update their own
 * controls.
 */
using DevComponents.DotNetBar;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

public class PropertyValueEditorControl : UserControl, IPropertyValueEditor
{
    private object _targetObject;
    private PropertyDescriptor _propertyDescriptor;
    private PropertyInfo _property;
    private object _editValue;

    /// <summary>
    /// Runs on every TargetObject assignment, even before a descriptor is set, when Property is
    /// still null.
    /// </summary>
    public virtual void OnTargetSet()
    {

    }

    private void InitializePropertyInfo()
    {
        // Looked up by the descriptor's name on the runtime type, so Property is null if no public
        // property has that name.
        _property = _targetObject.GetType().GetProperty(_propertyDescriptor.Name);
    }

    public object TargetObject
    {
        get { return _targetObject; }
        set
        {
            _targetObject = value;
            // With the descriptor set first, Property is ready by the time OnTargetSet runs.
            if (_propertyDescriptor != null)
            {
                InitializePropertyInfo();
            }
            OnTargetSet();
        }
    }

    public PropertyDescriptor PropertyDescriptor
    {
        get { return _propertyDescriptor; }
        // Set by CustomPropertyValueEditor before it assigns TargetObject.
        internal set
        {
            _propertyDescriptor = value;
            if (_targetObject != null)
            {
                InitializePropertyInfo();
            }
        }
    }

    protected PropertyInfo Property
    {
        get
        {
            return _property;
        }
    }

    public PropertyNode PropertyGridNode { get; set; }

    // implements IPropertyValueEditor
    Font IPropertyValueEditor.EditorFont
    {
        get
        {
            return Font;
        }

        set
        {
            Font = value;
        }
    }

    public virtual object EditValue
    {
        get
        {
            return _editValue;
        }

        set
        {
            _editValue = value;
            // There is no equality check, so every assignment notifies, even of the same value.
            OnEditValueChanged(value);
        }
    }

    bool IPropertyValueEditor.IsEditorFocused
    {
        get { return Focused; }
    }

    public event EventHandler EditValueChanged;

    void IPropertyValueEditor.FocusEditor()
    {
        Focus();
    }

    // deriving class can override these methods and needs to raise EditValueChanged when/if editor changed value...

    protected virtual void OnEditValueChanged(object value)
    {
        // Overrides must call this base method or EditValueChanged is never raised.
        if (EditValueChanged != null)
            EditValueChanged(this, new EventArgs());
    }
}
