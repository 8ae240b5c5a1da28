using System;
using System.Collections.Generic;
using std;

namespace Kernel.dotnet.Sketch
{
    public partial class HN_SketchManager : IDisposable
    {
        private List<HN_SketchLengthPart> _sketchLengthPartList;
        public List<HN_SketchLengthPart> SketchLengthPartList
        {
            get { return _sketchLengthPartList; }
            set { _sketchLengthPartList = value; }
        }


        #region Internal implementation

        unsafe private NativeScene* _nativeScene;
        private HN_Scene _scene;
        private IntPtr _pJob;
        unsafe private cSketch* _pSketch;

        /// <summary>
        /// CONSTRUCTOR
        /// ***********
        /// </summary>

        unsafe public HN_SketchManager(IntPtr pJob)
        {
            this._pJob = pJob;
            // Null marks that no sketch exists, which the release step checks before disposing.
            this._pSketch = null; // no sketch done yet
            this._sketchLengthPartList = new List<HN_SketchLengthPart>();
            // The collection is set up before the scene is created; both run in the constructor,
            // so the manager is usable once constructed.
            this.InitializeSketchCollection();
            this.CreateScene();
        }

        /// <summary>
        /// Makes the job's sketch and lists its length parts (ids, bar, length, angle, works and
        /// quantity as the kernel gives them), each with its cut sketch.
        /// </summary>
        unsafe private void InitializeSketchCollection()
        {
            this._pSketch = Module1.CreateSketch((void*)this._pJob);
            int count = Module1.Sketch_GetLengthPartCount(this._pSketch);
            for (int i = 0; i < count; i++)
            {
                H_SketchLengthPartData* data = Module1.Sketch_GetLengthPart(this._pSketch, i);
                this._sketchLengthPartList.Add(new HN_SketchLengthPart
                {
                    Id = new string(data->id),
                    Job_Name = new string(data->jobName),
                    sBarName = new string(data->barName),
                    Length = new string(data->length),
                    Angle = new string(data->angle),
                    Works = new string(data->works),
                    Quantity = data->quantity,
                    pCutSketch = data->cutSketch
                });
            }
        }

        /// <summary>
        /// The native scene of the sketch and the viewer's scene over it.
        /// </summary>
        unsafe private void CreateScene()
        {
            this._nativeScene = Module1.Sketch_CreateScene(this._pSketch);
            this._scene = new HN_Scene();
        }

        private void Destruct()
        {
            this.ReleaseManagedResources();
        }

        /// <summary>
        /// The scene is released before the sketch; both pointers are cleared, so a second release
        /// does nothing.
        /// </summary>
        unsafe private void ReleaseManagedResources()
        {
            if (_nativeScene != (void*)0)
            {
                Module1.gcz(_nativeScene);
                Module1.delete(_nativeScene, 16UL);
                _nativeScene = null;
            }
            if (_pSketch != (void*)0)
            {
                Module1.DisposeSketch(_pSketch);
                Module1.delete(_pSketch, 8UL);
                _pSketch = null;
            }
        }
        #endregion
        /// <summary>
        /// OPERATIONS ON SCENE - INTERROGATE SCENE BLOB
        /// </summary>
        #region Scene operations

        public HN_Scene GetSceneWithProfilePreview()
        {
            return _scene;
        }
        
        #endregion

        #region Protected method for the Dispose Pattern
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose all data
                this.ReleaseManagedResources();
            }
            else
            {
                // Dispose only unmanaged resource if they are still known
                this.ReleaseManagedResources();
            }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
