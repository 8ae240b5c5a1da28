using System;
using System.Collections.Generic;
using GlmSharp;

namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	/// <summary>
	/// The model half of the static construction: the shape, the wizard state, the loads and limits
	/// that the steps write, and the results of the validation and calculation.
	/// </summary>
	public partial class StaticConstruction
	{
		/// <summary>
		/// Wraps a native static construction; the native object stays its owner's.
		/// </summary>
		public unsafe StaticConstruction(H_StaticConstruction* native)
		{
			hStaticConstruction = native;
			// the profiles chosen for its members, which the construction's record holds
			if (native != null)
				_staticResources = new StaticResources(Module1.StaticConstruction_GetResources(native));
			LimitChannelDisplacements = new StaticLimitChannelDisplacement();
			SectionMinMaxValuesList = new List<StaticSectionMinMaxValues>();
			WindLoads = new double[0];
			SnowLoads = new double[0];
			HighestWindLoad = -1;
			HighestSnowLoad = -1;
			ValidationResults = string.Empty;
			CalculationResults = string.Empty;
			// A construction has a shape from the start: the window, which the shape step offers
			// first, of the smallest size and vent count that the geometry step takes, with its
			// geometry.
			ShapeModel = new WindowModel { Length = 100, Height = 100, NumberOfVents = 1 };
			using (ShapeGeometryHelper helper = new ShapeGeometryHelper())
				helper.UpdateGeometry(this);
		}

		/// <summary>
		/// Drops the handle to the native construction, which is released by its owner.
		/// </summary>
		private unsafe void qva()
		{
			hStaticConstruction = null;
			SetGeometry(null);
		}

		/// <summary>
		/// The native geometry of the shape (nodes, beams and panels) that ShapeGeometryHelper
		/// built; the construction owns it and frees it when it is replaced.
		/// </summary>
		private unsafe H_StaticsObject* hGeometry;

		internal unsafe H_StaticsObject* GetGeometry()
		{
			return hGeometry;
		}

		internal unsafe void SetGeometry(H_StaticsObject* geometry)
		{
			if (hGeometry != null && hGeometry != geometry)
				global::StaticCalcModule.Statics.ReleaseObject(hGeometry);
			hGeometry = geometry;
		}

		public ShapeModel ShapeModel { get; set; }

		/// <summary>
		/// True once a shape has been chosen for the construction.
		/// </summary>
		public bool GeometryLoaded
		{
			get { return ShapeModel != null; }
		}

		/// <summary>
		/// Highest wizard step reached, as the step's ordinal.
		/// </summary>
		public byte MaxStep { get; set; }

		public bool DivideMullionsInsteadTransoms { get; set; }

		public double SafetyFactWind { get; set; }

		public double SafetyFactSnow { get; set; }

		public double[] WindLoads { get; set; }

		public double[] SnowLoads { get; set; }

		public double HighestWindLoad { get; set; }

		public double HighestSnowLoad { get; set; }

		public string WindLoadSettings { get; set; }

		public string WindLoadResults { get; set; }

		public StaticWindAndSnowResults StaticWindAndSnowResults { get; set; }

		public bool GlazingBlockIsRelative { get; set; }

		public double GlazingBlockDistance { get; set; }

		public bool BlockCalcOfBottomTransom { get; set; }

		public bool DisplacementLimitsEnabled { get; set; }

		public StaticLimitChannelDisplacement LimitChannelDisplacements { get; set; }

		public List<StaticSectionMinMaxValues> SectionMinMaxValuesList { get; set; }

		public bool ValidationSuccess { get; set; }

		public string ValidationResults { get; set; }

		public bool CalculationSuccess { get; set; }

		public string CalculationResults { get; set; }

		/// <summary>
		/// Camera of the 3D view: vision centre, look direction and distance from the centre.
		/// </summary>
		public Tuple<vec3, vec3, float> CameraPosition { get; set; }
	}
}
