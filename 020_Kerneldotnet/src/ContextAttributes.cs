using System;
using System.Reflection;

namespace Kernel.dotnet
{
    /// <summary>
    /// Marks a report data class with the id and default text of its label in the translation
    /// catalogue.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum, Inherited = false)]
    public class ContextClassAttribute : Attribute
    {
        public int TranslateID { get; set; }
        public string DefaultLabel { get; set; }
    }

    /// <summary>
    /// Marks a report data property with the id and default text of its label in the translation
    /// catalogue.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class ContextPropertyAttribute : Attribute
    {
        public int TranslateID { get; set; }
        public string DefaultLabel { get; set; }
    }

    /// <summary>The label a report data class carries, read from its ContextClass attribute.</summary>
    public class ContextClass
    {
        public int TranslateID { get; private set; }
        public string DefaultLabel { get; private set; }

        /// <summary>Null when the type carries no ContextClass attribute.</summary>
        public static ContextClass CreateFrom(Type type)
        {
            ContextClassAttribute a = (ContextClassAttribute)Attribute.GetCustomAttribute(type, typeof(ContextClassAttribute), false);
            return a == null ? null : new ContextClass { TranslateID = a.TranslateID, DefaultLabel = a.DefaultLabel };
        }
    }

    /// <summary>The label a report data property carries, read from its ContextProperty attribute.</summary>
    public class ContextProperty
    {
        public int TranslateID { get; private set; }
        public string DefaultLabel { get; private set; }

        /// <summary>Null when the property carries no ContextProperty attribute.</summary>
        public static ContextProperty CreateFrom(PropertyInfo property)
        {
            ContextPropertyAttribute a = (ContextPropertyAttribute)Attribute.GetCustomAttribute(property, typeof(ContextPropertyAttribute), true);
            return a == null ? null : new ContextProperty { TranslateID = a.TranslateID, DefaultLabel = a.DefaultLabel };
        }
    }
}
