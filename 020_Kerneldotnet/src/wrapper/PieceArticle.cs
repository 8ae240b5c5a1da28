/*
 * Presents a native piece article to the context layer: its code, package unit, quantity, exact
 * quantity and weight per unit are read from the kernel on each access, while its surface finish
 * wrapper is built once and reused. Freeing the native article goes through the inherited Release.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 564, DefaultLabel = "Piece Article")]
    public class PieceArticle : NativeArticleHandle
    {
        public unsafe PieceArticle(H_PieceArticle* t) : base(t) { }
        private SurfaceFinish _surfaceFinish;

        [ContextProperty(TranslateID = 2, DefaultLabel = "Code")]
        public unsafe string ID
        {
            get
            {
                // The property named ID returns the article code, converted through ToCharPointer
                // and copied into a managed string.
                string result = new string(ProjectLink.ToCharPointer(ProjectLink.PieceArticle_GetCode(pointer)));
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 565, DefaultLabel = "Package Unit")]
        public unsafe int PackageUnit
        {
            get
            {
                int result = ProjectLink.PieceArticle_GetNumericVariables_UnitPackage_Value(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
        public unsafe int Quantity
        {
            get
            {
                // Quantity comes back as an int, while ExactQuantity reads a separate double
                // variable.
                int result = ProjectLink.PieceArticle_GetNumericVariables_Quantity_Value(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 566, DefaultLabel = "Exact Quantity")]
        public unsafe double ExactQuantity
        {
            get
            {
                double result = ProjectLink.PieceArticle_GetNumericVariables_ExactQuantity_Value(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 567, DefaultLabel = "Weight Per Unit")]
        public unsafe double WeightPerUnit
        {
            get
            {
                double result = ProjectLink.PieceArticle_GetNumericVariables_WeightPerUnit_Value(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 71, DefaultLabel = "Surface Finish")]
        public unsafe SurfaceFinish SurfaceFinish
        {
            get
            {
                // Built on first read from PieceArticle_GetItem and cached, so later reads return
                // the same wrapper; the inherited Release does not touch this cached object.
                if (_surfaceFinish == null)
                {
                    _surfaceFinish = new SurfaceFinish(ProjectLink.PieceArticle_GetItem(pointer));
                }
                GC.KeepAlive(this);
                return _surfaceFinish;
            }
        }
    }
}
