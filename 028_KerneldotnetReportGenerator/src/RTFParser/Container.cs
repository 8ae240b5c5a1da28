/*
 * Abstract base for parsed report containers such as tables. It holds the parent link, the
 * RTFManager helper, an optional LoopableField, a deletion flag and variables, and leaves
 * initialization, container lookup, RTF generation and cloning to subclasses.
 */
using Kernel.dotnet.wrapper;
using System.Collections.Generic;

namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    public abstract class Container
    {
        public Container Parent;

        protected RTFManager _helper = null;
        public LoopableField Field;
        public bool IsDeleted;

        public List<Variable> Variables = new List<Variable>();

        public Container(RTFManager helper)
        {
            _helper = helper;
        }

        public abstract void Init();

        public abstract List<Container> GetContainers();

        public abstract Container GetContainerByID(int id);

        public abstract void Generate(IStringGenerator rtf);

        public abstract Container Clone();
    }
}
