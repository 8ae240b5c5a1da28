/*
 * A kernel hatch with its fabricator, code, description and thumbnail scale, plus two scenes: one
 * for editing and one for the thumbnail. The model owns the native hatch and any native scene
 * handles, and deletes them on dispose. Fabricator, Code and ThumbnailPatternScale notify bindings
 * through PropertyChanged when they change; Description does not. Dispose(true) first disposes
 * both managed scenes and then deletes the native objects, while Dispose(false) deletes only the
 * native objects.
 */
using System;
using HDialogsDataModels;
using Kernel.dotnet;
using HC_BasicDataType;
using std;
using Presentation.Winforms.Translation;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace HDialogsDataModels
{
    public class HN_HatchModel : BRANEREN_HatchModel, IDisposable
    {
        /// <summary>
        /// No constructor sets this, so Description is null until it is assigned.
        /// </summary>
        private LanguageItemListWrapper _description;

        private unsafe H_Hatch* _hatch;

        private HN_Scene _scene;

        private unsafe NativeSceneHandle2* _nativeScene;

        private HN_Scene _thumbnailScene;

        private unsafe NativeSceneHandle2* _thumbnailNativeScene;

        private String _fabricator;

        private String _code;

        private Double _thumbnailPatternScale;

        private void DisposeManagedResources()
        {
            // The managed scenes are disposed before DisposeUnmanagedResources deletes the native
            // handles.
            if (_scene != null)
                _scene.Dispose();
            if (_thumbnailScene != null)
                _thumbnailScene.Dispose();
            DisposeUnmanagedResources();
        }

        private unsafe void DisposeUnmanagedResources()
        {
            // Each pointer is checked and then set to null after deletion. A second Dispose
            // therefore deletes nothing twice, and a null hatch from the parameterless constructor
            // is skipped.
            if (_nativeScene != null)
            {
                tortoise_modules.delete((NativeSceneBase*)_nativeScene);
                _nativeScene = null;
            }
            if (_thumbnailNativeScene != null)
            {
                tortoise_modules.delete((NativeSceneBase*)_thumbnailNativeScene);
                _thumbnailNativeScene = null;
            }
            if (_hatch != null)
            {
                tortoise_modules.delete(_hatch);
                _hatch = null;
            }
        }

        /// <summary>
        /// This returns the hatch this model owns and deletes on Dispose. Callers must not delete
        /// it, and it is invalid after Dispose.
        /// </summary>
        /// <summary>
        /// A hatch of the kernel (or a new one, when none is given) with its code, the scene it is
        /// edited in and the scene of its thumbnail.
        /// </summary>
        public unsafe HN_HatchModel(H_Hatch* hatch, string fabricator, string code)
        {
            _hatch = hatch;
            _fabricator = fabricator;
            _code = code;
            // Starts at 1.0, the same scale ReloadLines in the controller uses for the main scene.
            _thumbnailPatternScale = 1.0;
            _scene = new HN_Scene();
            _thumbnailScene = new HN_Scene();
        }

        /// <summary>
        /// Passes a null hatch and empty strings, so GetNativeHatch returns null for this model and
        /// disposal skips deleting a hatch.
        /// </summary>
        public unsafe HN_HatchModel() : this(null, "", "")
        {
        }

        public unsafe H_Hatch* GetNativeHatch()
        {
            return _hatch;
        }

        public virtual HN_Scene GetScene()
        {
            return _scene;
        }

        public virtual HN_Scene GetThumbnailScene()
        {
            return _thumbnailScene;
        }

        public virtual LanguageItemListWrapper Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public virtual Double ThumbnailPatternScale
        {
            get
            {
                return _thumbnailPatternScale;
            }
            set
            {
                // Plain != on a double: 1.0 set again raises nothing, 1.0 to 1.0000001 counts as a
                // change, and NaN raises the event every time it is set.
                if (_thumbnailPatternScale != value)
                {
                    _thumbnailPatternScale = value;
                    String text0 = "ThumbnailPatternScale";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text0));
                }
            }
        }

        public virtual string Fabricator
        {
            get
            {
                return _fabricator;
            }
            set
            {
                // Compares string contents, so assigning an equal string from a different instance
                // raises nothing.
                if (_fabricator != value)
                {
                    _fabricator = value;
                    String text0 = "Fabricator";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text0));
                }
            }
        }

        public virtual string Code
        {
            get
            {
                return _code;
            }
            set
            {
                if (_code != value)
                {
                    _code = value;
                    String text0 = "Code";
                    raise_PropertyChanged(this, new PropertyChangedEventArgs(text0));
                }
            }
        }

        public virtual Boolean DBFabricatorIsK
        {
            get
            {
                // An exact, case-sensitive match: "K" gives true, while "k", "K " or a null
                // fabricator give false.
                return _fabricator == "K";
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(Boolean disposing)
        {
            // Managed disposal also covers the native cleanup, so both branches free the native
            // hatch and scene handles.
            if (disposing)
            {
                DisposeManagedResources();
            }
            else
            {
                DisposeUnmanagedResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
