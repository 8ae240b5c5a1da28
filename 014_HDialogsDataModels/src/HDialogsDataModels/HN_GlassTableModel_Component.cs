/*
 * Holds one glass component's row data for a bound grid: its name, its thickness as a number and
 * as text, material, weight, extension type and colors, plus native cube and preview-image
 * pointers. Property setters raise PropertyChanged, except while notifications are suspended.
 * Changes to the extension flag, thickness or material are pushed to the cube through the Module1
 * calls, but only once SetReferenceToCube has supplied a non-null cube. The two image pointers are
 * owned by the model: replacing one or disposing the model passes the old pointer to Module1.alfp
 * and then Module1.delete.
 */
using HDialogsDataModels;
using HDialogsPresentation.Helpers;
using Kernel.dotnet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace HDialogsDataModels
{
    // Structura model folosita pentru afisarea parameterilor in dialogul HCommonUSPanelConfigDialog in tabele de tipul DevComponents.DotNetBar.SuperGrid.GridPanel
    public partial class HN_GlassTableModel_Component : BRANEREN_GlassTableModel_Component, IDisposable
    {
        /// <summary>
        /// The cube pointer is only stored and read here; Dispose does not release it.
        /// </summary>
        private unsafe JALDENOR_Cube* _referenceToCube = null;

        #region Campurile DMI5 
        /// <summary>
        /// When false, every Thickness change rewrites _thicknessExpression from the number; when
        /// true, the expression text is left as it is.
        /// </summary>
        private bool _thicknessAreExpression;
        private string _name;
        private string _thicknessExpression;
        private double _thickness;
        private double _weight;
        private BRANEREN_MaterialModel _material;
        #endregion

        #region Campurile pentru preview image
        private System.Drawing.Bitmap _image;
        private unsafe H_Image* _outsideImage = null;
        private unsafe H_Image* _insideImage = null;
        /// <summary>
        /// These are four-entry arrays that SetHImage resets to the order 0,1,2,3 each time it sets
        /// an image for that side.
        /// </summary>
        private byte[] _outsideImageCornerOrder = null;
        private byte[] _insideImageCornerOrder = null;
        #endregion
      
        #region Campurile pentru destination color
        private System.Drawing.Color _color;
        private System.Drawing.Color _pickedColor;
        private System.Drawing.Color _externalColor;
        private bool _useExternalColor;
        private bool _isExtended;
        private COMPONENT_EXTENSION_TYPE _selectedExtensionType;
        /// <summary>
        /// Maps each extension type to its description; the model only stores it.
        /// </summary>
        private Dictionary<COMPONENT_EXTENSION_TYPE, string> _extensionTypes;
        private HN_DbIDModel _colorDbId;
        #endregion


        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #region Cube related
        public unsafe JALDENOR_Cube* GetReferenceToCube()
        {
            return _referenceToCube;
        }

        public unsafe void SetReferenceToCube(JALDENOR_Cube* cube)
        {            
            _referenceToCube = cube; 
        }
        #endregion

        #region Image related
        /// <summary>
        /// Takes ownership of image. Any pointer already held for that side is freed first, and
        /// then that side's corner order is reset to identity. That side's corner-order array must
        /// already hold at least four entries.
        /// </summary>
        public unsafe void SetHImage(PANEL_IMAGE_SIDE side, H_Image* image)
        {

            byte[] imageSideCornerOrder;
            if (side == PANEL_IMAGE_SIDE.PIS_OUTSIDE)
            {
                var imageTmpPointer = _outsideImage;                
                if (imageTmpPointer != null)
                {   
                    Module1.alfp(imageTmpPointer);
                    Module1.delete((void*)imageTmpPointer, 80ul);
                }
                _outsideImage = image;
                imageSideCornerOrder = _outsideImageCornerOrder;                
            }
            else
            {
                var imageTmpPointer = _insideImage;
                if (imageTmpPointer != null)
                {
                    Module1.alfp(imageTmpPointer);
                    Module1.delete((void*)imageTmpPointer, 80ul);
                }
                _insideImage = image;
                imageSideCornerOrder = _insideImageCornerOrder;
            }
            imageSideCornerOrder[0] = 0;
            imageSideCornerOrder[1] = 1;
            imageSideCornerOrder[2] = 2;
            imageSideCornerOrder[3] = 3;            
        }

        /// <summary>
        /// Any side other than PIS_OUTSIDE returns the inside image. The pointer stays owned by the
        /// model.
        /// </summary>
        public unsafe H_Image* GetHImage(PANEL_IMAGE_SIDE side)
        {
            if (side == PANEL_IMAGE_SIDE.PIS_OUTSIDE)
            {
                return _outsideImage;
            }
            else
            {
                return _insideImage;
            }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so a caller's writes change the model's
        /// corner order.
        /// </summary>
        public byte[] GetImageCornerOrder(PANEL_IMAGE_SIDE side)
        {
            if (side == PANEL_IMAGE_SIDE.PIS_OUTSIDE)
            {
                return _outsideImageCornerOrder;
            }
            else
            {
                return _insideImageCornerOrder;
            }
        }
        #endregion

        #region Implementare HN_GlassTableModel_Component
        public virtual string Name
        {
            get
            {
                return this._name;
            }

            set
            {

                // String != compares ordinally, so a change in case alone still counts and raises
                // Name.
                if (this._name != value)
                {
                    this._name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        public virtual string ThicknessExpression
        {
            get
            {
                return this._thicknessExpression;
            }

            set
            {

                // string.Compare treats two nulls as equal and compares by the current culture,
                // not ordinal equality.
                if ((string.Compare(this._thicknessExpression, value) != 0))
                {
                    this._thicknessExpression = value;
                    this.OnPropertyChanged("ThicknessExpression");
                }
            }
        }

        public virtual double Thickness
        {
            get
            {
                return this._thickness;
            }

            set
            {
                // Uses a fixed en-US format with no group separator and '.' as the decimal point,
                // so the text does not depend on the machine locale. With format "N1", 12.345
                // becomes "12.3" and 1234.56 becomes "1234.6".
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
                culture.NumberFormat.NumberGroupSeparator = "";
                culture.NumberFormat.NumberDecimalSeparator = ".";
                String format = "N1";


                if (this._thickness != value)
                {
                    this._thickness = value;

                    // The expression text is updated before UpdateCube and before the
                    // notification, so both see a matching number and text.
                    if (!_thicknessAreExpression)
                    {                        
                        this._thicknessExpression = value.ToString(format, culture.NumberFormat);
                    }

                    UpdateCube();

                    this.OnPropertyChanged("Thickness");
                }
            }
        }

        /// <summary>
        /// The id of the component's material: the material's own once one is set.
        /// </summary>
        public virtual string Material
        {
            get
            {
                // While a material object is attached, its MaterialId wins over the id stored in
                // _materialId.
                return this._material != null ? this._material.MaterialId : this._materialId;
            }

            set
            {
                // The comparison uses the getter. With a material attached, the value is compared
                // against the material's id, and the stored id only shows once no material is
                // attached.
                if (this.Material != value)
                {
                    this._materialId = value;
                    this.OnPropertyChanged("Material");
                }
            }
        }

        private string _materialId;
        private HN_DbIDModel _panelId;

        public virtual HN_DbIDModel PanelId
        {
            get { return _panelId; }
            // Always raises "Code" with no equality check, because Code is read from the panel id.
            // Code is null while PanelId is null.
            set
            {
                _panelId = value;
                OnPropertyChanged("Code");
            }
        }

        public virtual string Code
        {
            get { return _panelId?.Code; }
        }
        private bool _notificationSuspended;

        /// <summary>
        /// While suspended, OnPropertyChanged raises nothing, and the skipped changes are not
        /// replayed when notifications resume.
        /// </summary>
        public virtual void SuspendNotification(bool suspend)
        {
            _notificationSuspended = suspend;
        }

        public virtual BRANEREN_MaterialModel MaterialData
        {
            get
            {
                return this._material;
            }

            // The value must be non-null, because the handler is attached to it directly; cube
            // hatching then follows this material's id and parent-type changes.
            set
            {
                this._material = value;
                this._material.PropertyChanged += Material_PropertyChanged;
            }
        }

        public virtual double Weight
        {
            get
            {
                return this._weight;
            }

            set
            {

                // Writes the new weight through to the attached material, so MaterialData must be
                // set before Weight changes.
                if (this._weight != value)
                {
                    this._weight = value;
                    this._material.Weight = value;                    
                }

            }
        }


        #endregion

        public virtual unsafe bool IsExtended
        {
            get
            {
                return this._isExtended;
            }

            set
            {
                if (_isExtended != value)
                {
                    _isExtended = value;

                    // The flag is always stored and announced; it reaches the cube only when one
                    // is referenced.
                    if (_referenceToCube != null)
                    {
                        Module1.aleo(_referenceToCube, value);
                    }
                    OnPropertyChanged("IsExtended");
                }
            }
        }

        public virtual COMPONENT_EXTENSION_TYPE SelectedExtensionType
        {
            get
            {
                return this._selectedExtensionType;
            }

            set
            {
                if (_selectedExtensionType != value)
                {
                    _selectedExtensionType = value;
                    // Its own notification is raised before IsExtended is recomputed, which may
                    // raise a second notification.
                    OnPropertyChanged("SelectedExtensionType");

                   // Every type other than CET_NONE and CET_CAP counts as extended; for example,
                   // switching to CET_CAP clears IsExtended.
                   IsExtended =  _selectedExtensionType != COMPONENT_EXTENSION_TYPE.CET_NONE && _selectedExtensionType != COMPONENT_EXTENSION_TYPE.CET_CAP;                        
                }
            }
        }

        // Dictionar care tine pe cheie tipul extensiei si valoarea ca descriere.
        public virtual Dictionary<COMPONENT_EXTENSION_TYPE, string> ExtensionTypes
        {
            get { return _extensionTypes; }            
            set { _extensionTypes = value; }
        }

        /// <summary>
        /// Has no setter; only code inside the class can change _color.
        /// </summary>
        public virtual System.Drawing.Color Color
        {
            get
            {
                return _color;
            }
        }

        public virtual System.Drawing.Color PickedColor
        {
            get
            {
                return _pickedColor;
            }

            set
            {
                if (_pickedColor != value)
                {
                    _pickedColor = value;

                    UpdateDestinationColor();

                    OnPropertyChanged("PickedColor");
                }
                else
                {
                    // Recomputes the destination color even when the value is unchanged; only the
                    // notification depends on a change.
                    UpdateDestinationColor();
                }
            }
        }

        public virtual System.Drawing.Color ExternalColor
        {
            get
            {
                return _externalColor;
            }

            set
            {
                if (_externalColor != value)
                {
                    _externalColor = value;

                    OnPropertyChanged("ExternalColor");
                }
                // Runs whether or not the value changed, so reassigning the same color still
                // refreshes the destination color.
                UpdateDestinationColor();
            }
        }

        public virtual bool UseExternalColor
        {
            get
            {
                return _useExternalColor;
            }

            set
            {
                if (_useExternalColor != value)
                {
                    _useExternalColor = value;
                    OnPropertyChanged("UseExternalColor");
                }
                // Runs on every assignment, like the other color inputs.
                UpdateDestinationColor();
            }
        }

        public virtual HN_DbIDModel ColorDbId
        {
            get
            {
                return _colorDbId;
            }
            set
            {
                if (_colorDbId != value)
                {
                    _colorDbId = value;
                    // Only a new, non-null id is subscribed, so any later property change on it
                    // recomputes the destination color.
                    if (_colorDbId != null)
                        _colorDbId.PropertyChanged += ColorDbId_PropertyChanged;
                }
                UpdateDestinationColor();
            }
        }

        #region Private Methods
        private void Material_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change to the id or parent type re-hatches the cube; other material changes
            // are ignored here.
            if (e.PropertyName == "MaterialId" || e.PropertyName == "ParentType")
            {
                unsafe
                {
                    if (_referenceToCube != null)
                    {
                        // Calls Module1.alem with MHT_SIMPLE before AddHatchToCube, which reads
                        // the material's current id and parent type.
                        Module1.alem(_referenceToCube, (long)MATERIAL_HATCH_TYPE.MHT_SIMPLE, false, 0.0);
                        AddHatchToCube(_referenceToCube, MaterialData.MaterialId, (PARENT_MATERIAL_TYPE)MaterialData.ParentType);
                    }
                }             
            }
        }

        private void ColorDbId_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {            
                UpdateDestinationColor();
        }
        #endregion

        #region OnPropertyChanged
        protected void OnPropertyChanged(string propertyName)
        {
            // Copying to a local first keeps the null check and the call on the same delegate,
            // even if a handler unsubscribes in between.
            var handler = PropertyChanged;
            if (handler != null && !_notificationSuspended)
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion


        #region Dispose
        /// <summary>
        /// With disposing true, frees the two images. With false, it goes through Dispose(), which
        /// ends in the true path.
        /// </summary>
        [HandleProcessCorruptedStateExceptions] protected virtual void Dispose(
      [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManagedResources();
            }
            else
            {
                DisposeUnmanagedResources();
            }
        }
        private void DisposeManagedResources()
        {
            unsafe
            {
                H_Image* imageTmpPointer = _outsideImage;
                if (imageTmpPointer != null)
                {
                    Module1.alfp(imageTmpPointer);
                    Module1.delete((void*)imageTmpPointer, 80ul);
                }
                // Nulling each field after freeing it means a later Dispose or SetHImage finds
                // null and does not free the same pointer again.
                _outsideImage = null;
                imageTmpPointer = _insideImage;
                if (imageTmpPointer != null)
                {
                    Module1.alfp(imageTmpPointer);
                    Module1.delete((void*)imageTmpPointer, 80ul);
                }
                _insideImage = null;
            }            
        }
        private void DisposeUnmanagedResources()
        {
            Dispose();
        }
        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run in Dispose(true), so the finalizer is not needed for this
            // object.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
