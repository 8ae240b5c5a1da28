/*
 * Reads one native static pane's values as properties, each calling its Module1 getter on the
 * inherited pointer on every access, with no caching. The two resistances are scaled by 1E-06 and
 * the thickness by 1000, while number, weight and Poisson pass through unchanged.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// Interface for C++ static pane
    /// </summary>
    [ContextClass(TranslateID = 699, DefaultLabel = "Static Pane")]
    public class StaticPane : NativeStaticPane
    {
        public unsafe StaticPane(H_StaticPane* t) : base(t) { }
        /// <summary>
        /// Number
        /// </summary>
        [ContextProperty(TranslateID = 14, DefaultLabel = "Number")]
        public unsafe int Number
        {
            get
            {
                // The pane number is returned exactly as native code gives it, with no offset
                // applied.
                int number = Module1.wtf(pointer);
                GC.KeepAlive(this);
                return number;
            }
        }
        /// <summary>
        /// Resistance (top)
        /// </summary>
        /// <remarks>Unit: N/m²</remarks>
        [ContextProperty(TranslateID = 700, DefaultLabel = "Resistance (top) (N/m²)")]
        public unsafe double ResistanceTop
        {
            get
            {
                // Scaled by 1E-06, so a native 3,000,000 gives 3.0, reported in N/m² as the remark
                // states.
                double resistanceTop = Module1.wta(pointer) * 1E-06;
                GC.KeepAlive(this);
                return resistanceTop;
            }
        }
        /// <summary>
        /// Resistance (bottom)
        /// </summary>
        /// <remarks>Unit: N/m²</remarks>
        [ContextProperty(TranslateID = 701, DefaultLabel = "Resistance (bottom) (N/m²)")]
        public unsafe double ResistanceBottom
        {
            get
            {
                // Same 1E-06 scale as ResistanceTop, applied to the separate bottom-side native
                // value.
                double resistanceBottom = Module1.wtb(pointer) * 1E-06;
                GC.KeepAlive(this);
                return resistanceBottom;
            }
        }
        /// <summary>
        /// Thickness
        /// </summary>
        /// <remarks>Unit: mm</remarks>
        [ContextProperty(TranslateID = 543, DefaultLabel = "Thickness (mm)")]
        public unsafe double Thickness
        {
            get
            {
                // Multiplied by 1000 to give millimetres, which fits a native value in metres:
                // 0.008 becomes 8.0 mm.
                double thickness = Module1.wsy(pointer) * 1000.0;
                GC.KeepAlive(this);
                return thickness;
            }
        }
        /// <summary>
        /// Weight
        /// </summary>
        [ContextProperty(TranslateID = 702, DefaultLabel = "Weight")]
        public unsafe double Weight
        {
            get
            {
                // Weight is returned without conversion, and unlike Thickness it has no stated
                // unit.
                double weight = Module1.wsz(pointer);
                GC.KeepAlive(this);
                return weight;
            }
        }
        /// <summary>
        /// Poisson
        /// </summary>
        [ContextProperty(TranslateID = 703, DefaultLabel = "Poisson")]
        public unsafe double Poisson
        {
            get
            {
                // Poisson is a ratio and is returned as the native getter gives it.
                double poisson = Module1.wtc(pointer);
                GC.KeepAlive(this);
                return poisson;
            }
        }

        #region Private fields
        private unsafe H_ResultContour* _result;
        private unsafe H_RatioForStress* _stressTop;
        private unsafe H_RatioForStress* _stressBottom;
        #endregion Private fields
    }
}
