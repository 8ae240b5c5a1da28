/*
 * Edits a solar factor / Uw record through a private unmanaged copy of the caller's
 * H_SolarFactorUw. The constructor builds that copy, and UpdateValues caches its codes, select
 * indices and values in managed fields. Property setters change only those fields and raise
 * PropertyChanged when the value differs. FixedGlazingType is the exception: its setter writes
 * into the copy and reloads every field. ToNative pushes the indices and values into the copy and
 * then into the caller's struct. FromNative refreshes the copy from a source and reloads, so
 * pending edits must go through ToNative first or they are lost.
 */
#region

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#endregion

namespace HDialogsDataModels
{
    public class HN_SolarFactorUwModel : BRANEREN_SolarFactorUwModel
    {
        private unsafe H_SolarFactorUw* _solarFactorUw;

        private double _psi;
        private double _ug;
        private double _tI; //Transmission Intensity
        private double _g;
        private double _alpha;

        private byte _fixedGlazingType;

        private int _psiSelIndex;
        private string _psiTableChoiceCode;

        private int _ugSelIndex;
        private string _ugTableChoiceCode;

        private int _alphaSelIndex;
        private string _alphaTableChoiceCode;

        private bool _alphaFieldsAreReadOnly;
        private bool _alphaUndefinedBecauseSurfaceFinishIsVariable;

        #region BRANEREN_SolarFactorUwModel Members

        /// <summary>
        /// Assigns the backing fields directly, so no PropertyChanged event fires for reloaded
        /// values. The alpha choice code comes from SolarFactorUw.UValueConfig() rather than from
        /// _solarFactorUw.
        /// </summary>
        private unsafe void UpdateValues()
        {
            // new string copies the text into a managed string, so the cached codes stay valid if
            // the native text changes later.
            _psiTableChoiceCode = new string(_solarFactorUw->GetPsiTableChoiceCode()->GetText());
            _ugTableChoiceCode = new string(_solarFactorUw->GetUgTableChoiceCode()->GetText());
            _alphaTableChoiceCode = new string(SolarFactorUw.UValueConfig()->GetAlphaChoiceCode()->GetText());

            _psiSelIndex = _solarFactorUw->GetPsiSelIndex();
            _ugSelIndex = _solarFactorUw->GetUgSelIndex();
            _alphaSelIndex = _solarFactorUw->GetAlphaSelIndex();

            _psi = _solarFactorUw->GetPsi();
            _ug = _solarFactorUw->GetUg();
            _tI = _solarFactorUw->GetTI();
            _g = _solarFactorUw->GetG();
            _alpha = _solarFactorUw->GetAlpha();

            // Narrows the glazing type to a byte; the FixedGlazingType setter casts it back to
            // fixed_glazing_article.
            _fixedGlazingType = (byte)_solarFactorUw->GetFixedGlazingType();
        }

        /// <summary>
        /// solarFactorUw must be non-null. The new block holds a copy built from it and its glazing
        /// type, so edits leave the source untouched until ToNative. This object owns the block,
        /// and the finalizer frees it.
        /// </summary>
        public unsafe HN_SolarFactorUwModel(H_SolarFactorUw* solarFactorUw)
        {
            _solarFactorUw = (H_SolarFactorUw*)Marshal.AllocHGlobal(sizeof(H_SolarFactorUw));
            *_solarFactorUw = new H_SolarFactorUw(solarFactorUw, solarFactorUw->GetFixedGlazingType());
            UpdateValues();
        }

        /// <summary>
        /// Releases the unmanaged copy allocated by the constructor.
        /// </summary>
        unsafe ~HN_SolarFactorUwModel()
        {
            // The null check and reset make sure the block is freed at most once.
            if (_solarFactorUw != null)
            {
                Marshal.FreeHGlobal((IntPtr)_solarFactorUw);
                _solarFactorUw = null;
            }
        }

        /// <summary>
        /// Update refreshes the owned copy from solarFactorUw, and UpdateValues then overwrites
        /// every cached field, discarding edits not yet pushed with ToNative.
        /// </summary>
        public unsafe void FromNative(H_SolarFactorUw* solarFactorUw)
        {
            _solarFactorUw->Update(solarFactorUw);
            UpdateValues();
        }

        /// <summary>
        /// Writes only the three select indices and five values; the choice-code properties and the
        /// two Alpha flags stay managed-only. The glazing type is already in the copy through its
        /// setter. The last step copies the whole owned record into the caller's struct.
        /// </summary>
        public unsafe void ToNative(H_SolarFactorUw* solarFactorUw)
        {
            _solarFactorUw->SetPsiSelIndex(_psiSelIndex);
            _solarFactorUw->SetUgSelIndex(_ugSelIndex);
            _solarFactorUw->SetAlphaSelIndex(_alphaSelIndex);

            _solarFactorUw->SetPsi(_psi);
            _solarFactorUw->SetUg(_ug);
            _solarFactorUw->SetAlpha(_alpha);
            _solarFactorUw->SetTI(_tI);
            _solarFactorUw->SetG(_g);

            solarFactorUw->Update(_solarFactorUw);
        }

        /// <summary>
        /// Uses != on doubles, so assigning the same value raises nothing, while NaN never equals
        /// itself and raises on every assignment. The other setters follow this pattern.
        /// </summary>
        public virtual double Psi
        {
            get { return _psi; }
            set
            {
                if (_psi != value)
                {
                    _psi = value;
                    var propChanged = new PropertyChangedEventArgs("Psi");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }

        public virtual double Ug
        {
            get { return _ug; }
            set
            {
                if (_ug != value)
                {
                    _ug = value;
                    var propChanged = new PropertyChangedEventArgs("Ug");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }

        public virtual double TI
        {
            get { return _tI; }
            set
            {
                if (_tI != value)
                {
                    _tI = value;
                    var propChanged = new PropertyChangedEventArgs("TI");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }

        public virtual double G
        {
            get { return _g; }
            set
            {
                if (_g != value)
                {
                    _g = value;
                    var propChanged = new PropertyChangedEventArgs("G");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }


        public virtual double Alpha
        {
            get { return _alpha; }
            set
            {
                if (_alpha != value)
                {
                    _alpha = value;
                    var propChanged = new PropertyChangedEventArgs("Alpha");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }

        /// <summary>
        /// Not loaded by UpdateValues or written by ToNative; it starts false and lives only in
        /// this object.
        /// </summary>
        public virtual bool AlphaFieldsAreReadOnly
        {
            get { return _alphaFieldsAreReadOnly; }
            set
            {
                if (_alphaFieldsAreReadOnly != value)
                {
                    _alphaFieldsAreReadOnly = value;
                    var propChanged = new PropertyChangedEventArgs("AlphaFieldsAreReadOnly");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }

        public virtual bool AlphaUndefinedBecauseSurfaceFinishIsVariable
        {
            get { return _alphaUndefinedBecauseSurfaceFinishIsVariable; }
            set
            {
                if (_alphaUndefinedBecauseSurfaceFinishIsVariable != value)
                {
                    _alphaUndefinedBecauseSurfaceFinishIsVariable = value;
                    var propChanged = new PropertyChangedEventArgs("AlphaUndefinedBecauseSurfaceFinishIsVariable");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }

        /// <summary>
        /// The only setter that changes the native copy right away. UpdateValues then reloads
        /// everything. For example, if Psi was set to 0.5 but not pushed, it reverts to the copy's
        /// value. Only the FixedGlazingType event is raised, even though other fields may have
        /// changed.
        /// </summary>
        public virtual unsafe byte FixedGlazingType
        {
            get { return _fixedGlazingType; }
            set
            {
                if (_fixedGlazingType != value)
                {
                    _fixedGlazingType = value;
                    _solarFactorUw->SetFixedGlazingType((fixed_glazing_article)value);
                    UpdateValues();
                    var propChanged = new PropertyChangedEventArgs("FixedGlazingType");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }

        public virtual int PsiSelIndex
        {
            get { return _psiSelIndex; }
            set
            {
                if (_psiSelIndex != value)
                {
                    _psiSelIndex = value;
                    var propChanged = new PropertyChangedEventArgs("PsiSelIndex");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }

        public virtual int UgSelIndex
        {
            get { return _ugSelIndex; }
            set
            {
                if (_ugSelIndex != value)
                {
                    _ugSelIndex = value;
                    var propChanged = new PropertyChangedEventArgs("UgSelIndex");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }

        public virtual int AlphaSelIndex
        {
            get { return _alphaSelIndex; }
            set
            {
                if (_alphaSelIndex != value)
                {
                    _alphaSelIndex = value;
                    var propChanged = new PropertyChangedEventArgs("AlphaSelIndex");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }

        /// <summary>
        /// String != compares by value and accepts null, so re-setting equal text raises nothing.
        /// </summary>
        public virtual string AlphaTableChoiceCode
        {
            get { return _alphaTableChoiceCode; }
            set
            {
                if (_alphaTableChoiceCode != value)
                {
                    _alphaTableChoiceCode = value;
                    var propChanged = new PropertyChangedEventArgs("AlphaTableChoiceCode");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }

        public virtual string PsiTableChoiceCode
        {
            get { return _psiTableChoiceCode; }
            set
            {
                if (_psiTableChoiceCode != value)
                {
                    _psiTableChoiceCode = value;
                    var propChanged = new PropertyChangedEventArgs("PsiTableChoiceCode");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }

        public virtual string UgTableChoiceCode
        {
            get { return _ugTableChoiceCode; }
            set
            {
                if (_ugTableChoiceCode != value)
                {
                    _ugTableChoiceCode = value;
                    var propChanged = new PropertyChangedEventArgs("UgTableChoiceCode");
                    raise_PropertyChanged(this, propChanged);
                }
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter routes through here, so an override sees each notification. Nothing is
        /// raised when no handler is attached.
        /// </summary>
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(sender, e);
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Sends this as sender; propertyName is not checked against the class's property names.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
