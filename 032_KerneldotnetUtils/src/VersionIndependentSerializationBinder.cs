using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Kernel.dotnet.Utils
{
    /// <summary>
    /// Binds serialized types by assembly simple name and type name, whatever version, culture or
    /// key the stream names, so data written by another build still loads. Only the program's own
    /// types and the plain framework types its stored data holds are bound; any other is refused.
    /// </summary>
    public sealed class VersionIndependentSerializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            string simpleName = new AssemblyName(assemblyName).Name;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.GetName().Name != simpleName) continue;
                Type type = assembly.GetType(typeName);
                if (type != null) return Stored(type, typeName);
            }
            return Stored(Type.GetType(typeName + ", " + simpleName), typeName);
        }

        // A null would let the formatter load the type itself, so an unknown type is refused too.
        private static Type Stored(Type type, string typeName)
        {
            if (type != null && IsStoredDataType(type)) return type;
            throw new SerializationException("Type '" + typeName + "' is not part of the program's stored data.");
        }

        private static bool IsStoredDataType(Type type)
        {
            if (type.HasElementType) return IsStoredDataType(type.GetElementType());
            if (type.IsGenericType && !type.GetGenericArguments().All(IsStoredDataType)) return false;
            return type.Assembly == typeof(VersionIndependentSerializationBinder).Assembly
                || type.Assembly == typeof(object).Assembly && (type.IsPrimitive || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid) || type.Namespace == "System.Collections.Generic");
        }
    }
}
