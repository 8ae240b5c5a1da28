/*
 * Wraps a native one-pane shape model, reusing the ShapeModel pointer and viewing it as
 * H_OnePaneModel.
 */
namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID=0x1e6, DefaultLabel="One Pane Model")]
    public class OnePaneModel : ShapeModel
    {
        public unsafe OnePaneModel(H_ShapeModel* t) : base(t) { }
        private SupportsFixations _supportsFixations;

        private unsafe H_OnePaneModel* OnePaneModelPointer() => 
            ((H_OnePaneModel*) this.pointer);
    }
}
