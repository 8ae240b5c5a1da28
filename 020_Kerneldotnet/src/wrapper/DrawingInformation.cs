/*
 * Wraps a native drawing-information pointer: the render-mode query passes that pointer to a
 * native call, and releasing forwards to the held drawing when one is set.
 */
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{

    [ContextClass(TranslateID = 133, DefaultLabel = "Drawing Information")]
    public class DrawingInformation : IEntryPoint
    {
        unsafe private global::H_DrawingInformation* pointer = null;
        private ImageDrawing _drawing = null;
        public bool UpdateDrawing = true;

        unsafe public DrawingInformation(global::H_DrawingInformation* p)
        {
            pointer = p;
        }
    
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetRenderModeFromDrawingInfo()
        {
            // The stored pointer is passed as is, so a null pointer from construction reaches the
            // native call.
            return Module1.vjm(pointer);
        }
    
        public virtual void ReleaseComponents()
        {
            // Nothing is released when no drawing is held.
            if (_drawing != null)
                _drawing.ReleaseComponents();
        }
    }
}
