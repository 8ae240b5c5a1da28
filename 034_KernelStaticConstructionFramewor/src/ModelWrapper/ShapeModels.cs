using System.Collections.Generic;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	/// <summary>
	/// Shape model of a straight facade: length, height, the counts of mullions and transoms and
	/// the spacings between them. A model made by the geometry step keeps its dimensions in a
	/// native shape block of its own.
	/// </summary>
	public partial class FacadeModel : ShapeModel
	{
		private unsafe H_ShapeModel* _nativeModel;

		public unsafe FacadeModel()
			: base(ShapeType.Facade)
		{
			_nativeModel = (H_ShapeModel*)global::StaticCalcModule.Geometry.AllocateNative(64ul);
			// a new facade as the sloped facade's step shows its facade before any input
			Length = 3000;
			Height = 2500;
			Mullions = Transoms = 3;
		}

		internal override unsafe H_ShapeModel* GetShapeModel()
		{
			return _nativeModel;
		}

		public int Length { get { return GetDimension(Dimension.Length); } set { SetDimension(Dimension.Length, value); } }
		public int Height { get { return GetDimension(Dimension.Height); } set { SetDimension(Dimension.Height, value); } }

		public int Mullions { get { return GetCount(Count.Mullions); } set { SetCount(Count.Mullions, value); } }
		public int Transoms { get { return GetCount(Count.Transoms); } set { SetCount(Count.Transoms, value); } }

		public List<int> MullionsDistances { get; set; }
		public List<int> TransomsDistances { get; set; }

		public StaticSupportsFixations SupportFixation { get; set; } = new StaticSupportsFixations();
	}

	/// <summary>
	/// Shape model of a composite construction: a framed panel of the given width and height with
	/// mullions and transoms.
	/// </summary>
	public class CompositeConstructionModel : ShapeModel
	{
		private unsafe H_ShapeModel* _nativeModel;

		public unsafe CompositeConstructionModel()
			: base(ShapeType.CompositeConstruction)
		{
			_nativeModel = (H_ShapeModel*)global::StaticCalcModule.Geometry.AllocateNative(64ul);
		}

		internal override unsafe H_ShapeModel* GetShapeModel()
		{
			return _nativeModel;
		}

		public int Width { get { return GetDimension(Dimension.Length); } set { SetDimension(Dimension.Length, value); } }
		public int Height { get { return GetDimension(Dimension.Height); } set { SetDimension(Dimension.Height, value); } }

		public int Mullions { get { return GetCount(Count.Mullions); } set { SetCount(Count.Mullions, value); } }
		public int Transoms { get { return GetCount(Count.Transoms); } set { SetCount(Count.Transoms, value); } }

		public List<int> MullionsDistances { get; set; }
		public List<int> TransomsDistances { get; set; }
	}

	/// <summary>
	/// Shape model of one beam: its length, the positions of its inner supports, the supports of
	/// its ends and the loads of each load case.
	/// </summary>
	public class BeamModel : ShapeModel
	{
		private unsafe H_ShapeModel* _nativeModel;

		public unsafe BeamModel()
			: base(ShapeType.Beam)
		{
			_nativeModel = (H_ShapeModel*)global::StaticCalcModule.Geometry.AllocateNative(64ul);
			Supports = new List<double>();
			Loads = new List<StaticBeamLoad>();
			LoadCases = new List<StaticBeamLoadCase>();
			// a new beam as long as the other shapes' steps show them before any input
			Length = 3000;
		}

		internal override unsafe H_ShapeModel* GetShapeModel()
		{
			return _nativeModel;
		}

		public int Length { get { return GetDimension(Dimension.Length); } set { SetDimension(Dimension.Length, value); } }

		/// <summary>
		/// Distances of the inner supports from the beam's start.
		/// </summary>
		public List<double> Supports { get; set; }

		public List<StaticBeamLoad> Loads { get; set; }

		public List<StaticBeamLoadCase> LoadCases { get; set; }

		public BeamLoadSupportType BeginSupportType { get; set; }

		public BeamLoadSupportType EndSupportType { get; set; }
	}
}
