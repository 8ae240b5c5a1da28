/*
 * Gives HN_ExcelIO a public constructor that does no work.
 */
using MelbeTro;

namespace Kernel.dotnet.ExcelIO
{
    public partial class HN_ExcelIO
    {
        public HN_ExcelIO() { }
    }
}
