namespace Kernel.dotnet.wrapper
{
    /// <summary>The wind and snow results of one panel.</summary>
    public class WindAndSnowResultsPanel : NativePanelBase
    {
        public unsafe WindAndSnowResultsPanel(global::HWindAndSnowResultsPanel* t) : base(t)
        {
        }
    }
}
