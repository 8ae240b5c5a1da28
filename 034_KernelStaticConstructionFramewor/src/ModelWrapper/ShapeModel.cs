namespace Kernel.StaticConstruction.FrameworkHelper.ModelWrapper
{
	/// <summary>
	/// Shape of a static construction, in the order of the shape step of the wizard (the native
	/// shape codes: 2 is the one-pane model up to 6 for the veranda, as the shape models read them).
	/// The files name the same shapes under several schemes; those names stand here as aliases of
	/// the same codes.
	/// </summary>
	public enum ShapeType
	{
		Window = 0,
		CompositeConstruction = 1,
		OnePane = 2,
		TwoPanes = 3,
		Facade = 4,
		SloppedFacade = 5,
		Veranda = 6,
		Beam = 7,

		// Names of the wizard and the geometry forms.
		Windows = Window,
		Pane1 = OnePane,
		Pane2 = TwoPanes,
		TwoPanesRoof = TwoPanes,
		SlopedFacade = SloppedFacade,
		Sloped = SloppedFacade,
		GableRoof = OnePane,
		Double_Pitch_Roof_On_Two_Panels = TwoPanes,

		// Native shape codes.
		SHAPE_TYPE_RECTANGLE_WITHOUT_ARCH = Window,
		SHAPE_TYPE_RECTANGLE_WITH_FULL_ARCH = CompositeConstruction,
		SHAPE_TYPE_OVERSIZE_WITH_FULL_ARCH = OnePane,
		SHAPE_TYPE_MONOPITCH_WITHOUT_ARCH = TwoPanes,
		SHAPE_TYPE_DUOPITCH_WITHOUT_ARCH = Facade,
		SHAPE_TYPE_DUOPITCH_WITH_PARTIAL_ARCH = SloppedFacade,
		SHAPE_TYPE_DUOPITCH_WITH_FULL_ARCH = Veranda,
		SHAPE_TYPE_ONE_BEAM = Beam,

		// Names of the supports fixation form.
		ONEPANEL = OnePane,
		TWOPANELS = TwoPanes,
		REFPITCHEDROOFVERANDA = Facade,
		SLOPEDPITCHEDROOFOUTSIDE = SloppedFacade,
		SLOPEDPITCHEDROOFVERANDA = Veranda,

		// Names of the elements (dead load) form: facade only, roof only, roof and facade, none.
		Rectangular = Window,
		Gable = CompositeConstruction,
		Bevel = Facade,
		Cornice = OnePane,
		Hip = TwoPanes,
		ClosedGable = SloppedFacade,
		ClosedBevel = Veranda,
		Flat = Beam,

		// Names of the parameters (wind and snow) form.
		Arc = CompositeConstruction,
		FlatRoof = Facade,
		MonoPitchRoof = OnePane,
		TwoPitchRoof = TwoPanes,
		SlopingRoof = SloppedFacade,
		ThreeSplitSheddedRoof = Veranda,

		// Names of the 3D view: the framed shapes drawn without supports.
		Rectangle = Window,
		Circle = CompositeConstruction,
		Cube = Window,
		Cuboid = CompositeConstruction,
		BlockHouse = Window,

		// Names of the edge measurement: the panel shapes and the bar construction.
		Straight = Window,
		CurveLeft = OnePane,
		CurveRight = TwoPanes,
		BoltedBeamConstruction = Beam,

		// Names of the wind-load display: a line, a surface or a volume.
		LINEAR = Beam,
		PLANAR = Facade,
		VOLUMIC = Veranda,
	}

	/// <summary>
	/// Base of the shape models: the shape it describes and the native model behind it.
	/// </summary>
	public abstract class ShapeModel
	{
		private readonly ShapeType _shapeType;

		protected ShapeModel(ShapeType shapeType)
		{
			_shapeType = shapeType;
		}

		public ShapeType ShapeType
		{
			get { return _shapeType; }
		}

		internal unsafe abstract H_ShapeModel* GetShapeModel();

		/// <summary>
		/// Where the native model keeps each dimension.
		/// </summary>
		protected enum Dimension { Length, Height, H1, H2, B, B1, B2 }

		protected unsafe int GetDimension(Dimension dimension)
		{
			int value = global::StaticCalcModule.Shape.Get(GetShapeModel(), (int)dimension);
			System.GC.KeepAlive(this);
			return value;
		}

		protected unsafe void SetDimension(Dimension dimension, int value)
		{
			global::StaticCalcModule.Shape.Set(GetShapeModel(), (int)dimension, value);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Where the native model keeps the member counts that the count setters hand to it.
		/// </summary>
		protected enum Count { Mullions = 8, Rafters = 9, Transoms = 10, TransomsTop = 11, TransomsRight = 12 }

		protected unsafe int GetCount(Count count)
		{
			int value = global::StaticCalcModule.Shape.Get(GetShapeModel(), (int)count);
			System.GC.KeepAlive(this);
			return value;
		}

		protected unsafe void SetCount(Count count, int value)
		{
			global::StaticCalcModule.Shape.Set(GetShapeModel(), (int)count, value);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// The dimension and count words of the native model, for the geometry helper.
		/// </summary>
		internal int GetDimensionValue(int slot) { return slot >= (int)Count.Mullions ? GetCount((Count)slot) : GetDimension((Dimension)slot); }
	}
}
