/*
 * Reads and writes the element classes that the kernel stores on a framework type reference,
 * converting between its integer class values and the edge, node and infill class enums. The
 * setter replaces an edge type's classes by clearing them, then adding each enum in list order.
 * Each getter looks the type up by name, reads the integers through GetClasses and appends them,
 * cast to the matching enum, to the caller's list. When the lookup gives null, the setter changes
 * nothing and a getter adds nothing.
 */
using System.Collections.Generic;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.Framework
{
    // The element classes (edge, node, infill) that a framework type fits, as the kernel keeps
    // them with each type reference of the frame. A type that is not in the list has no classes.
    public partial class InheritedInterface
    {
        public static unsafe void SetEdgeClassEnumList(FrameworkPtr framework, string typeName, List<EdgeClassEnum> classes)
        {
            EdgeTypeReferencePtr type = framework.EdgeTypes[typeName];
            if (type == null)
                return;
            // Clearing first makes the call replace the stored classes instead of extending them:
            // stored {1,2} set to {3} ends as {3}.
            Module1.TypeReference_ClearClasses(type.ToPointer());
            foreach (EdgeClassEnum edgeClass in classes)
                Module1.TypeReference_AddClass(type.ToPointer(), (int)edgeClass);
        }

        public static void GetEdgeClassEnumList(EdgeTypeReferenceList types, string typeName, List<EdgeClassEnum> classes)
        {
            EdgeTypeReferencePtr type = types[typeName];
            if (type != null)
                GetEdgeClassEnumList(type, classes);
        }

        /// <summary>
        /// The caller's list is not cleared, so calling twice with one list adds each class twice.
        /// </summary>
        public static unsafe void GetEdgeClassEnumList(EdgeTypeReferencePtr type, List<EdgeClassEnum> classes)
        {
            foreach (int value in GetClasses(type.ToPointer()))
                classes.Add((EdgeClassEnum)value);
        }

        public static unsafe void GetNodeClassEnumList(NodeTypeReferenceList types, string typeName, List<NodeClassEnum> classes)
        {
            NodeTypeReferencePtr type = types[typeName];
            if (type != null)
                foreach (int value in GetClasses(type.ToPointer()))
                    classes.Add((NodeClassEnum)value);
        }

        public static unsafe void GetInfillClassEnumList(InfillTypeReferenceList types, string typeName, List<InfillClassEnum> classes)
        {
            InfillTypeReferencePtr type = types[typeName];
            if (type != null)
                foreach (int value in GetClasses(type.ToPointer()))
                    classes.Add((InfillClassEnum)value);
        }

        /// <summary>
        /// Reads the count once, then fetches indexes 0 to count-1; a count of zero or less gives
        /// an empty list.
        /// </summary>
        private static unsafe List<int> GetClasses(H_FrameworkTypeReference* type)
        {
            var values = new List<int>();
            int count = Module1.TypeReference_GetClassCount(type);
            for (int i = 0; i < count; i++)
                values.Add(Module1.TypeReference_GetClass(type, i));
            return values;
        }
    }
}
