/*
 * Wraps a native HWindAndSnowResults and reads four values from native code on every access; the
 * base class holds the pointer and frees it.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 664, DefaultLabel = "Wind And Snow Results")]
    public class WindAndSnowResults : NativeResultsBase
    {
        public unsafe WindAndSnowResults(HWindAndSnowResults* t) : base(t) { }
        private List<WindAndSnowResultsPanel> _panels = null;
        [ContextProperty(TranslateID = 827, DefaultLabel = "Wind Pressure (daN/m2)")]
        public unsafe double WindPressure
        {
            get
            {
                // Drops the sign and scales by 0.1; for example, a native -450 becomes 45.
                // SnowPressure applies the same two steps.
                double _ret_val_0 = Math.Abs(Module1.wye(pointer)) * 0.1;
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 828, DefaultLabel = "Snow Pressure (daN/m2)")]
        public unsafe double SnowPressure
        {
            get
            {
                double _ret_val_0 = Math.Abs(Module1.wyf(pointer)) * 0.1;
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 829, DefaultLabel = "Cpe Cpi Maximum Facade")]
        public unsafe double CpeCpiMaxFacade
        {
            get
            {
                // The Cpe Cpi values come back as read, with their sign and scale unchanged.
                double _ret_val_0 = Module1.wyg(pointer);
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 830, DefaultLabel = "Cpe Cpi Maximum Roof")]
        public unsafe double CpeCpiMaxRoof
        {
            get
            {
                double _ret_val_0 = Module1.wyh(pointer);
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
    }
}
