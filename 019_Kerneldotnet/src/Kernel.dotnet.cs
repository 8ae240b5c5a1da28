/*
 * Wraps native objects in managed classes that each hold one raw pointer and reach the native data
 * only through Module1 calls. Each ...PointerBase class stores the pointer it is given, hands it
 * back through ToPointer and compares wrappers by address; the ones with Release also tear down
 * and free the native object. HN_ProfileGroupIdealOrderLengthPtr exposes settings as properties
 * that read or write through pointers returned by Module1, and frees its object on Dispose only
 * when it was created as owner. Length article sets keep saw, print and opti flags in managed
 * fields until SaveStatut pushes them, and LengthArticleSetListBase rebuilds its wrappers from a
 * native list. A singleton pool caches managed part data records by string key.
 */
using GlmSharp;
using Kernel.dotnet.MathUtils;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    /// <summary>
    /// Holds a length-part pointer without owning it: the class has no Release, so nothing here
    /// frees the native part.
    /// </summary>
    public class LengthPartPointerBase
    {
        protected unsafe H_LengthPart* pointer;
        public unsafe LengthPartPointerBase(H_LengthPart* t)
        {
            this.pointer = t;
            return;
        }

        public virtual unsafe H_LengthPart* ToPointer()
        {
            return this.pointer;
        }

        /// <summary>
        /// Two wrappers count as equal when they hold the same address, even if they are distinct
        /// managed objects; another must not be null, since its ToPointer is called.
        /// </summary>
        public virtual unsafe bool PointersAreEquals(LengthPartPointerBase another)
        {
            bool a;
            a = this.pointer == another.ToPointer();
            // GC.KeepAlive keeps the wrapper reachable until the pointer work is done; the same
            // call closes many native accesses below.
            GC.KeepAlive(this);
            return a;
        }
    }
    
    public partial class HN_LengthPartPtr : LengthPartPointerBase
    {
        public unsafe HN_LengthPartPtr(H_LengthPart* t) : base(t) { }
        /// <summary>
        /// Checked lives only in this managed field; setting it does not reach the native part.
        /// </summary>
        public bool Checked
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return _checked;
            }

            [param: MarshalAs(UnmanagedType.I1)]
            set
            {
                _checked = value;
            }
        }

        /// <summary>
        /// ArticleNumber, ArticleDescription, SurfaceFinish and TotalWeight are read-only views of
        /// managed fields; no native call is made for them.
        /// </summary>
        public string ArticleNumber
        {
            get
            {
                return this._articleNumber;
            }
        }

        public string ArticleDescription
        {
            get
            {
                return this._articleDescription;
            }
        }

        public string SurfaceFinish
        {
            get
            {
                return this._surfaceFinish;
            }
        }

        public double TotalWeight
        {
            get
            {
                return this._totalWeight;
            }
        }

        /// <summary>
        /// Each get builds a new non-owning wrapper, through the IntPtr constructor, around the
        /// settings that Module1.gzp finds in this part. Disposing the returned object therefore
        /// leaves those settings in place, and two gets give different objects whose
        /// PointersAreEquals is true.
        /// </summary>
        public unsafe HN_ProfileGroupIdealOrderLengthPtr OptiProperties
        {
            get
            {
                HN_ProfileGroupIdealOrderLengthPtr obj;
                H_ProfileGroupIdealOrderLength* raw = Module1.gzp(this.ToPointer());
                IntPtr natPtr = (IntPtr)raw;
                obj = new HN_ProfileGroupIdealOrderLengthPtr(natPtr);
                GC.KeepAlive(this);
                return obj;
            }
            // The value's settings go to Module1.gzo together with the part's own settings
            // pointer, the same call SetFrom makes. The part keeps its pointer rather than taking
            // value's, and a null value throws when ToPointer is called on it.
            set
            {
                Module1.gzo(Module1.gzp(this.ToPointer()), value.ToPointer());
                GC.KeepAlive(this);
                return;
            }
        }

        private bool _checked;
        private string _articleNumber;
        private string _articleDescription;
        private string _surfaceFinish;
        private double _totalWeight;
    }

    /// <summary>
    /// Base for the settings wrapper; Release frees whatever pointer is held, without looking at
    /// the owner flag that the derived class keeps.
    /// </summary>
    public class IdealOrderLengthPointerBase
    {
        protected unsafe H_ProfileGroupIdealOrderLength* pointer;
        public virtual unsafe H_ProfileGroupIdealOrderLength* ToPointer()
        {
            return this.pointer;
        }

        /// <summary>
        /// Calls Module1.gzn on the settings and then Module1.delete with 920, the same value Clone
        /// allocates with. The pointer is nulled afterwards, so a second Release finds null and
        /// does nothing more.
        /// </summary>
        public virtual unsafe void Release()
        {
            H_ProfileGroupIdealOrderLength* raw = this.pointer;
            H_ProfileGroupIdealOrderLength* ptr = raw;
            if (ptr != null)
            {
                Module1.gzn(raw);
                Module1.delete((void*)ptr, 920ul);
            }
            this.pointer = null;
        }

        public virtual unsafe bool PointersAreEquals(IdealOrderLengthPointerBase another)
        {
            bool a;
            a = this.pointer == another.ToPointer();
            GC.KeepAlive(this);
            return a;
        }

        public unsafe IdealOrderLengthPointerBase(H_ProfileGroupIdealOrderLength* t)
        {
            this.pointer = t;
            return;
        }
    }
    
    public partial class HN_ProfileGroupIdealOrderLengthPtr : IdealOrderLengthPointerBase, IDisposable
    {
        /// <summary>
        /// This constructor leaves _delPointerOnDestroy at its default false, so wrappers built
        /// from a typed pointer never free the settings on Dispose.
        /// </summary>
        public unsafe HN_ProfileGroupIdealOrderLengthPtr(H_ProfileGroupIdealOrderLength* t) : base(t) { }

        /// <summary>
        /// A wrapper on native settings that it does not own (it never frees them).
        /// </summary>
        public unsafe HN_ProfileGroupIdealOrderLengthPtr(IntPtr t) : this(t, false) { }

        /// <summary>
        /// With delPointerOnDestroy the wrapper owns the native settings and frees them on Dispose.
        /// </summary>
        public unsafe HN_ProfileGroupIdealOrderLengthPtr(IntPtr t, bool delPointerOnDestroy) : base((H_ProfileGroupIdealOrderLength*)t)
        {
            _delPointerOnDestroy = delPointerOnDestroy;
        }
        /// <summary>
        /// False unless the two-argument constructor was given true; only then does DeletePointer
        /// free the native settings.
        /// </summary>
        private bool _delPointerOnDestroy;

        /// <summary>
        /// Reached from Dispose(false); it goes through the public Dispose, which calls
        /// Dispose(true), so this path still frees an owned pointer and also suppresses
        /// finalization.
        /// </summary>
        private void DisposeFromFinalizer()
        {
            ((IDisposable)this).Dispose();
        }

        /// <summary>
        /// Frees the native settings only for owning wrappers and nulls the pointer, so a second
        /// Dispose finds null and skips the native calls; a non-owning wrapper keeps its pointer
        /// untouched.
        /// </summary>
        private void DeletePointer()
        {
            if (this._delPointerOnDestroy)
            {
                unsafe
                {
                    H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                    H_ProfileGroupIdealOrderLength* test = raw;
                    if (test != null)
                    {
                        Module1.gzn(raw);
                        Module1.delete((void*)test, 920ul);
                        this.pointer = null;
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Allocates a fresh native block with Module1.@new(920) and hands it, with this object's
        /// settings, to Module1.hcz. The result is wrapped as owned (true in the constructor), so
        /// the caller must Dispose the clone to free it.
        /// </summary>
        public HN_ProfileGroupIdealOrderLengthPtr Clone()
        {
            unsafe
            {
                H_ProfileGroupIdealOrderLength* raw = (H_ProfileGroupIdealOrderLength*)Module1.@new(920ul);
                // copyConstructed turns true only after hcz returns, so if hcz throws, the finally
                // block frees the raw block with delete alone, without the gzn teardown that a
                // built object gets in DeletePointer.
                bool copyConstructed = false;
                H_ProfileGroupIdealOrderLength* data;
                H_ProfileGroupIdealOrderLength* raw2 = raw;
                H_ProfileGroupIdealOrderLength* val3;
                H_ProfileGroupIdealOrderLength* val4;
                try
                {
                    if (raw2 != null)
                    {
                        val3 = Module1.hcz(raw2, this.ToPointer());
                        copyConstructed = true;
                        val4 = val3;
                    }
                    else
                    {
                        // A failed allocation leaves val4 null, and the clone then wraps a null
                        // pointer instead of throwing.
                        val4 = null;
                        copyConstructed = true;
                    }
                }
                finally
                {
                    if (!copyConstructed)
                    {
                        Module1.delete((void*)raw2, 920ul);
                    }
                }

                data = val4;
                IntPtr natPtr = (IntPtr)data;
                HN_ProfileGroupIdealOrderLengthPtr result = new HN_ProfileGroupIdealOrderLengthPtr(natPtr, true);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsEqualTo(HN_ProfileGroupIdealOrderLengthPtr obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Any result from Module1.hcx other than -1 counts as equal, so a 0 and a 1 both give
            // true; a null argument gives false without any native call.
            bool result = Module1.hcx(this.ToPointer(), obj.ToPointer()) != -1;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Copies the current insulated surcharge (the slot PriceSurchageInsulated reads via hcn)
        /// into the slot from hco, and the non-insulated one (via hcl) into the slot from hcm. Each
        /// target is overwritten; the source slots stay unchanged.
        /// </summary>
        public unsafe void UpdateaMinorQuantitySurcharge()
        {
            // Insulated surcharge
            double* ptr = Module1.hcn(this.ToPointer());
            double insulatedSurcharge = *ptr;
            double* insulatedTarget = Module1.hco(this.ToPointer());
            *insulatedTarget = insulatedSurcharge;

            // Non insulated surcharge
            double* nonInsulatedSource = Module1.hcl(this.ToPointer());
            double n = *nonInsulatedSource;
            double* nonInsulatedTarget = Module1.hcm(this.ToPointer());
            *nonInsulatedTarget = n;

            GC.KeepAlive(this);
        }

        public unsafe void SetFrom(HN_ProfileGroupIdealOrderLengthPtr src)
        {
            // src must not be null, since its ToPointer is called for the second argument.
            Module1.gzo(this.ToPointer(), src.ToPointer());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The native slot holds an int that is reinterpreted as uint both ways: storing 3000000000
        /// writes -1294967296, and reading it back gives 3000000000 again, while a native -1 reads
        /// as 4294967295. SearchRangeMax, SearchRangeFrom, SearchRangeTo, Step, AlternativeLength
        /// and MinWaste follow the same pattern, each with its own Module1 accessor.
        /// </summary>
        public unsafe uint SearchRangeMin
        {
            get
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                void* ptr = Module1.hck(raw);
                int searchRangeMin = *(int*)ptr;
                GC.KeepAlive(this);
                return (uint)searchRangeMin;
            }
            set
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                uint value2 = value;
                void* ptr = Module1.hck(raw);
                *(int*)ptr = (int)value2;
                GC.KeepAlive(this);
            }
        }

        public unsafe uint SearchRangeMax
        {
            get
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                void* ptr = Module1.hcj(raw);
                int searchRangeMax = *(int*)ptr;
                GC.KeepAlive(this);
                return (uint)searchRangeMax;
            }
            set
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                uint value2 = value;
                void* ptr = Module1.hcj(raw);
                *(int*)ptr = (int)value2;
                GC.KeepAlive(this);
            }
        }

        public unsafe uint SearchRangeFrom
        {
            get
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                void* ptr = Module1.hci(raw);
                int searchRangeFrom = *(int*)ptr;
                GC.KeepAlive(this);
                return (uint)searchRangeFrom;
            }
            set
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                uint value2 = value;
                void* ptr = Module1.hci(raw);
                *(int*)ptr = (int)value2;
                GC.KeepAlive(this);
            }
        }

        public unsafe uint SearchRangeTo
        {
            get
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                void* ptr = Module1.hch(raw);
                int searchRangeTo = *(int*)ptr;
                GC.KeepAlive(this);
                return (uint)searchRangeTo;
            }
            set
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                uint value2 = value;
                void* ptr = Module1.hch(raw);
                *(int*)ptr = (int)value2;
                GC.KeepAlive(this);
            }
        }

        public unsafe uint Step
        {
            get
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                void* ptr = Module1.hcg(raw);
                int step = *(int*)ptr;
                GC.KeepAlive(this);
                return (uint)step;
            }
            set
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                uint value2 = value;
                void* ptr = Module1.hcg(raw);
                *(int*)ptr = (int)value2;
                GC.KeepAlive(this);
            }
        }

        public unsafe uint AlternativeLength
        {
            get
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                void* ptr = Module1.hcf(raw);
                int alternativeLength = *(int*)ptr;
                GC.KeepAlive(this);
                return (uint)alternativeLength;
            }
            set
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                uint value2 = value;
                void* ptr = Module1.hcf(raw);
                *(int*)ptr = (int)value2;
                GC.KeepAlive(this);
            }
        }

        public unsafe uint MinWaste
        {
            get
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                void* ptr = Module1.hce(raw);
                int minWaste = *(int*)ptr;
                GC.KeepAlive(this);
                return (uint)minWaste;
            }
            set
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                uint value2 = value;
                void* ptr = Module1.hce(raw);
                *(int*)ptr = (int)value2;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Reads and writes the double straight through the pointer from hcn, the same slot
        /// UpdateaMinorQuantitySurcharge copies from.
        /// </summary>
        public unsafe double PriceSurchageInsulated
        {
            get
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                double* ptr = Module1.hcn(raw);
                double priceSurchageInsulated = *ptr;
                GC.KeepAlive(this);
                return priceSurchageInsulated;
            }
            set
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                double value2 = value;
                double* ptr = Module1.hcn(raw);
                *ptr = value2;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The non-insulated counterpart works through hcl, the source that
        /// UpdateaMinorQuantitySurcharge copies into hcm's slot.
        /// </summary>
        public unsafe double PriceSurchageNonInsulated
        {
            get
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                double* ptr = Module1.hcl(raw);
                double priceSurchageNonInsulated = *ptr;
                GC.KeepAlive(this);
                return priceSurchageNonInsulated;
            }
            set
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                double value2 = value;
                double* ptr = Module1.hcl(raw);
                *ptr = value2;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Plain double slots like the surcharges; this one and LimitOfMinorQuantityNonInsulated
        /// are reached through hcd and hcc.
        /// </summary>
        public unsafe double LimitOfMinorQuantityInsulated
        {
            get
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                double* ptr = Module1.hcd(raw);
                double limitOfMinorQuantityInsulated = *ptr;
                GC.KeepAlive(this);
                return limitOfMinorQuantityInsulated;
            }
            set
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                double value2 = value;
                double* ptr = Module1.hcd(raw);
                *ptr = value2;
                GC.KeepAlive(this);
            }
        }

        public unsafe double LimitOfMinorQuantityNonInsulated
        {
            get
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                double* ptr = Module1.hcc(raw);
                double limitOfMinorQuantityNonInsulated = *ptr;
                GC.KeepAlive(this);
                return limitOfMinorQuantityNonInsulated;
            }
            set
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                double value2 = value;
                double* ptr = Module1.hcc(raw);
                *ptr = value2;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unlike the plain double slots, this value sits in an H_PriceInfo that hca returns; hcb
        /// reads it and hbz writes it, so the change goes through the price info object.
        /// </summary>
        public unsafe double MinorQuantityFixedSurchargeInsulated
        {
            get
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                H_ProfileGroupIdealOrderLength* ptr = raw;
                H_PriceInfo* raw2 = Module1.hca(ptr);
                H_PriceInfo* insulatedPriceInfo = raw2;
                double result = Module1.hcb(insulatedPriceInfo);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                double value2 = value;
                H_ProfileGroupIdealOrderLength* ptr = raw;
                H_PriceInfo* raw2 = Module1.hca(ptr);
                H_PriceInfo* insulatedPriceInfo = raw2;
                Module1.hbz(insulatedPriceInfo, value2);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Same route as the insulated fixed surcharge, but the H_PriceInfo comes from hcu.
        /// </summary>
        public unsafe double MinorQuantityFixedSurchargeNonInsulated
        {
            get
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                H_ProfileGroupIdealOrderLength* ptr = raw;
                H_PriceInfo* raw2 = Module1.hcu(ptr);
                H_PriceInfo* nonInsulatedPriceInfo = raw2;
                double result = Module1.hcb(nonInsulatedPriceInfo);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                H_ProfileGroupIdealOrderLength* raw = this.ToPointer();
                double value2 = value;
                H_ProfileGroupIdealOrderLength* ptr = raw;
                H_PriceInfo* raw2 = Module1.hcu(ptr);
                H_PriceInfo* nonInsulatedPriceInfo = raw2;
                Module1.hbz(nonInsulatedPriceInfo, value2);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// disposing true frees an owned pointer through DeletePointer; false goes through
        /// DisposeFromFinalizer, which ends in the same DeletePointer call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                DeletePointer();
            }
            else
            {
                DisposeFromFinalizer();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // SuppressFinalize runs after the pointer is freed, so no finalizer comes back to this
            // wrapper later.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Rod-part wrapper; Release runs Module1.hah on the part and then Module1.delete with 384
    /// before nulling the pointer, so a repeated Release skips both calls.
    /// </summary>
    public class RodPartPointerBase
    {
        protected unsafe H_RodPart* pointer;
        public virtual unsafe H_RodPart* ToPointer()
        {
            return this.pointer;
        }

        public virtual unsafe void Release()
        {
            H_RodPart* raw = this.pointer;
            H_RodPart* ptr = raw;
            if (ptr != null)
            {
                Module1.hah(raw);
                Module1.delete((void*)ptr, 384ul);
            }
            this.pointer = null;
        }

        public virtual unsafe bool PointersAreEquals(RodPartPointerBase another)
        {
            bool a;
            a = this.pointer == another.ToPointer();
            GC.KeepAlive(this);
            return a;
        }

        public unsafe RodPartPointerBase(H_RodPart* t)
        {
            this.pointer = t;
        }
    }

    /// <summary>
    /// Rod wrapper base; Release tears down with Module1.hag, frees with 320 and nulls the pointer,
    /// so a repeated call finds null and does nothing more.
    /// </summary>
    public class RodPointerBase
    {
        protected unsafe NativeRod* pointer;
        public virtual unsafe NativeRod* ToPointer()
        {
            return pointer;
        }

        public virtual unsafe void Release()
        {
            NativeRod* raw = this.pointer;
            NativeRod* test = raw;
            if (test != null)
            {
                Module1.hag(raw);
                Module1.delete((void*)test, 320ul);
            }
            this.pointer = null;
        }

        public virtual unsafe bool PointersAreEquals(RodPointerBase another)
        {
            bool result;
            result = this.pointer == another.ToPointer();
            GC.KeepAlive(this);
            return result;
        }

        public unsafe RodPointerBase(NativeRod* t)
        {
            pointer = t;
        }
    }
    
    /// <summary>
    /// Reads quantities, lengths and stock state straight from the native rod on each get; the
    /// drawing is extra managed state that ReleaseComponents and Release handle.
    /// </summary>
    public class Rod : RodPointerBase
    {
        public unsafe Rod(NativeRod* t) : base(t) { }
        private unsafe H_LengthArticleSet* _hLengthArticleSet;
        private H_DrawingPtr _drawing;
        private int _numberOfDrawingLines;
        private List<HN_RodPart> _rodsParts;

        public unsafe int Quantity
        {
            get
            {
                // The native count comes back as uint and is cast to int, so values above
                // int.MaxValue come out negative.
                uint quantity = Module1.hdr(this.pointer);
                GC.KeepAlive(this);
                return (int)quantity;
            }
        }

        public unsafe double RestLength
        {
            get
            {
                double result = Module1.hdq(this.pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe double TotalLength
        {
            get
            {
                double result = Module1.hdp(this.pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe double Number
        {
            get
            {
                double result = Module1.hdy(this.pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string OnStock
        {
            get
            {
                string result;
                // Nonzero from Module1.hdt yields the marker "(V)", zero yields an empty string.
                if (Module1.hdt(this.pointer) != 0)
                {
                    result = "(V)";
                }
                else
                {
                    result = "";
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public int NumberOfDrawingLines
        {
            get
            {
                return _numberOfDrawingLines;
            }
        }

        /// <summary>
        /// Releases only the drawing; the rod's native pointer stays, so
        /// HN_LengthArticleSet.ReleaseComponents can call this on each rod without freeing the rods
        /// themselves.
        /// </summary>
        public void ReleaseComponents()
        {
            H_DrawingPtr drawing = this._drawing;
            if (drawing != null)
            {
                drawing.Release();
            }
            GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Drawing first, then the rod's native object through the base Release; the base nulls the
        /// pointer, so after this the getters hand a null pointer to Module1.
        /// </summary>
        public override void Release()
        {
            ReleaseComponents();
            base.Release();
            return;
        }

        /// <summary>
        /// Gets the rod-part pointer from Module1.hds and passes it to Module1.hea; nothing is
        /// returned or stored.
        /// </summary>
        public unsafe void InitOrtho()
        {
            H_RodPart* rodParts = Module1.hds(this.pointer);
            Module1.hea(rodParts);
            GC.KeepAlive(this);
            return;
        }
    }

    /// <summary>
    /// Length-article-set wrapper base; Release runs Module1.hai and then Module1.delete with 496,
    /// then nulls the pointer.
    /// </summary>
    public class LengthArticleSetPointerBase
    {
        protected unsafe H_LengthArticleSet* pointer;
        public unsafe LengthArticleSetPointerBase(H_LengthArticleSet* t)
        {
            this.pointer = t;
            return;
        }

        public virtual unsafe H_LengthArticleSet* ToPointer()
        {
            return this.pointer;
        }

        public virtual unsafe void Release()
        {
            H_LengthArticleSet* raw = this.pointer;
            H_LengthArticleSet* ptr = raw;
            if (ptr != null)
            {
                Module1.hai(raw);
                Module1.delete((void*)ptr, 496ul);
            }
            this.pointer = null;
        }

        public virtual unsafe bool PointersAreEquals(LengthArticleSetPointerBase another)
        {
            bool a;
            a = this.pointer == another.ToPointer();
            GC.KeepAlive(this);
            return a;
        }
    }

    /// <summary>
    /// The saw, print and opti flags live in managed fields and reach the native set only when
    /// SaveStatut is called; GetStatut renders them as text.
    /// </summary>
    public class HN_LengthArticleSet : LengthArticleSetPointerBase
    {
        public unsafe HN_LengthArticleSet(H_LengthArticleSet* t) : base(t) { }
        private string description;
        private bool saw;
        private bool print;
        private bool opti;
        private List<Rod> rodList;

        /// <summary>
        /// Calls ReleaseComponents, not Release, on every rod, so only their drawings go; a null
        /// rodList is skipped.
        /// </summary>
        public void ReleaseComponents()
        {
            List<Rod> rodList = this.rodList;
            if (rodList != null)
            {
                List<Rod>.Enumerator enumerator = rodList.GetEnumerator();
                if (enumerator.MoveNext())
                {
                    do
                {
                    enumerator.Current.ReleaseComponents();
                }
                while (enumerator.MoveNext());
                }

            }

            GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Rod drawings first, then the set's own native object; the rods' native objects are not
        /// freed here.
        /// </summary>
        public override void Release()
        {
            ReleaseComponents();
            base.Release();
        }

        public unsafe int GetOptiType()
        {
            // The native Ideal_Optimization_Type is returned as its integer value.
            Ideal_Optimization_Type optimizationType = Module1.gzv(this.ToPointer());
            GC.KeepAlive(this);
            return (int)optimizationType;
        }

        public string GetStatut()
        {
            // Builds three characters in the order opti, print, saw, each a letter when set and
            // '-' otherwise: opti true, print false, saw true gives "O-S". result starts null, and
            // C# concatenation treats null as empty, so the first += yields a one-character
            // string.
            string result = null;
            if (opti)
            {
                result += "O";
            }
            else
            {
                result += "-";
            }

            if (print)
            {
                result += "D";
            }
            else
            {
                result += "-";
            }

            if (saw)
            {
                result += "S";
            }
            else
            {
                result += "-";
            }

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// These getters and setters touch only the managed flags; SaveStatut is what pushes them
        /// to the native set.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetOpti()
        {
            return this.opti;
        }

        public void SetToOpti([MarshalAs(UnmanagedType.U1)] bool value)
        {
            this.opti = value;
        }

        public bool GetPrint()
        {
            return print;
        }

        public void SetPrint([MarshalAs(UnmanagedType.I1)] bool value)
        {
            print = value;
        }


        public bool GetToSaw()
        {
            return saw;
        }

        public void SetToSaw([MarshalAs(UnmanagedType.I1)] bool value)
        {
            saw = value;
        }

        /// <summary>
        /// Writes saw through Module1.had and print through Module1.hab as 1 or 0, then opti
        /// through Module1.gzz as a bool. For example, saw set, print clear and opti set send
        /// had(1), hab(0) and gzz(true).
        /// </summary>
        public unsafe void SaveStatut()
        {
            bool item = saw;
            bool a;
            if (!item)
            {
                a = false;
            }
            else
            {
                a = true;
            }
            H_LengthArticleSet* raw = ToPointer();
            int a_ = a ? 1 : 0;
            Module1.had(raw, a_);
            bool item2 = print;
            bool a2;
            if (!item2)
            {
                a2 = false;
            }
            else
            {
                a2 = true;
            }
            H_LengthArticleSet* raw2 = ToPointer();
            int a_2 = a2 ? 1 : 0;
            Module1.hab(raw2, a_2);
            bool item3 = opti;
            bool a3;
            if (!item3)
            {
                a3 = false;
            }
            else
            {
                a3 = true;
            }
            H_LengthArticleSet* raw3 = ToPointer();
            Module1.gzz(raw3, a3);
            GC.KeepAlive(this);
            return;
        }
    }

    public partial class LengthArticleSetListBase : List<HN_LengthArticleSet>
    {
        /// <summary>
        /// The native list is read on construction and on each update; entries added with Add live
        /// only in the managed list.
        /// </summary>
        protected unsafe H_List* native;
        public unsafe LengthArticleSetListBase(H_List* n)
        {
            native = n;
            // update runs here, so the list is filled as soon as it is built; n must be a list
            // that H_List_Count and H_List_At accept.
            update();
        }

        /// <summary>
        /// Hides the base indexer with a read-only one; writing by index still works through a List
        /// reference.
        /// </summary>
        /// <summary>
        /// Reads the native list again: one wrapper for each length article set, in its order.
        /// </summary>
        public unsafe void update()
        {
            // Clear then refill: each call makes new wrapper objects, so references kept from an
            // earlier update are not the ones in the list any more and should be compared with
            // PointersAreEquals. A native count of zero leaves the list empty.
            base.Clear();
            int count = Module1.H_List_Count(native);
            for (int i = 0; i < count; i++)
            {
                base.Add(new HN_LengthArticleSet((H_LengthArticleSet*)Module1.H_List_At(native, i)));
            }
            GC.KeepAlive(this);
        }

        public new HN_LengthArticleSet this[int index]
        {
            get
            {
                return base[index];
            }
        }

        /// <summary>
        /// Hides the base property and always returns false.
        /// </summary>
        public new bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Adds only the managed wrapper; the native list does not change, and the next update
        /// drops the item again.
        /// </summary>
        public new void Add(HN_LengthArticleSet item)
        {
            base.Add(item);
        }
    }

    /// <summary>
    /// DefaultMember("Item") marks the indexer as the default member for callers that look it up by
    /// reflection.
    /// </summary>
    [DefaultMember("Item")]
    public class HN_LengthArticleSetList : LengthArticleSetListBase
    {
        public unsafe HN_LengthArticleSetList(H_List* n) : base(n)
        {
        }
    }

    /// <summary>
    /// Order-list-part wrapper that only holds and compares its pointer; with no Release, it never
    /// frees the part.
    /// </summary>
    public class OrderListPartPointerBase
    {
        protected unsafe H_OrderListPart* pointer;
        public unsafe OrderListPartPointerBase(H_OrderListPart* t)
        {
            this.pointer = t;
            return;
        }

        public virtual unsafe H_OrderListPart* ToPointer()
        {
            return this.pointer;
        }

        public virtual unsafe bool PointersAreEquals(OrderListPartPointerBase another)
        {
            bool a;
            a = this.pointer == another.ToPointer();
            GC.KeepAlive(this);
            return a;
        }
    }

    public class HN_OrderListPartPtr : OrderListPartPointerBase
    {
        public unsafe HN_OrderListPartPtr(H_OrderListPart* t) : base(t) { }
        public unsafe System.ValueType ResultType
        {
            get
            {
                // The native short is boxed and returned as ValueType, so callers must unbox it as
                // short; unboxing straight to int throws InvalidCastException.
                short result = Module1.han(this.pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The order list part whose address the sum list's OrderListPointer column holds (the address as a decimal
        /// number); null for a text that names none.
        /// </summary>
        public static unsafe HN_OrderListPartPtr GetOrderListPart(string address)
        {
            long value;
            // Unparsable text, null, "0" and any text parsing to zero, such as "000", give null;
            // otherwise the parsed number becomes the pointer, so "123456" wraps address 123456.
            if (!long.TryParse(address, out value) || value == 0)
                return null;
            return new HN_OrderListPartPtr((H_OrderListPart*)new IntPtr(value).ToPointer());
        }

        public unsafe H_DbIdPtr GetSpecificityCodeArticle()
        {
            // Each call wraps Module1.hal's result in a new H_DbIdPtr.
            H_DbIdPtr result = new H_DbIdPtr(Module1.hal(this.pointer));
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Plain managed record; Dispose(bool) does nothing, so disposing or finalizing frees no
    /// resources.
    /// </summary>
    public class HN_PartData : IDisposable
    {
        public string ID;
        public string Description;
        public string ArticleType;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
        }

        ~HN_PartData()
        {
            // Every HN_PartData and subclass is finalized unless Dispose ran first, since Dispose
            // is what calls SuppressFinalize.
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
    public class HN_EdgePartPartData : HN_PartData
    {
        public string IDNumber;
        public bool DisplayInto3DFramework;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            // Both branches pass the flag straight to the base, which does nothing; the two
            // glazing classes below do the same.
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
    public class HN_FixedGlazingPartData : HN_PartData
    {
        public string Composition;
        public string Thickness;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
    public class HN_FixedGlazingComponentPartData : HN_PartData
    {
        public int ComponentType;
        public string Thickness;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
    /// <summary>
    /// Process-wide cache of part data records; every Insert method shares one dictionary and, when
    /// the key already exists, returns the stored record and ignores the new arguments.
    /// </summary>
    public class HN_PartDataPool : IDisposable
    {
        private static HN_PartDataPool _instance;
        private readonly Dictionary<string, HN_PartData> _pool = new Dictionary<string, HN_PartData>();

        public static HN_PartDataPool getInstance()
        {
            // Created on first call and returned afterwards; CleanUpPool empties it but keeps the
            // same instance.
            if (_instance == null)
            {
                _instance = new HN_PartDataPool();
            }
            return _instance;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
        }

        public HN_PartData InsertPartData(string id, string desc, string articleType)
        {
            HN_PartData result;
            // The key is the id alone, so a second call with the same id returns the first record
            // even if desc or articleType differ. A null id throws ArgumentNullException from
            // ContainsKey.
            if (_pool.ContainsKey(id))
            {
                result = _pool[id];
            }
            else
            {
                HN_PartData hn_PartData = new HN_PartData();
                hn_PartData.ID = id;
                hn_PartData.Description = desc;
                hn_PartData.ArticleType = articleType;
                _pool.Add(id, hn_PartData);
                result = hn_PartData;
            }
            return result;
        }

        public HN_EdgePartPartData InsertEdgePartPartData(string id, string idNumber, string desc, string articleType, [MarshalAs(UnmanagedType.I1)] bool displayInto3DFramework)
        {
            HN_EdgePartPartData result;
            if (_pool.ContainsKey(id))
            {
                // Shares its key space with InsertPartData: if the id was first stored by another
                // Insert method, the cast throws InvalidCastException instead of returning a
                // record.
                result = (HN_EdgePartPartData)_pool[id];
            }
            else
            {
                HN_EdgePartPartData hn_EdgePartPartData = new HN_EdgePartPartData();
                hn_EdgePartPartData.ID = id;
                hn_EdgePartPartData.IDNumber = idNumber;
                hn_EdgePartPartData.Description = desc;
                hn_EdgePartPartData.ArticleType = articleType;
                hn_EdgePartPartData.DisplayInto3DFramework = displayInto3DFramework;
                _pool.Add(hn_EdgePartPartData.ID, hn_EdgePartPartData);
                result = hn_EdgePartPartData;
            }
            return result;
        }

        public HN_FixedGlazingPartData InsertFixedGlazingPartData(string id, string desc, string articleType, string composition, string thickness)
        {
            HN_FixedGlazingPartData result;
            // The key is the five strings joined without a separator, so id "A1" with desc "B" and
            // id "A" with desc "1B" both give "A1B..." and share one record; null parts count as
            // empty.
            string text = id + desc + articleType + composition + thickness;
            if (this._pool.ContainsKey(text))
            {
                result = (HN_FixedGlazingPartData)this._pool[text];
            }
            else
            {
                HN_FixedGlazingPartData hn_FixedGlazingPartData = new HN_FixedGlazingPartData();
                hn_FixedGlazingPartData.ID = id;
                hn_FixedGlazingPartData.Description = desc;
                hn_FixedGlazingPartData.ArticleType = articleType;
                hn_FixedGlazingPartData.Composition = composition;
                hn_FixedGlazingPartData.Thickness = thickness;
                this._pool.Add(text, hn_FixedGlazingPartData);
                result = hn_FixedGlazingPartData;
            }
            return result;
        }

        public HN_FixedGlazingComponentPartData InsertFixedGlazingComponentPartData(int componentType, string thickness)
        {
            HN_FixedGlazingComponentPartData result;
            // The key is the component type in decimal followed by thickness, so 3 with "12" and
            // 31 with "2" both give "312" and share one record.
            string text = Convert.ToString(componentType);
            if (this._pool.ContainsKey(text + thickness))
            {
                result = (HN_FixedGlazingComponentPartData)this._pool[text + thickness];
            }
            else
            {
                HN_FixedGlazingComponentPartData hn_FixedGlazingComponentPartData = new HN_FixedGlazingComponentPartData();
                hn_FixedGlazingComponentPartData.ComponentType = componentType;
                hn_FixedGlazingComponentPartData.Thickness = thickness;
                this._pool.Add(text + thickness, hn_FixedGlazingComponentPartData);
                result = hn_FixedGlazingComponentPartData;
            }
            return result;
        }

        public void CleanUpPool()
        {
            // Disposes every non-null record, which runs their empty Dispose(true) and suppresses
            // their finalizers, then empties the dictionary.
            Dictionary<string, HN_PartData>.Enumerator enumerator = this._pool.GetEnumerator();
            if (enumerator.MoveNext())
            {
                do
                {
                    HN_PartData value = enumerator.Current.Value;
                    if (value != null)
                    {
                        ((IDisposable)value).Dispose();
                    }
                }
                while (enumerator.MoveNext());
            }
            this._pool.Clear();
        }

        public void Dispose()
        {
            checked
            {
                // Dispose(true) is empty, so the records stay in the pool; CleanUpPool is what
                // empties it.
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }

    /// <summary>
    /// U-combination wrapper that only stores and compares its pointer; nothing here frees it.
    /// </summary>
    public class UCombinationPointerBase
    {
        protected unsafe H_UCombination* pointer;

        public unsafe UCombinationPointerBase(H_UCombination* t)
        {
            pointer = t;
        }

        public virtual unsafe H_UCombination* ToPointer()
        {
            return pointer;
        }

        public virtual unsafe bool PointersAreEquals(UCombinationPointerBase another)
        {
            bool result;
            result = this.pointer == another.ToPointer();
            GC.KeepAlive(this);
            return result;
        }
    }
}
