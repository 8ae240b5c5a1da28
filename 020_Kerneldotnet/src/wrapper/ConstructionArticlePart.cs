/*
 * Reads price, size, discount, margin and quantity for an article part. Its native pointer is
 * stored in the Part base as an H_Part pointer and cast back to H_ConstructionArticlePart on each
 * access. Price, Discount and Margin first go through Module1.vhy. Nothing is cached, so every
 * read queries native code.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 110, DefaultLabel = "Construction Article Part")]
    public class ConstructionArticlePart : Part
    {
        [ContextProperty(TranslateID = 111, DefaultLabel = "Price")]
        public unsafe double Price
        {
            get
            {
                // Three calls chain here: vhy's result goes to vhu, whose result goes to vid.
                double price = Module1.vid(Module1.vhu(Module1.vhy((global::H_ConstructionArticlePart*)this.pointer)));
                GC.KeepAlive(this);
                return price;
            }
        }

        [ContextProperty(TranslateID = 112, DefaultLabel = "Height")]
        public unsafe double Height
        {
            get
            {
                double height = Module1.vib((global::H_ConstructionArticlePart*)this.pointer);
                GC.KeepAlive(this);
                return height;
            }
        }

        [ContextProperty(TranslateID = 65, DefaultLabel = "Width")]
        public unsafe double Width
        {
            get
            {
                double width = Module1.via((global::H_ConstructionArticlePart*)this.pointer);
                GC.KeepAlive(this);
                return width;
            }
        }

        [ContextProperty(TranslateID = 113, DefaultLabel = "Discount")]
        public unsafe double Discount
        {
            get
            {
                // vhv returns a pointer; dereferencing it copies the current double, so later
                // native changes do not update the returned value.
                double discount = *Module1.vhv(Module1.vhy((global::H_ConstructionArticlePart*)this.pointer));
                GC.KeepAlive(this);
                return discount;
            }
        }

        [ContextProperty(TranslateID = 114, DefaultLabel = "Margin")]
        public unsafe double Margin
        {
            get
            {
                // Same copy-on-read pattern as Discount, through vhw.
                double margin = *Module1.vhw(Module1.vhy((global::H_ConstructionArticlePart*)this.pointer));
                GC.KeepAlive(this);
                return margin;
            }
        }

        [ContextProperty(TranslateID = 64, DefaultLabel = "Quantity")]
        public unsafe int Quantity
        {
            get
            {
                int articleQuantity = Module1.vhz((global::H_ConstructionArticlePart*)this.pointer);
                GC.KeepAlive(this);
                return articleQuantity;
            }
        }

        /// <summary>
        /// The constructor casts to H_Part so the base class can hold the pointer. Every property
        /// casts it back, so the pointer must really address an H_ConstructionArticlePart.
        /// </summary>
        public unsafe ConstructionArticlePart(global::H_ConstructionArticlePart* p)
            : base((global::H_Part*)p)
        { }

        private unsafe global::H_ConstructionArticlePart* ConstructionArticlePointer()
        {
            return (global::H_ConstructionArticlePart*)this.pointer;
        }
    }
}
