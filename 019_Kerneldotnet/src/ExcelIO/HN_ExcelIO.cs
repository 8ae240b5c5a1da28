using MelbeTro;

namespace Kernel.dotnet.ExcelIO
{
    /// <summary>
    /// Has no members beyond its constructor.
    /// </summary>
    public class HN_ExcelIO
    {
        public HN_ExcelIO() { }
    }
}
