/*
 * An attribute, placed on a property or field, that names the PropertyValueEditorControl type the
 * DotNetBar property grid builds to edit it. CreateEditor creates that type by reflection.
 * Normally it passes the arguments given to the attribute. If the property also carries
 * GenericPropertyComboBoxAttribute, it passes a list of options returned by a method on the target
 * object instead. In both cases it then gives the control the descriptor and the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using DevComponents.DotNetBar;
using MelneRen.PropertyGrid;


[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class CustomPropertyValueEditor : PropertyValueEditor
{
    private System.Type _editorType;
    private object[] _ctorArgs;

    public CustomPropertyValueEditor(System.Type editorType)
    {
        _editorType = editorType;
        // An empty argument array makes Activator use the parameterless constructor.
        _ctorArgs = new object[0];
    }

    public CustomPropertyValueEditor(System.Type editorType, params object[] ctorArgs)
    {
        _editorType = editorType;
        _ctorArgs = ctorArgs;
    }

    public override IPropertyValueEditor CreateEditor(PropertyDescriptor propertyDescriptor, object targetObject)
    {
        // Only the first GenericPropertyComboBoxAttribute on the property is used.
        GenericPropertyComboBoxAttribute attribute =  propertyDescriptor.Attributes.OfType<GenericPropertyComboBoxAttribute>().FirstOrDefault();
        PropertyValueEditorControl editorControl;

        if (attribute == null)
        {
            // _ctorArgs must match a constructor of _editorType by count and type.
            editorControl = (PropertyValueEditorControl)Activator.CreateInstance(_editorType, _ctorArgs);
            // Set before TargetObject so that the TargetObject setter can resolve the PropertyInfo
            // before it calls OnTargetSet.
            editorControl.PropertyDescriptor = propertyDescriptor;
            editorControl.TargetObject = targetObject;
            return editorControl;
        }
        else
        {
            List<object> options = new List<object>();
            // ListSource names a public parameterless instance method on the target; its
            // enumerable result is copied into options.
            var source = (targetObject.GetType().GetMethod(attribute.ListSource).Invoke(targetObject, null)) as System.Collections.IEnumerable;

            foreach (object obj in source)
            {
                options.Add(obj);
            }

            // The options list is the only argument and _ctorArgs is ignored, so the editor type
            // needs a constructor taking one List<object>.
            editorControl = (PropertyValueEditorControl)Activator.CreateInstance(_editorType, options);
            editorControl.PropertyDescriptor = propertyDescriptor;
            editorControl.TargetObject = targetObject;
            return editorControl;
        }
    }
}
