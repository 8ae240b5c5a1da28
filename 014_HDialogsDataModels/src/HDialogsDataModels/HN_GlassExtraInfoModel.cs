/*
 * Presents a native H_GlassExtraInfo record as a bindable model. The constructor creates a
 * 112-byte native block of its own from the caller's record through Module1, and FromNative later
 * writes another record into that same block; both then call UpdateValues. The string and bool
 * setters store the value and raise PropertyChanged with the property's name, which lets bound
 * views refresh. Both Dispose paths end in ReleaseNative, which frees the owned block once and
 * clears the pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace HDialogsDataModels
{
    public partial class HN_GlassExtraInfoModel : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Owned native block: created in the constructor, freed only by ReleaseNative, and null
        /// after release or when allocation returned null.
        /// </summary>
        private unsafe H_GlassExtraInfo* _glassExtraInfo;

        private string _noiseReduction;

        private string _fireResistance;

        private string _safetyClass;

        private bool _noiseReductionCheck;

        private bool _fireResistanceCheck;

        private bool _safetyClassCheck;

        private PropertyChangedEventHandler _PropertyChanged;

        public unsafe HN_GlassExtraInfoModel(H_GlassExtraInfo* glassExtraInfo)
        {
            // The raw 112-byte block comes from Module1.@new. Module1.abfi is then given that
            // block and the caller's pointer, and its result becomes the owned pointer.
            H_GlassExtraInfo* ptr = (H_GlassExtraInfo*)Module1.@new(112uL);
            // Stays false only if abfi throws, and then the finally block frees the raw block so
            // the failed construction leaks nothing.
            bool constructed = default(bool);
            H_GlassExtraInfo* glassExtraInfo2;
            try
            {
                if (ptr != null)
                {
                    glassExtraInfo2 = Module1.abfi(ptr, glassExtraInfo);
                    constructed = true;
                }
                else
                {
                    // A null allocation is not treated as an error: the model is built with a null
                    // native pointer.
                    glassExtraInfo2 = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    Module1.delete(ptr, 112uL);
                }
            }
            // The pointer is assigned before UpdateValues runs, so UpdateValues sees the new
            // block.
            _glassExtraInfo = glassExtraInfo2;
            UpdateValues();
        }

        public virtual string NoiseReduction
        {
            get
            {
                return _noiseReduction;
            }
            set
            {
                // Null is ignored: the old text stays and no event fires. Any non-null value
                // raises the event, even when it equals the current one.
                if (value != null)
                {
                    _noiseReduction = value;
                    string text = "NoiseReduction";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual string FireResistance
        {
            get
            {
                return _fireResistance;
            }
            set
            {
                if (value != null)
                {
                    _fireResistance = value;
                    string text = "FireResistance";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual string SafetyClass
        {
            get
            {
                return _safetyClass;
            }
            set
            {
                if (value != null)
                {
                    _safetyClass = value;
                    string text = "SafetyClass";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual bool IsNosieReductionCheck
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _noiseReductionCheck;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // There is no equality check, so assigning the same bool again still raises
                // PropertyChanged.
                _noiseReductionCheck = value;
                // This event name matches the property name IsNosieReductionCheck, so
                // bindings to that property refresh from this event.
                string text = "IsNosieReductionCheck";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
            }
        }

        public virtual bool IsFireResistanceCheck
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _fireResistanceCheck;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _fireResistanceCheck = value;
                string text = "IsFireResistanceCheck";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
            }
        }

        public virtual bool IsSafetyClassCheck
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _safetyClassCheck;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _safetyClassCheck = value;
                string text = "IsSafetyClassCheck";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // The Synchronized attribute locks on this instance, so concurrent subscribe and
                // unsubscribe calls cannot lose a handler.
                _PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // With no subscribers the delegate is null, and nothing is called.
            _PropertyChanged?.Invoke(value0, value1);
        }

        /// <summary>
        /// Lets code that only has a property name raise the same event as the setters.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches reach ReleaseNative: true goes through DisposeManaged, false calls it
            // directly.
            if (disposing)
            {
                DisposeManaged();
                return;
            }
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            // The native block is already released, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs the native cleanup before freeing the 112-byte block, the same size used in the
        /// constructor. The field is cleared, so a second call does nothing.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            H_GlassExtraInfo* ptr = _glassExtraInfo;
            if (ptr != null)
            {
                Module1.abfh(ptr);
                Module1.delete(ptr, 112uL);
                _glassExtraInfo = null;
            }
            GC.KeepAlive(this);
        }

        public unsafe void FromNative(H_GlassExtraInfo* glassExtraInfo)
        {
            // The owned block is passed first and the argument second. The caller's pointer is
            // never stored, so the caller keeps responsibility for it.
            Module1.abfg(_glassExtraInfo, glassExtraInfo);
            UpdateValues();
        }

        private void DisposeManaged()
        {
            // Releasing the native block is the only cleanup this path does.
            ReleaseNative();
        }
    }
}
