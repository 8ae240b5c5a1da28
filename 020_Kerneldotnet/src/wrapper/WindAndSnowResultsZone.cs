/*
 * Reads a wind and snow zone's values from native code on every access; the base class holds the
 * pointer and frees it through delete.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 834, DefaultLabel = "Wind And Snow Results Zone")]
    public class WindAndSnowResultsZone : NativeZoneBase
    {
        public unsafe WindAndSnowResultsZone(HWindAndSnowResultsZone* t) : base(t) { }
        [ContextProperty(TranslateID = 835, DefaultLabel = "Wind")]
        public unsafe double Wind
        {
            get
            {
                // Wind and Snow are returned unscaled, unlike the pressures in WindAndSnowResults.
                double _ret_val_0 = (Module1.wyp(pointer));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 836, DefaultLabel = "Snow")]
        public unsafe double Snow
        {
            get
            {
                double _ret_val_0 = (Module1.wyo(pointer));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
        [ContextProperty(TranslateID = 52, DefaultLabel = "Name")]
        public unsafe string Name
        {
            get
            {
                sbyte* _ret_val_0 = (Module1.wyq(pointer));
                // Copies the null-terminated byte string at the returned address into a new
                // managed string; a null address yields an empty string.
                string _ret_val_1 = new string(_ret_val_0);
                GC.KeepAlive(this);
                return _ret_val_1;
            }
        }
        [ContextProperty(TranslateID = 837, DefaultLabel = "Is Wind And Snow")]
        public unsafe bool IsSnowAndWind
        {
            get
            {
                // Convert.ToBoolean makes a numeric result true when it is nonzero.
                System.Boolean _ret_val_0 = Convert.ToBoolean(Module1.wyn(pointer));
                GC.KeepAlive(this);
                return _ret_val_0;
            }
        }
    }
}
