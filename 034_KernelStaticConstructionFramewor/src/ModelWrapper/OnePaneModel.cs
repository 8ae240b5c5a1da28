using System;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	/// <summary>
	/// Shape model for a one-pane construction; the native model pointer is borrowed and never
	/// freed here.
	/// </summary>
	public partial class OnePaneModel : ShapeModel
	{
		private unsafe H_OnePaneModel* _nativeOnePaneModel;

		internal unsafe OnePaneModel(H_OnePaneModel* nativeOnePaneModel)
			: base(ShapeType.OnePane)
		{
			_nativeOnePaneModel = nativeOnePaneModel;
		}

		internal unsafe override H_ShapeModel* GetShapeModel()
		{
			return (H_ShapeModel*)(void*)_nativeOnePaneModel;
		}

		/// <summary>
		/// Counts kept by the native model; they are passed to it without any range check.
		/// </summary>
		public unsafe int Rafters
		{
			get { return GetCount(Count.Rafters); }
			set
			{
				Module1.nxt(_nativeOnePaneModel, value);
				GC.KeepAlive(this);
			}
		}

		public unsafe int Transoms
		{
			get { return GetCount(Count.Transoms); }
			set
			{
				Module1.nxs(_nativeOnePaneModel, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Dimensions in millimetres.
		/// </summary>
		public int Length { get { return GetDimension(Dimension.Length); } set { SetDimension(Dimension.Length, value); } }
		public int Height { get { return GetDimension(Dimension.Height); } set { SetDimension(Dimension.Height, value); } }
		public int B { get { return GetDimension(Dimension.B); } set { SetDimension(Dimension.B, value); } }

        /// <summary>
        /// Spacings (millimetres) between the inner members, read from the built framework.
        /// </summary>
        public System.Collections.Generic.List<int> RaftersDistances { get; set; }
        public System.Collections.Generic.List<int> TransomsDistances { get; set; }
    }
}
