using System;


namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	/// <summary>
	/// Handle to WindowModel Object.
	/// </summary>
    public partial class WindowModel : ShapeModel
    {
        private unsafe H_WindowModel* _nativeWindowModel;

        /// <summary>
        /// Wraps an existing native window model handle; this wrapper does not free it.
        /// </summary>
        internal unsafe WindowModel(H_WindowModel* nativeWindowModel)
            : base(ShapeType.Window)
        {
            _nativeWindowModel = nativeWindowModel;
        }

        internal override unsafe H_ShapeModel* GetShapeModel()
        {
            return (H_ShapeModel*)_nativeWindowModel;
        }

        /// <summary>
        /// Number of Vents
        /// </summary>
        public unsafe int NumberOfVents
        {
            get { return GetCount(Count.Mullions); }
            set
            {
                Module1.omd(_nativeWindowModel, value);
                // Keeps the wrapper alive until the native setter returns, so the handle stays
                // valid during the call.
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Spacings (millimetres) between the inner members, read from the built framework.
        /// </summary>
        public System.Collections.Generic.List<int> VentDistances { get; set; }
    }
}
