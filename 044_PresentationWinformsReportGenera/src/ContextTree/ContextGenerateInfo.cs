using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Kernel.dotnet;
using Kernel.dotnet.wrapper;

namespace Presentation.Winforms.ReportGenerator.ContextTree
{
    /// <summary>
    /// A class the context tree can show: one marked with ContextClass.
    /// </summary>
    public class ClassInfo
    {
        public Type Class { get; private set; }

        public ClassInfo(Type type)
        {
            Class = type;
        }

        public static bool IsTypeContext(Type type)
        {
            return type != null && type.GetCustomAttribute<ContextClassAttribute>(false) != null;
        }

        /// <summary>
        /// Translation ID of the class label; alternateName gets the default label (the type name
        /// when the class has none).
        /// </summary>
        public static int GetTypeTranslation(Type type, out string alternateName)
        {
            ContextClassAttribute attribute = type?.GetCustomAttribute<ContextClassAttribute>(false);
            alternateName = string.Format("__{0}", attribute?.DefaultLabel ?? type?.Name);
            return attribute?.TranslateID ?? -1;
        }
    }

    /// <summary>
    /// What the context tree is built from (the context classes by name) and how: sorted, filtered
    /// by a text, or showing only the paths to lists.
    /// </summary>
    public class ContextGenerateInfo
    {
        public enum eSortMode
        {
            Type,
            Text
        }

        /// <summary>
        /// Levels built at most in one go, so that classes referring to each other end.
        /// </summary>
        public const int MaxDepth = 8;

        readonly Dictionary<string, ClassInfo> _classes;

        public ContextGenerateInfo(Dictionary<string, ClassInfo> classes)
        {
            _classes = classes;
        }

        public bool ListMode { get; set; }

        public string ContainsText { get; set; }

        public eSortMode SortMode { get; set; } = eSortMode.Type;

        public ClassInfo GetClass(string name)
        {
            ClassInfo info;
            return name != null && _classes.TryGetValue(name, out info) ? info : null;
        }

        /// <summary>
        /// The context classes derived from a type, shown under it as inherited elements.
        /// </summary>
        public IEnumerable<ClassInfo> GetDerivedClasses(Type type)
        {
            return _classes.Values.Where(c => c.Class != type && type.IsAssignableFrom(c.Class));
        }

        public bool Matches(string name)
        {
            return string.IsNullOrEmpty(ContainsText) || name.IndexOf(ContainsText, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
