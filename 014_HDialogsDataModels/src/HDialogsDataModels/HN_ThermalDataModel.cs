/*
 * Presents a native H_ThermalData record as a bindable model of glazing thermal values, such as
 * psi values, Ug, TL, G, Alpha and the Ugh and Sg values. Each setter stores its value and raises
 * PropertyChanged with its own name. Most numeric, string and bool setters skip both steps when
 * the value is unchanged, while GlazingLayersAmount, PanelHasFrame, UseCustomPsi and
 * UserDefinedPsi raise on every assignment. FixedGlazingType is the one setter that writes through
 * to the native record, via Module1.acis, and it calls UpdateValues before raising. FromNative
 * writes a caller's record into the held record through Module1.acju and then calls UpdateValues.
 * Both Dispose paths call aflq.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace HDialogsDataModels
{
    public partial class HN_ThermalDataModel : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Native record used by FixedGlazingType, FromNative and the aflq cleanup that both
        /// Dispose paths call.
        /// </summary>
        private unsafe H_ThermalData* _ThermalData;

        private int _glazingLayersAmount;

        private bool _panelHasFrame;

        private int _psiChoiceIndex;

        private string _psiSpacerName;

        private double _generalPsi;

        private double _fassadePsi;

        private double _customPsi;

        private bool _useCustomPsi;

        private bool _userDefinedPsi;

        private double _ug;

        private double _tL;

        private double _g;

        private double _alpha;

        /// <summary>
        /// Stored as a byte and cast to fixed_glazing_article only when it is handed to the native
        /// side.
        /// </summary>
        private byte _fixedGlazingType;

        private int _ugSelIndex;

        private string _ugTableChoiceCode;

        private bool _SimpleSolarFactor;

        private double _Ugh;

        private double _Sg1;

        private double _Sg2C;

        private double _Sg2E;

        private PropertyChangedEventHandler _PropertyChanged;

        public virtual int GlazingLayersAmount
        {
            get
            {
                return _glazingLayersAmount;
            }
            set
            {
                // No equality check: assigning 3 when the value is already 3 still raises
                // GlazingLayersAmount.
                _glazingLayersAmount = value;
                string text = "GlazingLayersAmount";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
            }
        }

        public virtual bool PanelHasFrame
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _panelHasFrame;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Raises on every assignment, like the other unguarded bool setters.
                _panelHasFrame = value;
                string text = "PanelHasFrame";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
            }
        }

        public virtual double GeneralPsi
        {
            get
            {
                return _generalPsi;
            }
            set
            {
                // Exact double comparison: setting 0.05 twice raises once, while 0.05 and
                // 0.0500001 count as different. Because NaN never equals itself, assigning NaN
                // raises every time.
                if (_generalPsi != value)
                {
                    _generalPsi = value;
                    string text = "GeneralPsi";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual double FassadePsi
        {
            get
            {
                return _fassadePsi;
            }
            set
            {
                if (_fassadePsi != value)
                {
                    _fassadePsi = value;
                    string text = "FassadePsi";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual double CustomPsi
        {
            get
            {
                return _customPsi;
            }
            set
            {
                if (_customPsi != value)
                {
                    _customPsi = value;
                    string text = "CustomPsi";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual bool UseCustomPsi
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _useCustomPsi;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Unlike the psi values, this flag and UserDefinedPsi raise even when the value is
                // unchanged.
                _useCustomPsi = value;
                string text = "UseCustomPsi";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
            }
        }

        public virtual bool UserDefinedPsi
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _userDefinedPsi;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _userDefinedPsi = value;
                string text = "UserDefinedPsi";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
            }
        }

        public virtual int PsiChoiceIndex
        {
            get
            {
                return _psiChoiceIndex;
            }
            set
            {
                // Setting the same index again does nothing, so bound selectors get no redundant
                // event.
                if (_psiChoiceIndex != value)
                {
                    _psiChoiceIndex = value;
                    string text = "PsiChoiceIndex";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual string PsiSpacerName
        {
            get
            {
                return _psiSpacerName;
            }
            set
            {
                // Null is ignored and keeps the old name. Any non-null value raises, even when it
                // is identical to the current one.
                if (value != null)
                {
                    _psiSpacerName = value;
                    string text = "PsiSpacerName";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual double Ug
        {
            get
            {
                return _ug;
            }
            set
            {
                // Same guard as the psi setters: only a value that differs exactly is stored and
                // announced.
                if (_ug != value)
                {
                    _ug = value;
                    string text = "Ug";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual double TL
        {
            get
            {
                return _tL;
            }
            set
            {
                if (_tL != value)
                {
                    _tL = value;
                    string text = "TL";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual double G
        {
            get
            {
                return _g;
            }
            set
            {
                if (_g != value)
                {
                    _g = value;
                    string text = "G";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual double Alpha
        {
            get
            {
                return _alpha;
            }
            set
            {
                if (_alpha != value)
                {
                    _alpha = value;
                    string text = "Alpha";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual unsafe byte FixedGlazingType
        {
            get
            {
                return _fixedGlazingType;
            }
            set
            {
                // Example: with the field at 2, assigning 2 does nothing. Assigning 3 stores the
                // byte, calls acis, runs UpdateValues and then raises the event, so handlers see
                // the state after the refresh.
                if (_fixedGlazingType != value)
                {
                    _fixedGlazingType = value;
                    // A C# enum cast performs no range check, so any byte value reaches acis
                    // unchanged.
                    Module1.acis(_ThermalData, (fixed_glazing_article)value);
                    UpdateValues();
                    string text = "FixedGlazingType";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual int UgSelIndex
        {
            get
            {
                return _ugSelIndex;
            }
            set
            {
                if (_ugSelIndex != value)
                {
                    _ugSelIndex = value;
                    string text = "UgSelIndex";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual string UgTableChoiceCode
        {
            get
            {
                return _ugTableChoiceCode;
            }
            set
            {
                // String != compares content, so an equal string raises nothing. Unlike
                // PsiSpacerName, null is accepted and stored here.
                if (_ugTableChoiceCode != value)
                {
                    _ugTableChoiceCode = value;
                    string text = "UgTableChoiceCode";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual bool SimpleSolarFactor
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _SimpleSolarFactor;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // This is the one bool property whose setter checks for a change before raising.
                if (_SimpleSolarFactor != value)
                {
                    _SimpleSolarFactor = value;
                    string text = "SimpleSolarFactor";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual double Ugh
        {
            get
            {
                return _Ugh;
            }
            set
            {
                // Ugh and the three Sg setters follow the same exact-inequality rule as Ug.
                if (_Ugh != value)
                {
                    _Ugh = value;
                    string text = "Ugh";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual double Sg1
        {
            get
            {
                return _Sg1;
            }
            set
            {
                if (_Sg1 != value)
                {
                    _Sg1 = value;
                    string text = "Sg1";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual double Sg2C
        {
            get
            {
                return _Sg2C;
            }
            set
            {
                if (_Sg2C != value)
                {
                    _Sg2C = value;
                    string text = "Sg2C";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual double Sg2E
        {
            get
            {
                return _Sg2E;
            }
            set
            {
                if (_Sg2E != value)
                {
                    _Sg2E = value;
                    string text = "Sg2E";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text));
                }
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // The Synchronized attribute locks on this instance, so handler add and remove
                // calls cannot interleave.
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
            // With no subscribers the delegate is null, and raising does nothing.
            _PropertyChanged?.Invoke(value0, value1);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Lets derived code raise by name without building the event args itself.
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in aflq: true goes through DisposeManaged, false calls it
            // directly.
            if (disposing)
            {
                DisposeManaged();
                return;
            }
            aflq();
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            // Cleanup already ran, so the finalizer is skipped.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public unsafe void FromNative(H_ThermalData* thermalData)
        {
            // The held record is passed first and the caller's record second. The argument pointer
            // is not kept, and UpdateValues then runs.
            Module1.acju(_ThermalData, thermalData);
            UpdateValues();
        }

        private void DisposeManaged()
        {
            // Calling aflq is the only cleanup the managed path performs.
            aflq();
        }
    }
}
