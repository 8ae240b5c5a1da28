/*
 * A plain holder pairing a name with text, number and sum cell-style wrappers; it frees nothing
 * itself.
 */
using System.Runtime.CompilerServices;

namespace Kernel.dotnet
{
    public class HN_ExcelEntryStyle
    {
        public string name;
        public HN_ExcelCellStylePtr TextStyle;
        public HN_ExcelCellStylePtr NumberStyle;
        public HN_ExcelCellStylePtr SumStyle;
    }
}
