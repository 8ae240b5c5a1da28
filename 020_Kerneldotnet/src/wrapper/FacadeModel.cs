/*
 * Treats a shape-model pointer as a facade model, offering only a private cast to H_FacadeModel
 * and a supports-fixations field.
 */
namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 150, DefaultLabel = "Facade Model")]
    public class FacadeModel : ShapeModel
    {
        public unsafe FacadeModel(H_ShapeModel* t) : base(t) { }
        private SupportsFixations _supportsFixations;

        private unsafe global::H_FacadeModel* FacadeModelPointer()
        {
            return (global::H_FacadeModel*)this.pointer;
        }
    }
}
