using System;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	/// <summary>
	/// Shape model for a one-pane construction; the native model pointer is borrowed and never
	/// freed here.
	/// </summary>
	public class OnePaneModel : ShapeModel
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
		/// Write-only counts; they are passed to the native model without any range check.
		/// </summary>
		public unsafe int Rafters
		{
			set
			{
				Module1.nxt(_nativeOnePaneModel, value);
				GC.KeepAlive(this);
			}
		}

		public unsafe int Transoms
		{
			set
			{
				Module1.nxs(_nativeOnePaneModel, value);
				GC.KeepAlive(this);
			}
		}
	}
}
