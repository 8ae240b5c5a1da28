/*
 * Exposes read-only values of a native glass configuration through the H_GlassConfig pointer held
 * by NativeGlassConfigHandle. Each getter makes one Module1 call with that pointer and keeps the
 * wrapper alive with GC.KeepAlive until the call has returned. It then hands back the raw result
 * with no conversion or caching, so every read goes to the native object again. Nothing here
 * writes to the configuration or frees it: the class has no setters and no Release.
 */
using System;
using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 876, DefaultLabel = "Glass Config")]
    public class GlassConfiguration : NativeGlassConfigHandle
    {
        /// <summary>
        /// Takes the pointer as given. A null pointer is stored and then passed to every later
        /// Module1 call.
        /// </summary>
        public unsafe GlassConfiguration(H_GlassConfig* t) : base(t) { }
        #region Propreties
        [ContextProperty(TranslateID = 878, DefaultLabel = "Is user defined?")]
        public unsafe bool IsUserDefined
        {
            get
            {
                // GC.KeepAlive placed after the call keeps this object reachable until the native
                // read is done.
                var result = Module1.vlr(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 879, DefaultLabel = "Consider climate load?")]
        public unsafe bool ConsiderClimateLoad
        {
            get
            {
                var result = Module1.vlq(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 880, DefaultLabel = "Is unheat building?")]
        public unsafe bool IsUnheatBuilding
        {
            get
            {
                var result = Module1.vlp(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 881, DefaultLabel = "Is interior solar (ventilated)?")]
        public unsafe bool IsInteriorSolarVentilated
        {
            get
            {
                // The ventilated and not-ventilated flags come from two separate calls, so nothing
                // here makes them exclusive or forces one of them to be true.
                var result = Module1.vlo(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 882, DefaultLabel = "Is interior solar (not ventilated)?")]
        public unsafe bool IsInteriorSolarNotVentilated
        {
            get
            {
                var result = Module1.vln(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 883, DefaultLabel = "is thermail insulation?")]
        public unsafe bool IsThermailInsulation
        {
            get
            {
                var result = Module1.vlm(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 884, DefaultLabel = "Is absorbtion 30-50%?")]
        public unsafe bool IsAbsorbtion30_50
        {
            get
            {
                // The 30-50% and >50% absorption flags are also read independently, so both may
                // report true at the same time.
                var result = Module1.vll(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 885, DefaultLabel = "Is absorbtion >50%?")]
        public unsafe bool IsAbsorbtion50
        {
            get
            {
                var result = Module1.vlk(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 886, DefaultLabel = "Consider laminated foild?")]
        public unsafe bool ConsiderLaminatedFoil
        {
            get
            {
                var result = Module1.vlj(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 888, DefaultLabel = "Altitude difference (summer) (m)")]
        public unsafe double AltitudeDifferenceSummer
        {
            get
            {
                // No unit conversion happens here: the value comes back exactly as the native side
                // returns it, and the label names metres.
                var result = Module1.vli(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 889, DefaultLabel = "Altitude difference (winter) (m)")]
        public unsafe double AltitudeDifferenceWinter
        {
            get
            {
                var result = Module1.vlh(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 890, DefaultLabel = "Delta T (summer) (K)")]
        public unsafe double DeltaTSummer
        {
            get
            {
                // Summer and winter values come from separate calls (vlg and vlf), so reading both
                // costs two native calls.
                var result = Module1.vlg(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 891, DefaultLabel = "Delta T (winter) (K)")]
        public unsafe double DeltaTWinter
        {
            get
            {
                var result = Module1.vlf(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 892, DefaultLabel = "External pressure (summer) (hPa)")]
        public unsafe double ExternalPressureSummer
        {
            get
            {
                // The pressures are labelled in hPa, while ManualValue uses N/m². 1 hPa is 100
                // N/m², so 1013 hPa equals 101300 N/m².
                var result = Module1.vle(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 893, DefaultLabel = "External pressure (winter) (hPa)")]
        public unsafe double ExternalPressureWinter
        {
            get
            {
                var result = Module1.vld(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 894, DefaultLabel = "Internal pressure (summer) (hPa)")]
        public unsafe double InternalPressureSummer
        {
            get
            {
                var result = Module1.vlc(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 895, DefaultLabel = "Internal pressure (winter) (hPa)")]
        public unsafe double InternalPressureWinter
        {
            get
            {
                var result = Module1.vlb(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 896, DefaultLabel = "Admissible deflection (asbolute) (m)")]
        public unsafe double AdmissibleDeflectionAbsolute
        {
            get
            {
                // Returned unscaled, unlike the section values of StaticResourcesProfileData,
                // which are multiplied into cm units.
                var result = Module1.vla(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [ContextProperty(TranslateID = 897, DefaultLabel = "Admissible deflection (relative) (L/x)")]
        public unsafe double AdmissibleDeflectionRelative
        {
            get
            {
                // Returned as a double, while LimitChannelDisplacement.Relative is an int.
                var result = Module1.vkz(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion
    }
}
