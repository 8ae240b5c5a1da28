using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Kernel.dotnet;
using Kernel.dotnet.wrapper;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    /// <summary>
    /// One node of the context tree: a member reached from an entry point. Its name path
    /// ("Job.JobItems.Name") and type path ("Job.List&lt;JobItem&gt;.String") are what a ContextInfo
    /// of a context field is made of.
    /// </summary>
    public abstract class ContextElement
    {
        protected ContextElement(string name, Type type, ContextElementContainer parent, PropertyInfo property)
        {
            Name = name;
            Type = type;
            Parent = parent;
            Property = property;
        }

        public string Name { get; private set; }

        public Type Type { get; private set; }

        public ContextElementContainer Parent { get; private set; }

        public PropertyInfo Property { get; private set; }

        public string GetTextName()
        {
            return Name;
        }

        /// <summary>
        /// The type as written in type paths: List&lt;T&gt; and Dictionary&lt;K, V&gt; for collections.
        /// </summary>
        public virtual string GetTextType()
        {
            return TypeName(Type);
        }

        public static string TypeName(Type type)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return $"List<{TypeName(type.GetGenericArguments()[0])}>";
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
                return $"Dictionary<{TypeName(type.GetGenericArguments()[0])}, {TypeName(type.GetGenericArguments()[1])}>";
            return type.Name;
        }

        public string GetFullNamePath()
        {
            return Parent == null ? Name : Parent.GetFullNamePath() + "." + Name;
        }

        public string GetFullTypePath()
        {
            return Parent == null ? GetTextType() : Parent.GetFullTypePath() + "." + GetTextType();
        }

        public virtual int GetTranslation(out string alternateName)
        {
            ContextPropertyAttribute attribute = Property?.GetCustomAttribute<ContextPropertyAttribute>(false);
            if (attribute != null)
            {
                alternateName = string.Format("__{0}", attribute.DefaultLabel ?? Name);
                return attribute.TranslateID;
            }
            return ClassInfo.GetTypeTranslation(Type, out alternateName);
        }

        public int GetTranslation()
        {
            string alternateName;
            return GetTranslation(out alternateName);
        }

        /// <summary>
        /// Members shown under a derived class can't be inserted: the report can't know the item
        /// will be of that class.
        /// </summary>
        public bool IsFromDerivedClass()
        {
            for (ContextElementContainer c = Parent; c != null; c = c.Parent)
                if (c is ContextElementVirtualContainer && (c as ContextElementVirtualContainer).IsDerivedElement)
                    return true;
            return false;
        }

        /// <summary>
        /// Order of the kinds of elements when sorted by type: classes, lists, dictionaries,
        /// enums, then variables.
        /// </summary>
        public static int GetSortedType(ContextElement element)
        {
            if (element is ContextElementList)
                return 1;
            if (element is ContextElementDictionary)
                return 2;
            if (element is ContextElementEnum)
                return 3;
            if (element is ContextElementVariable)
                return 4;
            return 0;
        }

        public static bool IsImageType(Type type)
        {
            return typeof(Image).IsAssignableFrom(type) || typeof(IImageConverter).IsAssignableFrom(type);
        }

        public static bool IsBarcodeType(Type type)
        {
            return typeof(ImageBarcode).IsAssignableFrom(type);
        }

        /// <summary>
        /// The element a member of a given type becomes.
        /// </summary>
        public static ContextElement Create(string name, Type type, ContextElementContainer parent, PropertyInfo property)
        {
            if (type.IsEnum)
                return new ContextElementEnum(name, type, parent, property);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return new ContextElementList(name, type, parent, property);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
                return new ContextElementDictionary(name, type, parent, property);
            if (ContextElementVariable.VariableTypeOf(type) != ContextElementVariable.eVariableType.None)
                return new ContextElementVariable(name, type, parent, property);
            return new ContextElementContainer(name, type, parent, property);
        }
    }

    /// <summary>
    /// An element with members of its own, built when first needed.
    /// </summary>
    public class ContextElementContainer : ContextElement
    {
        public ContextElementContainer(string name, Type type, ContextElementContainer parent, PropertyInfo property) : base(name, type, parent, property)
        {
        }

        public List<ContextElement> Elements { get; private set; } = new List<ContextElement>();

        public bool IsGenerated { get; private set; }

        /// <summary>
        /// The type whose members this element shows.
        /// </summary>
        protected virtual Type MemberType
        {
            get { return Type; }
        }

        /// <summary>
        /// Builds the members: one level for depth 0, all levels (up to MaxDepth) for null.
        /// False when the element has nothing to show.
        /// </summary>
        public bool Generate(ContextGenerateInfo info, int? depth)
        {
            Elements.Clear();
            int level = 0;
            for (ContextElementContainer c = Parent; c != null; c = c.Parent)
                level++;
            foreach (ContextElement element in CreateElements(info))
            {
                ContextElementContainer container = element as ContextElementContainer;
                if (container != null && (depth == null || depth > 0) && level < ContextGenerateInfo.MaxDepth)
                    container.Generate(info, depth - 1);
                if (Keep(element, info))
                    Elements.Add(element);
            }
            IsGenerated = true;
            return Elements.Count > 0;
        }

        static bool Keep(ContextElement element, ContextGenerateInfo info)
        {
            ContextElementContainer container = element as ContextElementContainer;
            bool hasChildren = container != null && container.IsGenerated && container.Elements.Count > 0;
            if (info.ListMode && !(element is ContextElementList) && !(element is ContextElementDictionary) && !hasChildren)
                return false;
            if (!string.IsNullOrEmpty(info.ContainsText))
                return info.Matches(element.Name) || hasChildren;
            return true;
        }

        protected virtual IEnumerable<ContextElement> CreateElements(ContextGenerateInfo info)
        {
            Type type = MemberType;
            if (ContextElementVariable.VariableTypeOf(type) != ContextElementVariable.eVariableType.None)
            {
                yield return new ContextElementVirtualVariable(type.Name, type, this);
                yield break;
            }
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetCustomAttribute<ContextPropertyAttribute>(false) == null || property.GetIndexParameters().Length > 0)
                    continue;
                yield return Create(property.Name, property.PropertyType, this, property);
            }
            foreach (ClassInfo derived in info.GetDerivedClasses(type))
                yield return new ContextElementVirtualContainer(-1, derived.Class.Name, this, derived.Class) { IsDerivedElement = true };
        }
    }

    /// <summary>
    /// A container that stands for a class rather than a property: the entry point, or a class
    /// derived from the type of its parent.
    /// </summary>
    public class ContextElementVirtualContainer : ContextElementContainer
    {
        readonly int _translationID;

        public ContextElementVirtualContainer(int translationID, string name, ContextElementContainer parent, Type type) : base(name, type, parent, null)
        {
            _translationID = translationID;
        }

        public bool IsDerivedElement { get; set; }

        public override int GetTranslation(out string alternateName)
        {
            int translation = ClassInfo.GetTypeTranslation(Type, out alternateName);
            return _translationID != -1 ? _translationID : translation;
        }
    }

    /// <summary>
    /// A List&lt;T&gt; member: its elements are the members of T.
    /// </summary>
    public class ContextElementList : ContextElementContainer
    {
        public ContextElementList(string name, Type type, ContextElementContainer parent, PropertyInfo property) : base(name, type, parent, property)
        {
        }

        protected override Type MemberType
        {
            get { return Type.GetGenericArguments()[0]; }
        }
    }

    /// <summary>
    /// A Dictionary&lt;K, V&gt; member: its elements are the key and the value of an entry.
    /// </summary>
    public class ContextElementDictionary : ContextElementContainer
    {
        public ContextElementDictionary(string name, Type type, ContextElementContainer parent, PropertyInfo property) : base(name, type, parent, property)
        {
        }

        protected override IEnumerable<ContextElement> CreateElements(ContextGenerateInfo info)
        {
            Type[] arguments = Type.GetGenericArguments();
            yield return Create("Key", arguments[0], this, null);
            yield return Create("Value", arguments[1], this, null);
        }
    }

    /// <summary>
    /// An enum member: inserted as text; its elements are the enum's values.
    /// </summary>
    public class ContextElementEnum : ContextElementContainer
    {
        public ContextElementEnum(string name, Type type, ContextElementContainer parent, PropertyInfo property) : base(name, type, parent, property)
        {
        }

        protected override IEnumerable<ContextElement> CreateElements(ContextGenerateInfo info)
        {
            foreach (string value in Enum.GetNames(Type))
                yield return new ContextElementEnumVariable(value, Type, this);
        }
    }

    /// <summary>
    /// A member holding a value: text, number, date, image or barcode.
    /// </summary>
    public class ContextElementVariable : ContextElement
    {
        public enum eVariableType
        {
            None,
            String,
            Real,
            Boolean,
            Integer,
            DateTime,
            Image,
            Barcode
        }

        public ContextElementVariable(string name, Type type, ContextElementContainer parent, PropertyInfo property) : base(name, type, parent, property)
        {
        }

        public eVariableType GetVariableType()
        {
            return VariableTypeOf(Type);
        }

        public static eVariableType VariableTypeOf(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string))
                return eVariableType.String;
            if (type == typeof(double) || type == typeof(float) || type == typeof(decimal))
                return eVariableType.Real;
            if (type == typeof(bool))
                return eVariableType.Boolean;
            if (type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(uint))
                return eVariableType.Integer;
            if (type == typeof(DateTime))
                return eVariableType.DateTime;
            if (IsImageType(type))
                return eVariableType.Image;
            if (IsBarcodeType(type))
                return eVariableType.Barcode;
            return eVariableType.None;
        }
    }

    /// <summary>
    /// The item itself of a list of plain values (it is no property).
    /// </summary>
    public class ContextElementVirtualVariable : ContextElementVariable
    {
        public ContextElementVirtualVariable(string name, Type type, ContextElementContainer parent) : base(name, type, parent, null)
        {
        }
    }

    /// <summary>
    /// One value of an enum; its translation is its place among the sorted values, as the
    /// report's scripts translate enum values.
    /// </summary>
    public class ContextElementEnumVariable : ContextElementVariable
    {
        public ContextElementEnumVariable(string name, Type type, ContextElementContainer parent) : base(name, type, parent, null)
        {
        }

        public int GetRealIndex()
        {
            return Convert.ToInt32(Enum.Parse(Type, Name));
        }

        public override int GetTranslation(out string alternateName)
        {
            alternateName = string.Format("__{0}", Name);
            Array values = Enum.GetValues(Type);
            Array.Sort(values);
            int index = 0;
            foreach (object value in values)
            {
                if (Convert.ToInt32(value) == GetRealIndex())
                    return index;
                index++;
            }
            return -1;
        }
    }
}
