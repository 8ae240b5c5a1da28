/*
 * Exposes an object's properties through the ComponentModel type-descriptor system, with display
 * names and categories replaced by translated text. GlobalizedObject implements
 * ICustomTypeDescriptor by delegating each query to TypeDescriptor, except that its property list
 * wraps each reflected descriptor in a GlobalizedPropertyDescriptor. Each wrapper looks up its
 * display name and category in the shared GlobalizedDescriptorTranslations dictionaries. It
 * forwards values, type information and reset or serialize checks to the descriptor it wraps, so
 * only the labels change and never how values are read or written.
 */
using GlmSharp;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Presentation.StaticConstruction.View3d
{
    class GlobalizedObject : ICustomTypeDescriptor
    {

        /// <summary>
        /// Built on the first GetProperties call and reused afterwards, so the wrappers are created
        /// once per instance.
        /// </summary>
        private PropertyDescriptorCollection _globalizedProps;

        /// <summary>
        /// Shared with every wrapper this object creates; the wrappers read its dictionaries each
        /// time a label is requested, not when the wrapper is built.
        /// </summary>
        private GlobalizedDescriptorTranslations _translations;

        internal GlobalizedObject(GlobalizedDescriptorTranslations translations)
        {
            _translations = translations;
        }

        public AttributeCollection GetAttributes()
        {
            // Passing true for noCustomTypeDesc makes TypeDescriptor describe the class by
            // reflection instead of calling back into this ICustomTypeDescriptor, which would
            // recurse endlessly; the same holds for each delegating member below.
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public PropertyDescriptorCollection GetProperties()
        {
            if (_globalizedProps == null)
            {
                // Reads the reflected properties, again bypassing this descriptor, then wraps each
                // one into a collection that starts empty from a null array.
                PropertyDescriptorCollection objProps = TypeDescriptor.GetProperties(this, true);
                _globalizedProps = new PropertyDescriptorCollection(null);

                // replace each properties with the globalized version
                foreach (PropertyDescriptor prop in objProps)
                {
                    _globalizedProps.Add(new GlobalizedPropertyDescriptor(prop, _translations));
                }
            }
            return _globalizedProps;
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            if (_globalizedProps == null)
            {
                // Same wrapping as the parameterless overload, but the reflected list is first
                // filtered by the given attributes.
                PropertyDescriptorCollection objProps = TypeDescriptor.GetProperties(this, attributes, true);
                _globalizedProps = new PropertyDescriptorCollection(null);

                // replace each properties with the globalized version
                foreach (PropertyDescriptor prop in objProps)
                {
                    _globalizedProps.Add(new GlobalizedPropertyDescriptor(prop, _translations));
                }
            }
            return _globalizedProps;
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every wrapped descriptor reads and writes its values on this instance itself.
            return this;
        }
    }


    class GlobalizedPropertyDescriptor : PropertyDescriptor
    {
        private PropertyDescriptor _basePropertyDescriptor;

        private GlobalizedDescriptorTranslations _translations;

        /// <summary>
        /// The base(descr) call copies the wrapped descriptor's name and attributes, so
        /// base.DisplayName and base.Category below return the untranslated texts used as
        /// dictionary keys.
        /// </summary>
        internal GlobalizedPropertyDescriptor(PropertyDescriptor descr, GlobalizedDescriptorTranslations translations)
            : base(descr)
        {
            _basePropertyDescriptor = descr;
            _translations = translations;
        }

        public override string DisplayName
        {
            get
            {
                string trans;

                // Keyed by the untranslated display name: a property shown as "Width" gets the
                // dictionary entry for "Width" if there is one, otherwise "Width" is shown
                // unchanged.
                if (_translations.GlobalizedDisplayNameDictionary.TryGetValue(base.DisplayName, out trans))
                    return trans;

                return base.DisplayName;
            }
        }
        public override string Category
        {
            get
            {
                string trans;

                // Same lookup for the category text, falling back to the original category when no
                // entry matches.
                if (_translations.GlobalizedCategoryDictionary.TryGetValue(base.Category, out trans))
                    return trans;

                return base.Category;
            }
        }
        public override Type ComponentType
        {
            // This and the remaining members forward to the wrapped descriptor, so type, read-only
            // state and value access behave exactly as they would without translation.
            get { return _basePropertyDescriptor.ComponentType; }
        }
        public override bool IsReadOnly
        {
            get { return _basePropertyDescriptor.IsReadOnly; }
        }

        public override Type PropertyType
        {
            get { return _basePropertyDescriptor.PropertyType; }
        }

        public override bool CanResetValue(object component)
        {
            return _basePropertyDescriptor.CanResetValue(component);
        }
        public override object GetValue(object component)
        {
            return _basePropertyDescriptor.GetValue(component);
        }
        public override void ResetValue(object component)
        {
            _basePropertyDescriptor.ResetValue(component);
        }
        public override void SetValue(object component, object value)
        {
            _basePropertyDescriptor.SetValue(component, value);
        }
        public override bool ShouldSerializeValue(object component)
        {
            return _basePropertyDescriptor.ShouldSerializeValue(component);
        }
    }

}
