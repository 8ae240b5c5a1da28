/*
 * Wraps one native material item. Name, id, parent type and weight are kept in fields, and the
 * Weight and ParentType setters also write a changed value into the native item and raise
 * PropertyChanged. ToNative and GetMaterialDbId hand the native item's data to native storage
 * supplied by the caller. The model owns a bitmap and the native item and frees both on dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Drawing;

namespace HDialogsDataModels
{
    public partial class HN_MaterialModel: BRANEREN_MaterialModel, IDisposable
    {
        #region Fields

        String _name;
        String _materialId;
        byte _parentType;
        Double _weight;

        unsafe H_MaterialItem* _nativeMaterial;

        Bitmap _image = null;
        #endregion

        #region Public methods

        public virtual Bitmap GetBitmap()
        {
            return _image;
        }

        /// <summary>
        /// Only the glass gap type counts; the display gap type returns false.
        /// </summary>
        public virtual bool IsGaz()
        {
            return _parentType == (byte)PARENT_MATERIAL_TYPE.E_MATERIAL_GLASS_GAP;
        }

        /// <summary>
        /// Passes the caller's item and this model's native item to CopyMaterialItem; the caller
        /// supplies and keeps the block it passes.
        /// </summary>
        public unsafe void ToNative(H_MaterialItem* material)
        {
            NativeMethods.CopyMaterialItem(material, this._nativeMaterial);
        }

        /// <summary>
        /// Fills the caller's result block from the native item's id and returns the same pointer,
        /// so the call can be used inline.
        /// </summary>
        public unsafe DbIdHandle* GetMaterialDbId(DbIdHandle* result)
        {
            NativeMethods.CopyDbId(result, NativeMethods.GetMaterialId(this._nativeMaterial));
            return result;
        }

        #endregion

        #region Properties

        #region Virtual

        /// <summary>
        /// The field and the native item are updated together, and only when the value differs, so
        /// a repeated value fires no event.
        /// </summary>
        public virtual unsafe Double Weight
        {
            get
            {
                return _weight;
            }
            set
            {
                if (_weight != value)
                {
                    _weight = value;
                    NativeMethods.SetMaterialWeight(_nativeMaterial, value);
                    String _prop = "Weight";
                    OnPropertyChanged(_prop);
                }
            }
        }

        /// <summary>
        /// The byte is cast back to the enum for the native call; the FixedGlazingArticle setter of
        /// the compositions model writes this property.
        /// </summary>
        public virtual unsafe byte ParentType
        {
            get
            {
                return _parentType;
            }
            set
            {
                if (_parentType != value)
                {
                    _parentType = value;
                    NativeMethods.SetMaterialParentType(_nativeMaterial, (PARENT_MATERIAL_TYPE)value);
                    String _prop = "ParentType";
                    OnPropertyChanged(_prop);
                }
            }
        }

        public virtual String MaterialId
        {
            get
            {
                return _materialId;
            }
        }

        public virtual String Name
        {
            get
            {
                return _name;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #endregion

        #region Protected methods

        protected void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// The model owns its picture and its copy of the native material.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            // Both members are set to null after release, so a repeated call does nothing.
            if (_image != null)
            {
                _image.Dispose();
                _image = null;
            }
            if (_nativeMaterial != null)
            {
                Module1.delete(_nativeMaterial, (ulong)sizeof(H_MaterialItem));
                _nativeMaterial = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
            else
            {
                ((IDisposable)this).Dispose();
            }
        }

        ~HN_MaterialModel()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Cleans up, then suppresses the finalizer for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
