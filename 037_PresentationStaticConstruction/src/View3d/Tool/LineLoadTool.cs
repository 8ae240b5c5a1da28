/*
 * Declares a multi-tool element built from the shared MultiTool and an element type tag. Its
 * initialisation, creation and input handlers all have empty bodies, so the start, stop, click and
 * move events that MultiTool forwards to it leave the scene unchanged.
 */
namespace Presentation.StaticConstruction.View3d.Tool
{
    public class LineLoadTool : MultiToolElement
    {
        public LineLoadTool(MultiTool multiTool) : base(MultiToolElementType.PointLoad, multiTool)
        {
        }

        public void Initialize(LineLoadView3dGroup group, Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.Static3DFramework framework)
        {
          
        }

        protected override void OnEnabledChanged(bool enabled)
        {

        }

        public void CreateLineLoad()
        {

        }

        public override void OnToolStart()
        {
       
        }

        public override void OnToolStop()
        {
          
        }
        public override void OnLeftButtonUp(Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F pMousepos)
        {
            
        }

        public override void OnMouseMove(Kernel.dotnet.MathUtils.LinearAlgebra.Vect2F mousepos, System.Windows.Forms.MouseButtons buttons)
        {
           
        }
    }
}
