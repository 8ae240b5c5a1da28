/*
 * Reads a frame position's edge, order, frame type and frame order from native code, returning
 * fixed defaults when the pointer is null. Equals compares these four values. Two wrappers of
 * different native objects can therefore be equal, unlike with PointersAreEquals in the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1102, DefaultLabel = "Frame Position")]
    public class FramePosition : FramePositionBase
    {
        public unsafe FramePosition(H_FramePosition* t) : base(t) { }
        [ContextProperty(TranslateID = 165, DefaultLabel = "Position")]
        public unsafe EdgePosition Position
        {
            get
            {
                if (this.pointer != null)
                {
                    HEdgePosition hEdgePosition = Module1.vkr(pointer);
                    GC.KeepAlive(this);
                    // The native enum is cast to EdgePosition by its numeric value, so both enums
                    // must keep matching members.
                    return (EdgePosition)hEdgePosition;
                }
                GC.KeepAlive(this);
                return EdgePosition.unknown;
            }
        }

        [ContextProperty(TranslateID = 490, DefaultLabel = "Order")]
        public unsafe int Order
        {
            get
            {
                if (this.pointer != null)
                {
                    int order = Module1.vkq(pointer);
                    GC.KeepAlive(this);
                    return order;
                }
                GC.KeepAlive(this);
                return 0;
            }
        }

        [ContextProperty(TranslateID = 1103, DefaultLabel = "Frame Type")]
        public unsafe ArticleType FrameType
        {
            get
            {
                if (this.pointer != null)
                {
                    global::ArticleType1Type articleType1Type = Module1.vkp(pointer);
                    GC.KeepAlive(this);
                    return (ArticleType)articleType1Type;
                }
                GC.KeepAlive(this);
                // With a null pointer the frame type falls back to ADDITIONALS, while Position
                // falls back to unknown and both orders to 0.
                return ArticleType.ADDITIONALS;
            }
        }

        [ContextProperty(TranslateID = 1104, DefaultLabel = "Frame Order")]
        public unsafe int FrameOrder
        {
            get
            {
                if (this.pointer == null)
                {
                    GC.KeepAlive(this);
                    return 0;
                }
                int frameOrder = Module1.vko(pointer);
                GC.KeepAlive(this);
                return frameOrder;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            FramePosition framePosition = obj as FramePosition;
            // Null and any non-FramePosition object give false.
            if (framePosition == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            // False as soon as Position, Order or FrameOrder differs; otherwise the result is
            // whether FrameType matches. Two wrappers with null pointers are equal, since all four
            // defaults match.
            bool areEqual = (this.Position != framePosition.Position || this.Order != framePosition.Order || this.FrameOrder != framePosition.FrameOrder ? false : this.FrameType == framePosition.FrameType);
            GC.KeepAlive(this);
            return areEqual;
        }
    }
}
