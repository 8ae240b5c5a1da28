/*
 * Reads a line load's values from native code for display. The constructor widens the
 * H_StaticLineLoad pointer to H_StaticLoad for the base class, and the getters narrow it back
 * through StaticLoadLinePointer before calling Module1. Start forces come from the wsq sub-object
 * and end forces from wsp, each split into X, Y and Z by the same wsb, wsc and wse accessors.
 * Every getter queries native code on each read; nothing is cached.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 677, DefaultLabel = "Static Load Line")]
    public class StaticLoadLine : StaticLoad
    {
        /// <summary>
        /// The cast back in StaticLoadLinePointer holds only because this constructor accepts
        /// nothing but an H_StaticLineLoad.
        /// </summary>
        public unsafe StaticLoadLine(H_StaticLineLoad* t) : base((H_StaticLoad*)t) { }

        [ContextProperty(TranslateID = 678, DefaultLabel = "Safety Factor")]
        public unsafe double SafetyFactor
        {
            get
            {
                // Passes the base-typed pointer unchanged; StaticLoadPoint reads its safety factor
                // through the same wst call.
                double _ret_val_0 = Module1.wst(pointer);
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 679, DefaultLabel = "Distance (start)")]
        public unsafe double DistanceStart
        {
            get
            {
                // DistanceStart and DistanceEnd use separate calls, wss and wsr, both on the
                // narrowed line-load pointer.
                double _ret_val_0 = Module1.wss(StaticLoadLinePointer());
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 680, DefaultLabel = "Distance (end)")]
        public unsafe double DistanceEnd
        {
            get
            {
                double _ret_val_0 = Module1.wsr(StaticLoadLinePointer());
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 684, DefaultLabel = "Force X (start)")]
        public unsafe double ForceXStart
        {
            get
            {
                // Two native calls in a row: wsq yields the start-side value and wsb reads its X
                // part; ForceYStart and ForceZStart keep wsq and swap in wsc and wse.
                double _ret_val_0 = Module1.wsb(Module1.wsq(StaticLoadLinePointer()));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 685, DefaultLabel = "Force Y (start)")]
        public unsafe double ForceYStart
        {
            get
            {
                double _ret_val_0 = Module1.wsc(Module1.wsq(StaticLoadLinePointer()));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 686, DefaultLabel = "Force Z (start)")]
        public unsafe double ForceZStart
        {
            get
            {
                double _ret_val_0 = Module1.wse(Module1.wsq(StaticLoadLinePointer()));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 687, DefaultLabel = "Force X (end)")]
        public unsafe double ForceXEnd
        {
            get
            {
                // End forces repeat the start pattern with wsp in place of wsq.
                double _ret_val_0 = Module1.wsb(Module1.wsp(StaticLoadLinePointer()));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 688, DefaultLabel = "Force Y (end)")]
        public unsafe double ForceYEnd
        {
            get
            {
                double _ret_val_0 = Module1.wsc(Module1.wsp(StaticLoadLinePointer()));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 689, DefaultLabel = "Force Z (end)")]
        public unsafe double ForceZEnd
        {
            get
            {
                double _ret_val_0 = Module1.wse(Module1.wsp(StaticLoadLinePointer()));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        /// <summary>
        /// Reinterprets the inherited pointer without a check; this is correct as long as the
        /// object was built through this class's constructor.
        /// </summary>
        private unsafe H_StaticLineLoad* StaticLoadLinePointer()
        {
            return (H_StaticLineLoad*)(pointer);
        }
    }
}
