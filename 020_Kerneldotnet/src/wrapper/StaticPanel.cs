/*
 * Reads a native static panel's wind loads, safety factor and weight as properties, each calling
 * its Module1 getter on the inherited pointer on every read. None of these values is scaled,
 * unlike the resistances and thickness of StaticPane.
 */
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// Interface for C++ static panel
    /// </summary>
    [ContextClass(TranslateID = 710, DefaultLabel ="Static Panel")]
    public class StaticPanel : NativeStaticPanel
    {
        public unsafe StaticPanel(H_StaticPanel* t) : base(t) { }
        /// <summary>
        /// Double skin exterior wind load
        /// </summary>
        [ContextProperty(TranslateID = 712, DefaultLabel = "Wind Load (ext.)")]
        public unsafe double WindLoadExternal
        {
            get
            {
                // The exterior and interior loads of a double skin come from separate native
                // getters, and each is returned as native code computes it.
                double windLoadExternal = Module1.wtn(pointer);
                GC.KeepAlive(this);
                return windLoadExternal;
            }
        }


        /// <summary>
        /// Double skin interior wind load
        /// </summary>
        [ContextProperty(TranslateID = 713, DefaultLabel = "Wind Load (int.)")]
        public unsafe double WindLoadInternal
        {
            get
            {
                // Read the same way as the exterior load, with no cache and no unit conversion.
                double windLoadInternal = Module1.wtm(pointer);
                GC.KeepAlive(this);
                return windLoadInternal;
            }
        }

        /// <summary>
        /// Safety factor
        /// </summary>
        [ContextProperty(TranslateID = 678, DefaultLabel = "Safety Factor")]
        public unsafe double SafetyFactor
        {
            get
            {
                // The safety factor is passed through unconverted.
                double safetyFactor = Module1.wtj(pointer);
                GC.KeepAlive(this);
                return safetyFactor;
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
                // Carries the same label and TranslateID as StaticPane.Weight but is read from the
                // panel's own native getter.
                double panelWeight = Module1.wtk(pointer);
                GC.KeepAlive(this);
                return panelWeight;
            }
        }
        #region Private fields
        private List<StaticPane> _panes;
        #endregion Private fields


    }
}
