namespace Kernel.dotnet.wrapper
{
    /// <summary>The supports and fixations that a static model's results give.</summary>
    public class SupportsFixations : NativeFixationsResultBase
    {
        public unsafe SupportsFixations(global::H_SupportsFixationsResult* t) : base(t)
        {
        }

        public unsafe SupportsFixations() : base(null)
        {
        }
    }
}
