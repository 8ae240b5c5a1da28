/*
 * Exposes one native wind load zone result to the context layer as read-only properties. Each
 * measured value is fetched fresh through a Module1 accessor on the pointer held by
 * NativePointerBase, and GC.KeepAlive keeps this wrapper reachable until that call returns. Zone
 * type and the results object are not read from native memory; the constructor supplies them.
 * Release first releases the cached bitmap wrapper, and then the base class tears down the native
 * zone and clears the pointer.
 */
using System;
using System.Windows.Forms;
using ContextUtils;
using WindLoad;

namespace Kernel.dotnet.wrapper
{
    #region WindLoadResultsZone
    [ContextClass(TranslateID = 855, DefaultLabel = "Wind Load Results Zone")]
    public unsafe class WindLoadResultsZone : NativePointerBase
    {
        /// <summary>
        /// This form leaves _result null and _zoneType at its zero default, so ZoneType reports
        /// that value.
        /// </summary>
        public unsafe WindLoadResultsZone(WindLoad.H_WindLoadZoneResult* t) : base(t) { }

        /// <summary>
        /// A zone of the given results, of the kind (pressure or coefficient) that they hold.
        /// </summary>
        public unsafe WindLoadResultsZone(WindLoad.H_WindLoadZoneResult* t, WindLoadResults result, WindLoadZoneType zoneType) : base(t)
        {
            _result = result;
            _zoneType = zoneType;
        }
        #region Static Attribute / Accessors
        /// <summary>
        /// Cached bitmap wrapper; ReleaseComponents releases it only when it is not null.
        /// </summary>
        ImageBitmap _drawing = null;
        /// <summary>
        /// Set only by the three-argument constructor, with no native lookup.
        /// </summary>
        WindLoadZoneType _zoneType;
        WindLoadResults _result;
        #endregion

        #region Index
        /// <summary>
        /// Get Index.
        /// </summary>
        [ContextProperty(TranslateID = 407, DefaultLabel = "Index")]
        public int Index
        {
            get
            {
                // Passed straight through from Module1.xax, with no range check here.
                int returnValue = Module1.xax(this.pointer);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
        #endregion

        #region Length
        /// <summary>
        /// Get Length.
        /// </summary>
        [ContextProperty(TranslateID = 900, DefaultLabel = "Length (m)")]
        public double Length
        {
            get
            {
                // Returned as Module1.xaw gives it: the label states metres and nothing is
                // converted, and the same holds for the height, width, minimum and maximum getters
                // below.
                double returnValue = Module1.xaw(this.pointer);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
        #endregion

        #region Height
        /// <summary>
        /// Get Height.
        /// </summary>
        [ContextProperty(TranslateID = 942, DefaultLabel = "Height (m)")]
        public double Height
        {
            get
            {
                double returnValue = Module1.xav(this.pointer);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
        #endregion

        #region Width
        /// <summary>
        /// Get Width.
        /// </summary>
        [ContextProperty(TranslateID = 943, DefaultLabel = "Width (m)")]
        public double Width
        {
            get
            {
                double returnValue = Module1.xau(this.pointer);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
        #endregion

        #region MinHeight
        /// <summary>
        /// Get Min Height.
        /// </summary>
        [ContextProperty(TranslateID = 944, DefaultLabel = "Min height (m)")]
        public double MinHeight
        {
            get
            {
                double returnValue = Module1.xat(this.pointer);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
        #endregion

        #region MaxHeight
        /// <summary>
        /// Get Max Height.
        /// </summary>
        [ContextProperty(TranslateID = 945, DefaultLabel = "Max height (m)")]
        public double MaxHeight
        {
            get
            {
                double returnValue = Module1.xas(this.pointer);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
        #endregion

        #region WindAngle
        /// <summary>
        /// Get Wind Angle.
        /// </summary>
        [ContextProperty(TranslateID = 946, DefaultLabel = "Wind Angle (°)")]
        public double WindAngle
        {
            get
            {
                // Labelled in degrees; the value is not normalised to any range here.
                double returnValue = Module1.xar(this.pointer);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
        #endregion

        #region PressureLoad
        /// <summary>
        /// Get Pressure Load.
        /// </summary>
        [ContextProperty(TranslateID = 947, DefaultLabel = "Pressure Load")]
        public double PressureLoad
        {
            get
            {
                double returnValue = Module1.xaq(this.pointer);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
        #endregion

        #region Velocity
        /// <summary>
        /// Get Velocity.
        /// </summary>
        [ContextProperty(TranslateID = 948, DefaultLabel = "Velocity (m/s)")]
        public double Velocity
        {
            get
            {
                // Module1.xap returns a pointer, and the double is copied out of it before
                // GC.KeepAlive, so the result no longer depends on native memory.
                double returnValue = *Module1.xap(this.pointer);
                GC.KeepAlive(this);
                return returnValue;
            }
        }
        #endregion

        #region ZoneType
        /// <summary>
        /// Get Zone type.
        /// </summary>
        [ContextProperty(TranslateID = 956, DefaultLabel = "Zone Type")]
        public WindLoadZoneType ZoneType
        {
            // Returns the value stored at construction rather than asking native code.
            get { return _zoneType; }
        }
        #endregion

        #region WindDirection
        /// <summary>
        /// Get wind direction.
        /// </summary>
        [ContextProperty(TranslateID = 957, DefaultLabel = "Wind Direction")]
        public WindLoadZoneDirection WindDirection
        {
            get
            {
                // The native number is cast straight to WindLoadZoneDirection; a number with no
                // matching member passes through unchanged.
                WindLoadZoneDirection direction = (WindLoadZoneDirection)(Module1.xan(this.pointer));
                GC.KeepAlive(this);
                return direction;
            }
        }
        #endregion

        /// <summary>
        /// The cached drawing goes first, then the base tears down the native zone and nulls the
        /// pointer; a second call finds the pointer null and skips the native teardown.
        /// </summary>
        public override void Release()
        {
            ReleaseComponents();
            base.Release();
        }
        /// <summary>
        /// Only the bitmap is released; the zone's own pointer is untouched, so the zone stays
        /// readable.
        /// </summary>
        public void ReleaseComponents()
        {
            ImageBitmap drawing = _drawing;
            if (drawing != null)
            {
                drawing.Release();
            }
            GC.KeepAlive(this);
        }
    }
    #endregion
}
