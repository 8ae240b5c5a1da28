using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Kernel.dotnet.Utils
{
    /// <summary>
    /// Binds serialized types by assembly simple name and type name, whatever version, culture or
    /// key the stream names, so data written by another build still loads.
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
                if (type != null) return type;
            }
            return Type.GetType(typeName + ", " + simpleName);
        }
    }
}
