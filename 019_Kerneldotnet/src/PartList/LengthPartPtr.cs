/*
 * Wraps a native length part and caches some of its data. The constructor copies the part's
 * automatic and manual treatment records into two lists of simplified wrappers, and the list
 * accessors return those lists by reference. UpdateAutomaticTreatmentListSimplified is internal,
 * so other code in the assembly can refresh the automatic list. Length and CumulativeGrossPrice
 * are computed natively once and then kept in nullable fields. Drawing creates its wrapper lazily
 * and Release frees it, while the remaining properties read native state on each call.
 */
namespace Kernel.dotnet.PartList
{
    using Kernel.dotnet.TelriviaTreatment;
    using Kernel.dotnet.MacroTreatment;
    using System;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class LengthPartPtr : PartPtr, IDisposable
    {
        /// <summary>
        /// Null until CumulativeGrossPrice is first read. Once filled, it is returned as is on
        /// every later read.
        /// </summary>
        private double? _cumulativeGrossPrice;
        /// <summary>
        /// Created on demand by the Drawing getter and released by Release.
        /// </summary>
        private H_DrawingPtr _drawing = null;
        private double? _partsListLength;
        /// <summary>
        /// Filled in the constructor and refilled by the matching Update method.
        /// AutomaticTreatmentListSimplified and ManualTreatmentListSimplified hand these same list
        /// instances to callers.
        /// </summary>
        private List<HN_Telrivia_Simplified> _automaticTreatmentListSimplified;
        private List<HN_Type_Makro_Simplified> _manualTreatmentListSimplified;

        public unsafe LengthPartPtr(H_LengthPart* part) : base((H_Part*)part)
        {
            // Both lists must exist before the Update calls below, because those calls Clear and
            // Add to them.
            this._automaticTreatmentListSimplified = new List<HN_Telrivia_Simplified>();
            this._manualTreatmentListSimplified = new List<HN_Type_Makro_Simplified>();

            this.UpdateAutomaticTreatmentListSimplified();
            this.UpdateManualTreatmentListSimplified();
        }

        /// <summary>
        /// Reads the part's automatic treatments again from the kernel's vector of shared records.
        /// </summary>
        internal unsafe void UpdateAutomaticTreatmentListSimplified()
        {
            // Clearing first makes the refresh replace the contents instead of appending to them,
            // so calling it twice leaves one entry per native record.
            this._automaticTreatmentListSimplified.Clear();
            foreach (IntPtr element in Kernel.dotnet.Treatment.NativeSharedVector.Elements(Module1.H_LengthPart_GetAutomaticTreatments(this.GetHLengthPartPtr())))
            {
                HN_Telrivia_Simplified treatment = new HN_Telrivia_Simplified();
                // Each native element gets its own new wrapper, and Attach receives that element's
                // address.
                treatment.Attach((void*)element);
                this._automaticTreatmentListSimplified.Add(treatment);
            }
            // Keeps this part reachable until the enumeration of its native vector has finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reads the part's manual treatments (macros) again from the kernel's vector of shared records.
        /// </summary>
        private unsafe void UpdateManualTreatmentListSimplified()
        {
            this._manualTreatmentListSimplified.Clear();
            foreach (IntPtr element in Kernel.dotnet.Treatment.NativeSharedVector.Elements(Module1.H_LengthPart_GetManualTreatments(this.GetHLengthPartPtr())))
            {
                HN_Type_Makro_Simplified treatment = new HN_Type_Makro_Simplified();
                treatment.Attach((void*)element);
                this._manualTreatmentListSimplified.Add(treatment);
            }
            GC.KeepAlive(this);
        }

        private unsafe H_LengthPart* GetHLengthPartPtr()
        {
            return (H_LengthPart*) base.pointer;
        }

        public override void Release()
        {
            // Reads the field into a local before the null test and releases only the drawing; the
            // part's pointer and the treatment lists are left as they are. _drawing keeps the
            // released wrapper, and the Drawing getter replaces it only when is_nullptr reports it
            // empty.
            H_DrawingPtr drawing = this._drawing;
            if (drawing != null)
            {
                drawing.Release();
            }
            GC.KeepAlive(this);
        }

        public unsafe double Length
        {
            get
            {
                if (!this._partsListLength.HasValue)
                {
                    // hqm is called with both flags true. Its result is stored, so the first read
                    // fills the cache and later reads skip native code: if the first read yields
                    // 2500.0, every later read returns 2500.0 even if the part changes.
                    double? nullable = Module1.hqm(((H_LengthPart*)base.pointer), true, true);
                    this._partsListLength = nullable;
                }
                double partsListLength = this._partsListLength.Value;
                GC.KeepAlive(this);
                return partsListLength;
            }
        }

        public unsafe double CumulativeGrossPrice
        {
            get
            {
                if (!this._cumulativeGrossPrice.HasValue)
                {
                    // Same one-time caching as Length; the price comes from hql and is not
                    // recomputed afterwards.
                    double? nullable = Module1.hql(((H_LengthPart*)base.pointer));
                    this._cumulativeGrossPrice = nullable;
                }
                double cumulativeGrossPrice = this._cumulativeGrossPrice.Value;
                GC.KeepAlive(this);
                return cumulativeGrossPrice;
            }
        }

        public unsafe double TypeRelativeQuantity
        {
            get
            {
                double typeRelativeQuantity = Module1.hqk(((H_LengthPart*)base.pointer));
                GC.KeepAlive(this);
                return typeRelativeQuantity;
            }
        }

        public unsafe bool Sum_0()
        {
            // Any nonzero result from hqj counts as true, because the int is normalised to 0 or 1
            // first.
            int num2;
            if (Module1.hqj(((H_LengthPart*)base.pointer)) == 0)
            {
                num2 = 0;
            }
            else
            {
                num2 = 1;
            }
            bool flag = num2 != 0;
            GC.KeepAlive(this);
            return flag;
        }

        public unsafe H_DrawingPtr Drawing
        {
            get
            {
                H_Drawing* drawing;
                H_DrawingPtr ptr = this._drawing;
                // Builds a new wrapper when none exists or the cached one is empty. If hqe returns
                // null, the field is returned unchanged and may be null or empty, so callers must
                // check the result.
                if (((ptr == null) || ptr.is_nullptr()) && ((drawing = Module1.hqe(((H_LengthPart*)base.pointer))) != null))
                {
                    this._drawing = new H_DrawingPtr(drawing);
                }
                return this._drawing;
            }
        }

        public unsafe H_VariableListPtr VariableList
        {
            get
            {
                // hqd runs first and its result is dropped. The list from hnl is then wrapped in a
                // new H_VariableListPtr on every read, so two reads give two distinct wrapper
                // objects.
                Module1.hqd(((H_LengthPart*)base.pointer));
                H_VariableListPtr ptr = new H_VariableListPtr(Module1.hnl(((H_LengthPart*)base.pointer)));
                GC.KeepAlive(this);
                return ptr;
            }
        }

        public unsafe uint SubID
        {
            get
            {
                uint subID = Module1.hnm(((H_LengthPart*)base.pointer));
                GC.KeepAlive(this);
                return subID;
            }
        }

        public unsafe bool IsForLORRETOR
        {
            get
            {
                int num2;
                // Reads the flag through hpy on the sub-object that gzs returns, the same
                // sub-object StandardSystemMirrored uses, and normalises it to 0 or 1.
                if (Module1.hpy(Module1.gzs(((H_LengthPart*)base.pointer))) == 0)
                {
                    num2 = 0;
                }
                else
                {
                    num2 = 1;
                }
                bool isForLORRETOR = num2 != 0;
                GC.KeepAlive(this);
                return isForLORRETOR;
            }
        }

        public unsafe bool Mirrored
        {
            get
            {
                int mirrored;
                if (Module1.hpx(((H_LengthPart*)base.pointer)) == 0)
                {
                    mirrored = 0;
                }
                else
                {
                    mirrored = 1;
                }
                GC.KeepAlive(this);
                return (mirrored != 0);
            }
        }

        public unsafe bool EEDTPMirrored
        {
            get
            {
                int eedtpMirrored;
                if (Module1.hne(Module1.hpw(Module1.hpv(((H_LengthPart*)base.pointer)))) == 0)
                {
                    eedtpMirrored = 0;
                }
                else
                {
                    eedtpMirrored = 1;
                }
                GC.KeepAlive(this);
                return (eedtpMirrored != 0);
            }
        }

        public unsafe bool StandardSystemMirrored
        {
            get
            {
                // Passes the gzs sub-object and false to hpt and returns its bool directly,
                // without the int normalisation the other flags use.
                bool standardSystemMirrored = Module1.hpt(Module1.gzs(((H_LengthPart*)base.pointer)), false);
                GC.KeepAlive(this);
                return standardSystemMirrored;
            }
        }

        public List<HN_Telrivia_Simplified> AutomaticTreatmentListSimplified()
        {
            // Returns the live list, not a copy. A caller that modifies it changes what later
            // callers see until the next refresh replaces the contents.
            return this._automaticTreatmentListSimplified;
        }

        public List<HN_Type_Makro_Simplified> ManualTreatmentListSimplified()
        {
            return this._manualTreatmentListSimplified;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            // SuppressFinalize stops the runtime from finalising this object later; it has an
            // effect only if this type or a base type declares a finalizer.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
