namespace Kernel.dotnet.Wireframe
{
    public partial class WireframeEdge
    {
        /// <summary>The edge is shown in the framework: it still belongs to a group of the model.</summary>
        public bool IsVisible
        {
            get { return IsAttached; }
        }
    }
}
