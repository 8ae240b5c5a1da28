/*
 * Treats a shape model as a window model: WindowModelPointer casts the inherited H_ShapeModel
 * pointer to H_WindowModel.
 */
namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 856, DefaultLabel = "Window Model")]
    public class WindowModel : ShapeModel
    {
        public unsafe WindowModel(H_ShapeModel* t) : base(t) { }
        private unsafe H_WindowModel* WindowModelPointer()
        {
            return (H_WindowModel*)(pointer);
        }
    }
}
