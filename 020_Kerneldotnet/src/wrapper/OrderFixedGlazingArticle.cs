/*
 * Reads a fixed glazing order line from native memory through the inherited order article pointer,
 * which OrderFixedGlazingArticlePointer reinterprets as H_OrderFixedGlazing*. Dimensions, flags
 * and shape come from single Module1 calls, and the glass values all go through Module1.wjz
 * applied to different sub-handles. Prices combine a per-unit native price, a rounding digit count
 * and the quantity. Release first releases the cached _drawing through ReleaseComponents and then
 * calls OrderArticleBase.Release, which frees no native memory. Every getter ends with
 * GC.KeepAlive(this) so the wrapper outlives the native reads.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 518, DefaultLabel = "Order Fixed Glazing")]
    public partial class OrderFixedGlazingArticle : OrderArticle
    {
        /// <summary>
        /// Drawing wrapper released by ReleaseComponents whenever it is set.
        /// </summary>
        private ImageDrawing _drawing;
        private ImageDrawing _steppedDrawing;
        private ImageDrawing _steppedDimensionsDrawing;

        [ContextProperty(TranslateID = 523, DefaultLabel = "Area")]
        public unsafe double Area
        {
            get
            {
                double returnResult = Module1.wke(OrderFixedGlazingArticlePointer());
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 524, DefaultLabel = "Rectangle Area")]
        public unsafe double RectangleArea
        {
            get
            {
                double returnResult = Module1.wkd(OrderFixedGlazingArticlePointer());
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 65, DefaultLabel = "Width")]
        public unsafe double Width
        {
            get
            {
                double returnResult = Module1.wkc(OrderFixedGlazingArticlePointer());
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 112, DefaultLabel = "Height")]
        public unsafe double Height
        {
            get
            {
                H_OrderFixedGlazing* ptr;
                // ptr is assigned inside the first argument; C# evaluates arguments left to right,
                // so wkb receives the same pointer. The larger height wins: Height1 1200 and
                // Height2 1350 give 1350.
                double returnResult = Math.Max(Module1.wka(ptr = OrderFixedGlazingArticlePointer()), Module1.wkb(ptr));
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 992, DefaultLabel = "Height n°1")]
        public unsafe double Height1
        {
            get
            {
                double returnResult = Module1.wka(OrderFixedGlazingArticlePointer());
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 993, DefaultLabel = "Height n°2")]
        public unsafe double Height2
        {
            get
            {
                double returnResult = Module1.wkb(OrderFixedGlazingArticlePointer());
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 551, DefaultLabel = "Psi (W/mK)")]
        public unsafe double Psi
        {
            get
            {
                // wjy supplies the handle and wjz reads the number from it; FassadePsi, CustomPsi,
                // TL, G and Ug use the same wjz reader on the handles from wjx, wjw, wjv, wju and
                // wjt.
                double returnResult = Module1.wjz(Module1.wjy(OrderFixedGlazingArticlePointer()));
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1117, DefaultLabel = "Fassade Psi (W/mK)")]
        public unsafe double FassadePsi
        {
            get
            {
                double returnResult = Module1.wjz(Module1.wjx(OrderFixedGlazingArticlePointer()));
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1092, DefaultLabel = "Custom Psi (W/mK)")]
        public unsafe double CustomPsi
        {
            get
            {
                double returnResult = Module1.wjz(Module1.wjw(OrderFixedGlazingArticlePointer()));
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 526, DefaultLabel = "TL")]
        public unsafe double TL
        {
            get
            {
                double returnResult = Module1.wjz(Module1.wjv(OrderFixedGlazingArticlePointer()));
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 527, DefaultLabel = "G")]
        public unsafe double G
        {
            get
            {
                double returnResult = Module1.wjz(Module1.wju(OrderFixedGlazingArticlePointer()));
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 528, DefaultLabel = "Ug")]
        public unsafe double Ug
        {
            get
            {
                double returnResult = Module1.wjz(Module1.wjt(OrderFixedGlazingArticlePointer()));
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 529, DefaultLabel = "Number Info")]
        public unsafe int NumberInfo
        {
            get
            {
                int returnResult = Module1.wjs(OrderFixedGlazingArticlePointer());
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
        public unsafe int Quantity
        {
            get
            {
                // Quantity comes from the base pointer through Module1.wjd, and both total prices
                // multiply by this same count.
                int returnResult = Module1.wjd(pointer);
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 514, DefaultLabel = "Total Gross Price")]
        public unsafe double TotalGrossPrice
        {
            get
            {
                int returnResult = Module1.wjd(pointer);
                GC.KeepAlive(this);
                // The unit price is rounded before multiplying. With 2 digits, a unit of 10.126
                // becomes 10.13 and three pieces give 30.39, not the 30.38 that rounding 30.378
                // would give.
                return UnitGrossPrice * returnResult;
            }
        }

        [ContextProperty(TranslateID = 515, DefaultLabel = "Unit Gross Price")]
        public unsafe double UnitGrossPrice
        {
            get
            {
                // The only difference from UnitNetPrice is the second wjc argument, 0 here and 1
                // there. The vvr result is rounded to the digit count from vvt(vth(vvs())), and
                // Math.Round throws ArgumentOutOfRangeException if that count is below 0 or above
                // 15.
                double returnResult = Math.Round(Module1.vvr(Module1.wjc(pointer, 0)), Module1.vvt(Module1.vth(Module1.vvs())));
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 516, DefaultLabel = "Total Net Price")]
        public unsafe double TotalNetPrice
        {
            get
            {
                int returnResult = Module1.wjd(pointer);
                GC.KeepAlive(this);
                return UnitNetPrice * returnResult;
            }
        }

        [ContextProperty(TranslateID = 517, DefaultLabel = "Unit Net Price")]
        public unsafe double UnitNetPrice
        {
            get
            {
                double returnResult = Math.Round(Module1.vvr(Module1.wjc(pointer, 1)), Module1.vvt(Module1.vth(Module1.vvs())));
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1207, DefaultLabel = "Has included georgian bar")]
        public unsafe bool HasIncludedGeorgianBar
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // wjr fetches the georgian bar holder and wjq tests it; GeorgianBarColor uses the
                // same pair to decide whether to read a color.
                bool returnResult = Module1.wjq(Module1.wjr(OrderFixedGlazingArticlePointer()));
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1209, DefaultLabel = "Is Stepped glass?")]
        public unsafe bool IsSteppedGlass
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool returnResult = Module1.wjn(OrderFixedGlazingArticlePointer());
                GC.KeepAlive(this);
                return returnResult;
            }
        }

        [ContextProperty(TranslateID = 1271, DefaultLabel = "Georgian bar color")]
        public unsafe ImagePictureRGB GeorgianBarColor
        {
            get
            {
                H_GeorgianBarDataHolder* ptr;
                if (Module1.wjq(ptr = Module1.wjr(OrderFixedGlazingArticlePointer())))
                {
                    // The packed int is read three times from wjj(ptr) and split by bits: the
                    // first constructor argument gets bits 0-7, the second bits 8-15 through the
                    // ushort cast and shift, the third bits 16-23 through the shift and byte cast.
                    // For 0x00FF8040 that gives 0x40, 0x80 and 0xFF.
                    uint packedBlue = (uint)(*(int*)Module1.wjj(ptr));
                    uint packedGreen = (uint)(*(int*)Module1.wjj(ptr));
                    ImagePictureRGB returnResult = new ImagePictureRGB((byte)(*(int*)Module1.wjj(ptr)), (byte)((ushort)packedGreen >> 8), (byte)(packedBlue >> 16));
                    GC.KeepAlive(this);
                    return returnResult;
                }

                // Without a georgian bar the color falls back to all-zero components rather than
                // null.
                ImagePictureRGB returnResult2 = new ImagePictureRGB(0, 0, 0);
                GC.KeepAlive(this);
                return returnResult2;
            }
        }

        [ContextProperty(TranslateID = 530, DefaultLabel = "Shape")]
        public unsafe GlassShape Shape
        {
            get
            {
                // The cast to GlassShape keeps the numeric value, so GlassShape must number its
                // members the same way as GEOM_SHAPE_TYPE_T.
                GEOM_SHAPE_TYPE_T returnResult = Module1.wjh(OrderFixedGlazingArticlePointer());
                GC.KeepAlive(this);
                return (GlassShape)returnResult;
            }
        }

        public override void Release()
        {
            // Components are released before base.Release. ReleaseComponents is not virtual, so
            // this call runs this class's version even on a derived object.
            ReleaseComponents();
            base.Release();
        }

        public void ReleaseComponents()
        {
            // Only _drawing is released here; a null field is skipped.
            ImageDrawing defaultDrawing = _drawing;
            if (defaultDrawing != null)
            {
                defaultDrawing.Release();
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The glazing pointer is stored as an H_OrderArticle*, and OrderFixedGlazingArticlePointer
        /// casts the same address back, so the pointer passed here must point to an
        /// H_OrderFixedGlazing.
        /// </summary>
        public unsafe OrderFixedGlazingArticle(H_OrderFixedGlazing* p) : base((H_OrderArticle*)p)
        {
        }

        private unsafe H_OrderFixedGlazing* OrderFixedGlazingArticlePointer()
        {
            return (H_OrderFixedGlazing*)pointer;
        }
    }
}
