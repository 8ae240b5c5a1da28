namespace Kernel.dotnet.wrapper
{
    /// <summary>One row of the supports and fixations results.</summary>
    public class SupportFixationsRowResults : NativeFixationRowResultBase
    {
        public unsafe SupportFixationsRowResults(global::H_SupportsFixationRowResult* t) : base(t)
        {
        }
    }
}
