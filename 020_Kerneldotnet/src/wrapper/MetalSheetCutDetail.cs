namespace Kernel.dotnet.wrapper
{
    /// <summary>One cut of a metal sheet.</summary>
    public class MetalSheetCutDetail : ResultCutDetailBase
    {
        public unsafe MetalSheetCutDetail(global::ResultCutDetail* t) : base(t)
        {
        }
    }
}
