/*
 * Wraps a native HWindAndSnowResultsDirection, whose pointer the base class owns and frees, and
 * reads its ID from native code on every access.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 831, DefaultLabel = "Wind And Snow Results Direction")]
    public class WindAndSnowResultsDirection : NativeDirectionBase
    {
        public unsafe WindAndSnowResultsDirection(HWindAndSnowResultsDirection* t) : base(t) { }
        private List<WindAndSnowResultsZone> _zones = null;
        [ContextProperty(TranslateID = 129, DefaultLabel = "ID")]
        public unsafe int ID
        {
            get
            {
                int _ret_val_0 = (Module1.wyk(pointer));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
    }
}
