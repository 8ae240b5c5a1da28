namespace Kernel.dotnet.wrapper
{
    /// <summary>One sheet of a metal sheet result.</summary>
    public class MetalSheetDetail : ResultSheetDetailBase
    {
        public unsafe MetalSheetDetail(global::ResultSheetDetail* t) : base(t)
        {
        }
    }
}
