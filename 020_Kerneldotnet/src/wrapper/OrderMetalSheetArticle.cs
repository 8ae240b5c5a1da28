/*
 * Extends the fixed glazing wrapper for metal sheet order lines. It stores the metal sheet pointer
 * as a fixed glazing pointer and adds a painted-face count and a cached surface finish that
 * Release frees.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1282, DefaultLabel = "Order Metal Sheet")]
    public partial class OrderMetalSheetArticle : OrderFixedGlazingArticle
    {
        private SurfaceFinish _surfaceFinish;

        public unsafe OrderMetalSheetArticle(H_OrderMetalSheet* p) : base((H_OrderFixedGlazing*)p)
        {
        }

        public override void Release()
        {
            // Releases _surfaceFinish first; base.Release then runs the glazing class's
            // ReleaseComponents for _drawing, and finally OrderArticleBase.Release.
            ReleaseComponents();
            base.Release();
        }

        public void ReleaseComponents()
        {
            SurfaceFinish defaultDrawing = _surfaceFinish;
            if (defaultDrawing != null)
            {
                defaultDrawing.Release();
            }

            GC.KeepAlive(this);
        }

        [ContextProperty(TranslateID = 1181, DefaultLabel = "Number painted faces")]
        public unsafe int NumberPaintedFaces
        {
            get
            {
                // Reads through the pointer cast to H_OrderFixedGlazing*, the same address stored
                // at construction.
                int returnResult = Module1.vyh((H_OrderFixedGlazing*)pointer);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        private unsafe H_OrderMetalSheet* OrderMetalSheetArticlePointer()
        {
            return (H_OrderMetalSheet*)pointer;
        }
    }
}
