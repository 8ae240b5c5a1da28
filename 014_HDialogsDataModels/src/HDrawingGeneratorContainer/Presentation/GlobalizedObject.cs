/*
 * Wraps the properties of any subclass for a property grid. The grid asks this object for its
 * metadata through ICustomTypeDescriptor. Every request except the property list is passed
 * straight to TypeDescriptor. The property list is built once, each descriptor wrapped in a
 * GlobalizedPropertyDescriptor, and cached for the object's lifetime.
 */
using System;
using System.ComponentModel;

namespace HDrawingGeneratorContainer.Presentation
{
    /// <summary>
    /// Shows an object's properties in a property grid through GlobalizedPropertyDescriptor,
    /// which gives them translated names, descriptions and categories.
    /// </summary>
    public class GlobalizedObject : ICustomTypeDescriptor
    {
        /// <summary>
        /// Null until the first GetProperties call; from then on it is returned unchanged, so the
        /// attributes given to that first call decide which properties every later call sees.
        /// </summary>
        private PropertyDescriptorCollection _globalizedProps;

        /// <summary>
        /// Each pass-through uses noCustomTypeDesc true, so TypeDescriptor reads the type's own
        /// metadata instead of calling back into this object, which would recurse.
        /// </summary>
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }

        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }

        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }

        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }

        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }

        public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }

        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }

        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }

        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            if (_globalizedProps == null)
            {
                PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties(this, attributes, true);
                // Starts empty; Add fills it one wrapped descriptor at a time.
                _globalizedProps = new PropertyDescriptorCollection(null);
                foreach (PropertyDescriptor oProp in baseProps)
                    _globalizedProps.Add(new GlobalizedPropertyDescriptor(oProp));
            }
            return _globalizedProps;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // A null filter on the first call keeps every property the type declares.
            return GetProperties(null);
        }

        /// <summary>
        /// Returning this makes the grid read and write values on this object itself.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
    }
}
