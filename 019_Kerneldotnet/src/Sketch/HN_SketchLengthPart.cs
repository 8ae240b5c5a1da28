/*
 * Holds one length part of a sketch: text fields for id, job, bar, length, angle and works, a
 * quantity, and native pointers to its cut sketch and two drawings. HN_SketchManager fills the
 * text fields and pCutSketch from the kernel's length-part data. Dispose frees whichever of the
 * three native objects are set, each with its own Module1 call before delete.
 */
using System;

namespace Kernel.dotnet.Sketch
{
    public partial class HN_SketchLengthPart : IDisposable
    {
        private string _id;
        private string _jobName;
        /// <summary>
        /// Length and angle are kept as the text the kernel supplied, not as numbers, so no parsing
        /// or unit handling happens here.
        /// </summary>
        private string _length;
        private string _angle;
        private string _works;
        private string _barName;
        private int _quantity;

        public string Id 
        { 
            get { return _id;}
            set { _id = value;}
        }
        public string Job_Name
        {
            get { return _jobName; }
            set { _jobName = value; }
        }
        public string Length
        {
            get { return _length; }
            set { _length = value; }
        }
        public string Angle
        {
            get { return _angle; }
            set { _angle = value; }
        }
        public string Works
        {
            get { return _works; }
            set { _works = value; }
        }
        public string sBarName 
        {
            get { return _barName; }
            set { _barName = value; }
        }
        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        /// <summary>
        /// This flag is only stored and read back; setting it loads or frees nothing.
        /// </summary>
        private bool _drawingLoaded;
        public bool drawingLoaded
        {
            get 
            { 
                return _drawingLoaded; 
            }
            set
            {   _drawingLoaded = value;
            }
        }
        private bool _prepareForDxfWithoutFrame;
        public bool prepareForDxfWithoutFrame
        {
            get
            {
                return _prepareForDxfWithoutFrame;
            }
            set
            {
                _prepareForDxfWithoutFrame = value;
            }
        }
        #region Internal implementation
        /// <summary>
        /// Public so the manager can hand over the kernel's cut sketch; whichever pointer is
        /// non-null at Dispose is freed by this object.
        /// </summary>
        unsafe public cxSketch* pCutSketch;
        unsafe public H_Drawing* headDrawing;
        unsafe public H_Drawing* printDrawing;
        unsafe private void ReleaseManagedResources()
        {
            // The pointers are reset to null after freeing, so calling this twice frees nothing
            // again.
            if (pCutSketch != (void*)0)
            {
                Module1.fkv(pCutSketch);
                Module1.delete(pCutSketch, 1040UL);
                pCutSketch = (cxSketch*)0;
            }
            if (headDrawing != (void*)0)
            {
                Module1.gat(headDrawing);
                Module1.delete(headDrawing, 416UL);
                headDrawing = (H_Drawing*)0;
            }
            if (printDrawing != (void*)0)
            {
                Module1.gat(printDrawing);
                Module1.delete(printDrawing, 416UL);
                printDrawing = (H_Drawing*)0;
            }
        }

        /// <summary>
        /// With false nothing is freed, so native memory is released only through Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose data only if we are in managed Dispose
                this.ReleaseManagedResources();
            }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed after the native objects are freed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
