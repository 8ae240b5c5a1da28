using System;

namespace Kernel.dotnet.Wireframe
{
    public class ParametricFactory : IParametricFactory
    {
        public static string BlockNamespace = "Kernel.dotnet.ParametricBlocks" ;
        public static IParametricFactory Instance = new ParametricFactory();

        public object CreateClassInstance(string pClassName)
        {
            // Stored name redirected to the class that now implements it.
            if (pClassName == "FullAccessWindowDoubleVtxMain")
                pClassName = "FullAccessWindowInfillCenter";
            // The assembly-qualified name makes the lookup search that assembly rather than only
            // the caller's; where the blocks are built into this assembly, this one is searched.
            Type type = Type.GetType(string.Format("{0}.{1}, Kernel.dotnet.ParametricBlocks", BlockNamespace, pClassName))
                ?? typeof(ParametricFactory).Assembly.GetType(string.Format("{0}.{1}", BlockNamespace, pClassName));
            if (type == null)
            {
                throw new Exception(string.Format("Type {0}.{1} not found." , BlockNamespace, pClassName));
            }
            // The type needs a public parameterless constructor, otherwise this throws.
            return Activator.CreateInstance(type);
        }

    }
}
