/*
 * Reads a point load from native code: the base class stores the H_StaticPointLoad pointer as
 * H_StaticLoad, and StaticLoadPointPointer casts it back for the type-specific calls. Forces come
 * from the wsd sub-object and moments from the wsw sub-object, each split into X, Y and Z by
 * separate accessors. Values are fetched anew on every read.
 */
using System;
using System.Drawing;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 690, DefaultLabel = "Static Load Point")]
    public class StaticLoadPoint : StaticLoad
    {
        /// <summary>
        /// StaticLoadPointPointer's cast relies on this constructor taking only an
        /// H_StaticPointLoad.
        /// </summary>
        public unsafe StaticLoadPoint(H_StaticPointLoad* t) : base((H_StaticLoad*)t) { }

        [ContextProperty(TranslateID = 678, DefaultLabel = "Safety Factor")]
        public unsafe double SafetyFactor
        {
            get
            {
                // Uses the base-typed pointer directly, through the same wst call as
                // StaticLoadLine.
                double _ret_val_0 = Module1.wst(pointer);
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 177, DefaultLabel = "Distance")]
        public unsafe double Distance
        {
            get
            {
                // A point load has a single distance, read with wsf, where a line load has a start
                // and an end distance.
                double _ret_val_0 = Module1.wsf(StaticLoadPointPointer());
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 691, DefaultLabel = "Force X")]
        public unsafe double ForceX
        {
            get
            {
                // wsd then wsb; the wsb, wsc and wse trio is the same one that splits line-load
                // forces.
                double _ret_val_0 = Module1.wsb(Module1.wsd(StaticLoadPointPointer()));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 692, DefaultLabel = "Force Y")]
        public unsafe double ForceY
        {
            get
            {
                double _ret_val_0 = Module1.wsc(Module1.wsd(StaticLoadPointPointer()));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 693, DefaultLabel = "Force Z")]
        public unsafe double ForceZ
        {
            get
            {
                double _ret_val_0 = Module1.wse(Module1.wsd(StaticLoadPointPointer()));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 694, DefaultLabel = "Moment X")]
        public unsafe double MomentX
        {
            get
            {
                // Moments use their own accessors on wsw: wsx for X, wsv for Y and wsu for Z, so
                // the call names don't follow the axis order.
                double _ret_val_0 = Module1.wsx(Module1.wsw(StaticLoadPointPointer()));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 695, DefaultLabel = "Moment Y")]
        public unsafe double MomentY
        {
            get
            {
                double _ret_val_0 = Module1.wsv(Module1.wsw(StaticLoadPointPointer()));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 696, DefaultLabel = "Moment Z")]
        public unsafe double MomentZ
        {
            get
            {
                double _ret_val_0 = Module1.wsu(Module1.wsw(StaticLoadPointPointer()));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        /// <summary>
        /// Unchecked reinterpretation of the inherited pointer, valid for objects made by this
        /// class's constructor.
        /// </summary>
        private unsafe H_StaticPointLoad* StaticLoadPointPointer()
        {
            return (H_StaticPointLoad*)(pointer);
        }
    }
}
