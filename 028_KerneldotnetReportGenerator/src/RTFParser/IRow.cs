/*
 * A parsed RTF table row with its cells and variables, RTF output to a generator, container lookup
 * by ID, and cloning.
 */
using System.Collections.Generic;

namespace Kernel.dotnet.ReportGenerator.RTFParser
{
    public interface IRow
    {
        Table Parent { get; }
        int Index { get; }
        List<ICell> Cells { get; }
        List<Variable> Variables { get; set; }
        void Generate(IStringGenerator rtf);
        List<Container> GetContainers();
        Container GetContainerByID(int id);
        IRow Clone();
    }
}
