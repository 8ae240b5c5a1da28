/*
 * Keeps the state behind a drawing-type picker: a list of selectable data types, a flag for the
 * additional-viewer mode, and the current type, item and additional-item selections. Each
 * selection setter raises PropertyChanged only when the value actually changes. Changing the type
 * id also clears the selected item. The model may own a native scene handle, which both disposal
 * paths release.
 */
using Kernel.dotnet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace HDialogsDataModels
{
    public class HN_DrawingTypesModel : BRANEREN_DrawingTypesModel, IDisposable
    {
        /// <summary>
        /// GetDataTypes hands out this list itself, so presenters fill it by adding to the returned
        /// reference.
        /// </summary>
        private List<HN_DataType> _dataTypes;
        private bool _isAdditionalViewer;
        private int _selectedTypeId;
        private HN_DrawingPickerItem _selectedItem;
        private HN_AdditionalPickerItem _selectedAdditionalItem;
        private unsafe NativeSceneHandle2* _nativeScene;
        private HN_Scene _scene;

        /// <summary>
        /// An empty type list: the pickers' presenters add their types after creating it.
        /// </summary>
        public HN_DrawingTypesModel()
        {
            _dataTypes = new List<HN_DataType>();
        }

        /// <summary>
        /// Destroys the handle and then frees its memory, then nulls the pointer so a later call
        /// finds nothing to release.
        /// </summary>
        private unsafe void OnAfterNativeDispose()
        {
            NativeSceneHandle2* nativeScene = _nativeScene;
            if (nativeScene != null)
            {
                NativeInterop.DestroySceneHandle(nativeScene);
                NativeInterop.Delete((void*)nativeScene, 16UL);
                _nativeScene = null;
            }
        }

        public virtual HN_Scene GetScene()
        {
            return _scene;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so any change a caller makes is seen by every
        /// later reader.
        /// </summary>
        public virtual List<HN_DataType> GetDataTypes()
        {
            return _dataTypes;
        }

        public virtual bool IsAdditionalViewer()
        {
            return _isAdditionalViewer;
        }

        public virtual void SetAdditionalViewer(bool isViewer)
        {
            _isAdditionalViewer = isViewer;
        }
        public virtual int SelectedTypeId
        {
            get
            {
                return _selectedTypeId;
            }
            set
            {
                // Assigning the current id again raises nothing and keeps the selected item.
                if (_selectedTypeId != value)
                {
                    _selectedTypeId = value;
                    PropertyChangedEventArgs args = new PropertyChangedEventArgs("SelectedTypeId");
                    raise_PropertyChanged(this, args);
                    // Runs after the SelectedTypeId notification. If an item was selected, a
                    // SelectedItem notification with null follows, so listeners see the type
                    // change first.
                    SelectedItem = null;
                }
            }
        }

        public virtual HN_DrawingPickerItem SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    PropertyChangedEventArgs args = new PropertyChangedEventArgs("SelectedItem");
                    raise_PropertyChanged(this, args);
                }
            }
        }

        public virtual HN_AdditionalPickerItem SelectedAdditionalItem
        {
            get
            {
                return _selectedAdditionalItem;
            }
            set
            {
                if (_selectedAdditionalItem != value)
                {
                    _selectedAdditionalItem = value;
                    PropertyChangedEventArgs args = new PropertyChangedEventArgs("SelectedAdditionalItem");
                    raise_PropertyChanged(this, args);
                }
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        [SpecialName]
        protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
        {
            // The handler is read into a local once, so a subscriber removed between the null
            // check and the call cannot lead to invoking null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(value0, value1);
        }

        /// <summary>
        /// Helper for callers that only have a property name; it goes through the same virtual
        /// raise path.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches do the same native release; this model has no managed members to
            // dispose.
            if (disposing)
            {
                OnAfterNativeDispose();
                return;
            }
            OnAfterNativeDispose();
        }

        ~HN_DrawingTypesModel()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already freed the native handle, so the finalizer is suppressed
            // and the release does not run a second time.
            GC.SuppressFinalize(this);
        }
    }
}
