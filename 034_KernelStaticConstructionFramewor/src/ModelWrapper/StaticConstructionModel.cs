using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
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
		/// Wraps a native static construction; the native object stays its owner's and keeps the
		/// model's values (a construction made without one keeps them in a native block of its own).
		/// </summary>
		public unsafe StaticConstruction(H_StaticConstruction* native)
		{
			hStaticConstruction = native != null ? native : (H_StaticConstruction*)global::StaticCalcModule.Geometry.AllocateNative(64ul);
			// the profiles chosen for its members, which the construction's record holds
			if (native != null)
				_staticResources = new StaticResources(Module1.StaticConstruction_GetResources(native));
			// A construction opened again from its record has what was saved in it.
			if (GeometryLoaded)
				return;
			LimitChannelDisplacements = new StaticLimitChannelDisplacement();
			SectionMinMaxValuesList = new List<StaticSectionMinMaxValues>();
			WindLoads = new double[0];
			SnowLoads = new double[0];
			HighestWindLoad = -1;
			HighestSnowLoad = -1;
			ValidationResults = string.Empty;
			CalculationResults = string.Empty;
			// the deflection limits enabled, as the parameters step's reset and its box give them
			DisplacementLimitsEnabled = true;
			// A construction has a shape from the start: the window, which the shape step offers
			// first, of the smallest size and vent count that the geometry step takes, with its
			// geometry.
			ShapeModel = new WindowModel { Length = 100, Height = 100, NumberOfVents = 1 };
			using (ShapeGeometryHelper helper = new ShapeGeometryHelper())
				helper.UpdateGeometry(this);
		}

		/// <summary>
		/// Drops the handle to the native construction, which is released by its owner with the
		/// geometry it keeps.
		/// </summary>
		private unsafe void qva()
		{
			hStaticConstruction = null;
		}

		// The model's values as the native construction keeps them, by the model's names.
		private unsafe T Kept<T>([CallerMemberName] string name = null)
		{
			return Module1.StaticConstruction_GetValue<T>(hStaticConstruction, name);
		}

		private unsafe void Keep<T>(T value, [CallerMemberName] string name = null)
		{
			Module1.StaticConstruction_SetValue(hStaticConstruction, name, value);
		}

		/// <summary>
		/// The native geometry of the shape (nodes, beams and panels) that ShapeGeometryHelper
		/// built; the construction owns it and frees it when it is replaced.
		/// </summary>
		internal unsafe H_StaticsObject* GetGeometry()
		{
			return (H_StaticsObject*)Kept<IntPtr>("Geometry");
		}

		internal unsafe void SetGeometry(H_StaticsObject* geometry)
		{
			H_StaticsObject* hGeometry = GetGeometry();
			if (hGeometry != null && hGeometry != geometry)
				global::StaticCalcModule.Statics.ReleaseObject(hGeometry);
			Keep((IntPtr)geometry, "Geometry");
		}

		public ShapeModel ShapeModel { get { return Kept<ShapeModel>(); } set { Keep(value); } }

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
		public byte MaxStep { get { return Kept<byte>(); } set { Keep(value); } }

		public bool DivideMullionsInsteadTransoms { get { return Kept<bool>(); } set { Keep(value); } }

		public double SafetyFactWind { get { return Kept<double>(); } set { Keep(value); } }

		public double SafetyFactSnow { get { return Kept<double>(); } set { Keep(value); } }

		public double[] WindLoads { get { return Kept<double[]>(); } set { Keep(value); } }

		public double[] SnowLoads { get { return Kept<double[]>(); } set { Keep(value); } }

		public double HighestWindLoad { get { return Kept<double>(); } set { Keep(value); } }

		public double HighestSnowLoad { get { return Kept<double>(); } set { Keep(value); } }

		public string WindLoadSettings { get { return Kept<string>(); } set { Keep(value); } }

		public string WindLoadResults { get { return Kept<string>(); } set { Keep(value); } }

		public StaticWindAndSnowResults StaticWindAndSnowResults { get { return Kept<StaticWindAndSnowResults>(); } set { Keep(value); } }

		public bool GlazingBlockIsRelative { get { return Kept<bool>(); } set { Keep(value); } }

		public double GlazingBlockDistance { get { return Kept<double>(); } set { Keep(value); } }

		public bool BlockCalcOfBottomTransom { get { return Kept<bool>(); } set { Keep(value); } }

		public bool DisplacementLimitsEnabled { get { return Kept<bool>(); } set { Keep(value); } }

		public StaticLimitChannelDisplacement LimitChannelDisplacements { get { return Kept<StaticLimitChannelDisplacement>(); } set { Keep(value); } }

		public List<StaticSectionMinMaxValues> SectionMinMaxValuesList { get { return Kept<List<StaticSectionMinMaxValues>>(); } set { Keep(value); } }

		public bool ValidationSuccess { get { return Kept<bool>(); } set { Keep(value); } }

		public string ValidationResults { get { return Kept<string>(); } set { Keep(value); } }

		public bool CalculationSuccess { get { return Kept<bool>(); } set { Keep(value); } }

		public string CalculationResults { get { return Kept<string>(); } set { Keep(value); } }

		/// <summary>
		/// Camera of the 3D view: vision centre, look direction and distance from the centre.
		/// </summary>
		public Tuple<vec3, vec3, float> CameraPosition { get { return Kept<Tuple<vec3, vec3, float>>(); } set { Keep(value); } }
	}
}
