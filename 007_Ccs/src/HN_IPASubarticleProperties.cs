/*
 * Exposes the placement settings of one native H_SubPieceArticle as property-grid properties: a
 * condition, an insert point, an insert direction and an orientation, each held as one expression
 * per axis, plus mirror, profile, reference-plane and action choices. The constructor either
 * resets everything to defaults when no sub-article is given or loads every field from the native
 * object through UpdatePropertiesFromObject. Setters write changed values back through Set and the
 * Module1 accessors and then raise OnPropertyChanged. Changing an insert-point axis also
 * re-applies the current insert side to the direction vector. The 3D getters copy the evaluated
 * axis values into buffers supplied by native callers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.CompilerServices;
using MelneRen.PropertyGrid;
using Kernel.dotnet;
using pr = HN_IPAExpressionDouble;
using ps = IPAExpressionBoolean;

internal class HN_IPASubarticleProperties : HN_IPAProperties
{
	/// <summary>
	/// Native sub-article this panel reads from and writes to. It is null when the panel was built
	/// without one, and in that case the fields hold the ResetProperties defaults.
	/// </summary>
	private unsafe H_SubPieceArticle* _hSubPieceArticle;

	private ps _condition;

	private HN_IPAColorExpressionDouble _insertPointX;

	private HN_IPAColorExpressionDouble _insertPointY;

	private HN_IPAColorExpressionDouble _insertPointZ;

	private pr _insertDirectionX;

	private pr _insertDirectionY;

	private pr _insertDirectionZ;

	private pr _orientationX;

	private pr _orientationY;

	private pr _orientationZ;

	private System.Drawing.Color _colorX;

	private System.Drawing.Color _colorY;

	private System.Drawing.Color _colorZ;

	/// <summary>
	/// _valueX, _valueY and _valueZ hold the evaluated insert-point axes as two-decimal invariant
	/// text, shown read-only beside each expression; for example 1234.5 becomes "1234.50".
	/// </summary>
	private string _valueX;

	private string _valueY;

	private string _valueZ;

	private string _valuePlaneIntersectionX;

	private string _valuePlaneIntersectionY;

	private string _valuePlaneIntersectionZ;

	private string _conditionValue;

	/// <summary>
	/// Side texts such as " X" or "-Y". UpdateInsertDirection, UpdateOrientation and SideOf keep
	/// them in step with the direction and orientation vectors.
	/// </summary>
	private string _insertSide;

	private string _orientationSide;

	private bool _placeOnContour;

	private bool _mirror;

	private string _blockName;

	private HN_Variable _choiceType;

	private string _description;

	private HN_Variable _referenceCode;

	private HN_Variable _placementInIntersectionXWithRef;

	private HN_Variable _placementInIntersectionYWithRef;

	private HN_Variable _placementInIntersectionZWithRef;

	private HN_Variable _actionIO;

	private HN_Variable _actionMirror;

	private string _insertPoint = "";

	/// <summary>
	/// With a null sub-article only defaults are set and no native call is made. Otherwise the
	/// reference-code and three intersection-plane choices are each filled from Module1.kya of the
	/// sub-article, and only then are all values loaded from it.
	/// </summary>
	public unsafe HN_IPASubarticleProperties(H_VariableList* variableList, H_SubPieceArticle* subarticle, Dictionary<string, Dictionary<string, string>> choiceListDefinitions, H_ProfileInformationList* profileInformationList)
		: base(1, variableList, choiceListDefinitions, profileInformationList)
	{
		InitializeVariableNamesDefinitions(ref _choiceType);
		_hSubPieceArticle = subarticle;
		if (subarticle == null)
		{
			ResetProperties();
			return;
		}
		InitializePlaneDefinitions(Module1.kya(subarticle), ref _referenceCode);
		InitializePlaneDefinitions(Module1.kya(_hSubPieceArticle), ref _placementInIntersectionXWithRef);
		InitializePlaneDefinitions(Module1.kya(_hSubPieceArticle), ref _placementInIntersectionYWithRef);
		InitializePlaneDefinitions(Module1.kya(_hSubPieceArticle), ref _placementInIntersectionZWithRef);
		UpdatePropertiesFromObject();
	}

	/// <summary>
	/// Pushes all ten expressions back into the sub-article. Each accessor pairs with the same
	/// field as in UpdatePropertiesFromObject: kxl with the condition, kxm to kxo with the insert
	/// point, kxp to kxr with the direction, and kxs to kxu with the orientation. _hSubPieceArticle
	/// is dereferenced without a check, so call this only while a sub-article is attached.
	/// </summary>
	public virtual unsafe void UpdateExpressionsSourceObject()
	{
		Set(Module1.kxl(_hSubPieceArticle), _condition);
		Set(Module1.kxm(_hSubPieceArticle), _insertPointX);
		Set(Module1.kxn(_hSubPieceArticle), _insertPointY);
		Set(Module1.kxo(_hSubPieceArticle), _insertPointZ);
		Set(Module1.kxp(_hSubPieceArticle), _insertDirectionX);
		Set(Module1.kxq(_hSubPieceArticle), _insertDirectionY);
		Set(Module1.kxr(_hSubPieceArticle), _insertDirectionZ);
		Set(Module1.kxs(_hSubPieceArticle), _orientationX);
		Set(Module1.kxt(_hSubPieceArticle), _orientationY);
		Set(Module1.kxu(_hSubPieceArticle), _orientationZ);
	}

	/// <summary>
	/// Defaults used when no sub-article exists: a condition that is true, a zero insert point, and
	/// all-zero direction and orientation vectors. The insert side is " X" and the orientation side
	/// is "-Y", the same fallbacks UpdatePropertiesFromObject uses when a vector lies on no single
	/// axis.
	/// </summary>
	protected virtual unsafe void ResetProperties()
	{
		_condition = new ps(_variableList, "1", true);
		_insertPointX = new HN_IPAColorExpressionDouble(0.0);
		_insertPointY = new HN_IPAColorExpressionDouble(0.0);
		_insertPointZ = new HN_IPAColorExpressionDouble(0.0);
		_insertDirectionX = new pr(_variableList, "0", 0.0);
		_insertDirectionY = new pr(_variableList, "0", 0.0);
		_insertDirectionZ = new pr(_variableList, "0", 0.0);
		_orientationX = new pr(_variableList, "0", 0.0);
		_orientationY = new pr(_variableList, "0", 0.0);
		_orientationZ = new pr(_variableList, "0", 0.0);
		_insertSide = " X";
		_orientationSide = "-Y";
		_placeOnContour = true;
		_placementProfile = null;
		_mirror = false;
		_blockName = "";
		_choiceType = null;
		_description = "";
		_referenceCode = null;
		_placementInIntersectionXWithRef = null;
		_placementInIntersectionYWithRef = null;
		_placementInIntersectionZWithRef = null;
		_actionIO = null;
		_actionMirror = null;
	}

	[TranslatedName("IPA", 103, "Orientation")]
	[Editor(typeof(GenericPropertyComboBoxColor), typeof(UITypeEditor))]
	[GenericPropertyComboBox(ListSource = "GetDirections")]
	[PropertyOrder(0, 16)]
	public string Orientation
	{
		get
		{
			return _orientationSide;
		}
		// Nothing changes and no event fires when the side is unchanged or when UpdateOrientation
		// rejects it because DirectionVector cannot turn the text into a vector.
		set
		{
			if (value != _orientationSide && UpdateOrientation(value))
			{
				OnPropertyChanged("Orientation");
			}
		}
	}

	[Editor(typeof(GenericPropertyComboBoxColor), typeof(UITypeEditor))]
	[TranslatedName("IPA", 111, "Direction")]
	[GenericPropertyComboBox(ListSource = "GetDirections")]
	[PropertyOrder(0, 15)]
	public string InsertDirection
	{
		get
		{
			return _insertSide;
		}
		// The event is raised only when UpdateInsertDirection both accepts the side and reports
		// that something changed.
		set
		{
			if (value != _insertSide && UpdateInsertDirection(value))
			{
				OnPropertyChanged("InsertDirection");
			}
		}
	}

	[DefaultValue("----")]
	[TranslatedName("IPA", 110, "Reference Code")]
	[PropertyOrder(0, 14)]
	[GenericPropertyComboBox(ListSource = "GetPlaneDefinitions")]
	[Editor(typeof(GenericPropertyComboBox), typeof(UITypeEditor))]
	public HN_Variable ReferenceCode => _referenceCode;

	[GenericPropertyComboBox(ListSource = "GetActionMirror")]
	[TranslatedCategory("IPA", 1099, "Action", "3- ")]
	[Editor(typeof(GenericPropertyComboBox), typeof(UITypeEditor))]
	[PropertyOrder(0, 14)]
	[TranslatedName("IPA", 11011, "Invert Action Mirror")]
	[DefaultValue("----")]
	public unsafe HN_Variable ActionMirror
	{
		get
		{
			return _actionMirror;
		}
		// The chosen entry's IntegerValue is stored straight into the native code behind
		// Module1.kxv. UpdatePropertiesFromObject later finds the entry again by that same
		// integer.
		set
		{
			if (_actionMirror != value)
			{
				_actionMirror = value;
				*Module1.kxv(_hSubPieceArticle) = value.IntegerValue;
				OnPropertyChanged("ActionMirror");
			}
		}
	}

	[PropertyOrder(0, 14)]
	[TranslatedCategory("IPA", 1099, "Action", "3- ")]
	[Editor(typeof(GenericPropertyComboBox), typeof(UITypeEditor))]
	[GenericPropertyComboBox(ListSource = "GetActionIO")]
	[TranslatedName("IPA", 1101, "ActionIO")]
	[DefaultValue("----")]
	public unsafe HN_Variable ActionIO
	{
		get
		{
			return _actionIO;
		}
		// Mirrors ActionMirror, writing the entry's IntegerValue into the native code behind
		// Module1.kxw.
		set
		{
			if (_actionIO != value)
			{
				_actionIO = value;
				*Module1.kxw(_hSubPieceArticle) = value.IntegerValue;
				OnPropertyChanged("ActionIO");
			}
		}
	}

	[TranslatedName("IPA", 419, "Intersection value", "   ")]
	[ReadOnly(true)]
	[TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
	public string ValuePlaneIntersectionZ
	{
		get
		{
			return _valuePlaneIntersectionZ;
		}
		set
		{
			_valuePlaneIntersectionZ = value;
		}
	}

	[DefaultValue("----")]
	[TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
	[Editor(typeof(GenericPropertyComboBox), typeof(UITypeEditor))]
	[GenericPropertyComboBox(ListSource = "GetPlaneDefinitions")]
	[TranslatedName("IPA", 418, "Intersection plane", "   ", "Z")]
	public HN_Variable PlacementPositionRefPlaneCodeZ => _placementInIntersectionZWithRef;

	[TranslatedName("IPA", 417, "Expression", "   ")]
	[ReadOnly(true)]
	[TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
	public string ValueZ
	{
		get
		{
			return _valueZ;
		}
		set
		{
			if (_valueZ != value)
			{
				_valueZ = value;
			}
		}
	}

	[TranslatedName("IPA", 416, "Insert point - Z axe")]
	[TypeConverter(typeof(HN_IPAColorExpressionDoubleConverter))]
	[TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
	[Editor(typeof(IPAColorExpressionDoubleEditor), typeof(UITypeEditor))]
	public unsafe HN_IPAColorExpressionDouble InsertPointZ
	{
		get
		{
			return _insertPointZ;
		}
		// Compares the new evaluated value with the sub-article's current one (Module1.kun of
		// kxo), so assigning an equal value does nothing. Otherwise the field copies the value,
		// the native expression is written, and the F2 text is refreshed. The current insert side
		// is then re-applied, and InsertDirection is raised only if that side's vector differed
		// from the stored one.
		set
		{
			if (!(value.Value == Module1.kun(Module1.kxo(_hSubPieceArticle))))
			{
				_insertPointZ.CopyFrom(value);
				Set(Module1.kxo(_hSubPieceArticle), value);
				string text = _insertPointZ.Value.ToString("F2", CultureInfo.InvariantCulture);
				if (_valueZ != text)
				{
					_valueZ = text;
				}
				OnPropertyChanged("InsertPointZ");
				if (UpdateInsertDirection(_insertSide))
				{
					OnPropertyChanged("InsertDirection");
				}
			}
		}
	}

	[Browsable(false)]
	public System.Drawing.Color ColorZ
	{
		get
		{
			return _colorZ;
		}
		set
		{
			_colorZ = value;
		}
	}

	[ReadOnly(true)]
	[TranslatedName("IPA", 419, "Intersection value", "   ")]
	[TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
	public string ValuePlaneIntersectionY
	{
		get
		{
			return _valuePlaneIntersectionY;
		}
		set
		{
			_valuePlaneIntersectionY = value;
		}
	}

	[GenericPropertyComboBox(ListSource = "GetPlaneDefinitions")]
	[DefaultValue("----")]
	[TranslatedName("IPA", 418, "Intersection plane", "   ", "Y")]
	[Editor(typeof(GenericPropertyComboBox), typeof(UITypeEditor))]
	[TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
	public HN_Variable PlacementPositionRefPlaneCodeY => _placementInIntersectionYWithRef;

	[ReadOnly(true)]
	[TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
	[TranslatedName("IPA", 417, "Expression", "   ")]
	public string ValueY
	{
		get
		{
			return _valueY;
		}
		set
		{
			if (_valueY != value)
			{
				_valueY = value;
			}
		}
	}

	[TranslatedName("IPA", 415, "Insert point - Y axe")]
	[TypeConverter(typeof(HN_IPAColorExpressionDoubleConverter))]
	[TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
	[Editor(typeof(IPAColorExpressionDoubleEditor), typeof(UITypeEditor))]
	public unsafe HN_IPAColorExpressionDouble InsertPointY
	{
		get
		{
			return _insertPointY;
		}
		// Same steps as InsertPointZ, using the Y accessor kxn.
		set
		{
			if (!(value.Value == Module1.kun(Module1.kxn(_hSubPieceArticle))))
			{
				_insertPointY.CopyFrom(value);
				Set(Module1.kxn(_hSubPieceArticle), value);
				string text = _insertPointY.Value.ToString("F2", CultureInfo.InvariantCulture);
				if (_valueY != text)
				{
					_valueY = text;
				}
				OnPropertyChanged("InsertPointY");
				if (UpdateInsertDirection(_insertSide))
				{
					OnPropertyChanged("InsertDirection");
				}
			}
		}
	}

	[DefaultValue(typeof(System.Drawing.Color), "blue")]
	[Browsable(false)]
	public System.Drawing.Color ColorY
	{
		get
		{
			return _colorY;
		}
		set
		{
			_colorY = value;
		}
	}

	[ReadOnly(true)]
	[TranslatedName("IPA", 419, "Intersection value", "   ")]
	[TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
	public string ValuePlaneIntersectionX
	{
		get
		{
			return _valuePlaneIntersectionX;
		}
		set
		{
			_valuePlaneIntersectionX = value;
		}
	}

	[Editor(typeof(GenericPropertyComboBox), typeof(UITypeEditor))]
	[TranslatedName("IPA", 418, "Intersection plane", "   ", "X")]
	[GenericPropertyComboBox(ListSource = "GetPlaneDefinitions")]
	[DefaultValue("----")]
	[TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
	public HN_Variable PlacementPositionRefPlaneCodeX => _placementInIntersectionXWithRef;

	[TranslatedName("IPA", 417, "Expression", "   ")]
	[TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
	[ReadOnly(true)]
	public string ValueX
	{
		get
		{
			return _valueX;
		}
		set
		{
			if (_valueX != value)
			{
				_valueX = value;
			}
		}
	}

	[TranslatedName("IPA", 414, "Insert point - X axe")]
	[Editor(typeof(IPAColorExpressionDoubleEditor), typeof(UITypeEditor))]
	[TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
	[TypeConverter(typeof(HN_IPAColorExpressionDoubleConverter))]
	public unsafe HN_IPAColorExpressionDouble InsertPointX
	{
		get
		{
			return _insertPointX;
		}
		// Same steps as InsertPointZ, using the X accessor kxm.
		set
		{
			if (!(value.Value == Module1.kun(Module1.kxm(_hSubPieceArticle))))
			{
				_insertPointX.CopyFrom(value);
				Set(Module1.kxm(_hSubPieceArticle), value);
				string text = _insertPointX.Value.ToString("F2", CultureInfo.InvariantCulture);
				if (_valueX != text)
				{
					_valueX = text;
				}
				OnPropertyChanged("InsertPointX");
				if (UpdateInsertDirection(_insertSide))
				{
					OnPropertyChanged("InsertDirection");
				}
			}
		}
	}

	[Browsable(false)]
	[DefaultValue(typeof(System.Drawing.Color), "red")]
	public System.Drawing.Color ColorX
	{
		get
		{
			return _colorX;
		}
		set
		{
			_colorX = value;
		}
	}

	[TranslatedName("IPA", 99, "Insert Point")]
	[Browsable(false)]
	[PropertyOrder(0, 7)]
	[TranslatedCategory("IPA", 99, "Insert Point")]
	public string InsertPoint => _insertPoint;

	[PropertyOrder(0, 6)]
	[TranslatedName("IPA", 70, "Mirror")]
	[Editor(typeof(IPACheckboxEditor), typeof(UITypeEditor))]
	[DefaultValue(false)]
	[TypeConverter(typeof(HN_IPATranslateBoolConverter))]
	public bool Mirror => _mirror;

	[ReadOnly(true)]
	[TranslatedName("IPAA", 16616665, "ConditionValue")]
	[TranslatedCategory("IPA", 109, "Main", "1- ")]
	[PropertyOrder(0, 139)]
	public string ConditionValue
	{
		get
		{
			return _conditionValue;
		}
		set
		{
			if (_conditionValue != value)
			{
				_conditionValue = value;
			}
		}
	}

	[TypeConverter(typeof(HN_IPAExpressionBooleanConverter))]
	[TranslatedCategory("IPA", 109, "Main", "1- ")]
	[TranslatedName("IPA", 95, "Condition")]
	[PropertyOrder(0, 5)]
	[DefaultValue(true)]
	public unsafe ps Condition
	{
		get
		{
			return _condition;
		}
		// Unlike the insert-point setters there is no equality check: every assignment copies the
		// value, writes it through kxl and raises Condition. ConditionValue becomes the bool's
		// text, "True" or "False".
		set
		{
			_condition.CopyFrom(value);
			Set(Module1.kxl(_hSubPieceArticle), value);
			bool value2 = _condition.Value;
			string text = value2.ToString();
			if (_conditionValue != text)
			{
				_conditionValue = text;
			}
			OnPropertyChanged("Condition");
		}
	}

	[DefaultValue(false)]
	[Editor(typeof(IPACheckboxEditor), typeof(UITypeEditor))]
	[PropertyOrder(0, 4)]
	[TranslatedCategory("IPA", 109, "Main", "1- ")]
	[TranslatedName("IPA", 102, "Place On Surface")]
	[TypeConverter(typeof(HN_IPATranslateBoolConverter))]
	public bool PlaceOnContour => _placeOnContour;

	[PropertyOrder(0, 3)]
	[TranslatedCategory("IPA", 109, "Main", "1- ")]
	[Editor(typeof(GenericPropertyComboBox), typeof(UITypeEditor))]
	[GenericPropertyComboBox(ListSource = "GetPlacementProfileList")]
	[TranslatedName("IPA", 101, "Place on")]
	[DefaultValue(false)]
	public HN_Variable PlacementProfile => _placementProfile;

	[GenericPropertyComboBox(ListSource = "GetVariableNameDefinitions")]
	[Editor(typeof(GenericPropertyComboBox), typeof(UITypeEditor))]
	[DefaultValue("----")]
	[TranslatedCategory("IPA", 109, "Main", "1- ")]
	[TranslatedName("IPA", 112, "Choice Type")]
	[PropertyOrder(0, 17)]
	public HN_Variable ChoiceType => _choiceType;

	[TranslatedCategory("IPA", 109, "Main", "1- ")]
	[TranslatedName("IPA", 18, "Description")]
	[PropertyOrder(0, 2)]
	[DefaultValue("")]
	[ReadOnly(true)]
	public string Description => _description;

	[PropertyOrder(0, 1)]
	[ReadOnly(true)]
	[TranslatedCategory("IPA", 109, "Main", "1- ")]
	[DefaultValue("")]
	[TranslatedName("IPA", 62, "Article ID")]
	public string ArticleID => _blockName;

	/// <summary>
	/// Fills the caller's H_Point3D buffer through Module1.kud with the evaluated X, Y and Z and
	/// returns that same pointer. GC.KeepAlive keeps this object reachable until after the kud
	/// call.
	/// </summary>
	public unsafe H_Point3D* get_InsertPoint3D(H_Point3D* a)
	{
		Module1.kud(a, _insertPointX.Value, _insertPointY.Value, _insertPointZ.Value);
		GC.KeepAlive(this);
		return a;
	}

	public unsafe H_Point3D* get_Orientation3D(H_Point3D* a)
	{
		Module1.kud(a, _orientationX.Value, _orientationY.Value, _orientationZ.Value);
		GC.KeepAlive(this);
		return a;
	}

	/// <summary>
	/// The pointer argument is an output buffer, not an index; it receives the three
	/// insert-direction components. IndexerName exposes the indexer under the name
	/// InsertDirection3D.
	/// </summary>
	[IndexerName("InsertDirection3D")]
	[Browsable(false)]
	public unsafe H_Point3D* this[H_Point3D* a]
	{
		get
		{
			Module1.kud(a, _insertDirectionX.Value, _insertDirectionY.Value, _insertDirectionZ.Value);
			GC.KeepAlive(this);
			return a;
		}
	}

	/// <summary>
	/// Hands the caller's point to Module1.kww together with Module1.kyf of the sub-article. With
	/// no sub-article the call is skipped and nothing is written.
	/// </summary>
	public unsafe void SetInsPntDir(H_Point3D* InsPntDir)
	{
		H_SubPieceArticle* hSubPieceArticle = _hSubPieceArticle;
		if (hSubPieceArticle != null)
		{
			Module1.kww(Module1.kyf(hSubPieceArticle), InsPntDir);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Reads every value of the panel from the native sub-article: the expressions with their
	/// evaluated values, the sides derived from the direction vectors and the two action codes.
	/// </summary>
	protected override unsafe void UpdatePropertiesFromObject()
	{
		H_SubPieceArticle* p = _hSubPieceArticle;
		// The condition is rebuilt from its evaluated value alone. A nonzero result gives
		// expression text "1" and value true, zero gives "0" and false, so the native expression
		// text is not carried over.
		_condition = new ps(_variableList, Module1.kun(Module1.kxl(p)) != 0.0 ? "1" : "0", Module1.kun(Module1.kxl(p)) != 0.0);
		// Read turns each native expression into an editable one whose text is its current value;
		// for example, an axis evaluating to 0.5 shows "0.5".
		_insertPointX = Read(Module1.kxm(p));
		_insertPointY = Read(Module1.kxn(p));
		_insertPointZ = Read(Module1.kxo(p));
		_insertDirectionX = Read(Module1.kxp(p));
		_insertDirectionY = Read(Module1.kxq(p));
		_insertDirectionZ = Read(Module1.kxr(p));
		_orientationX = Read(Module1.kxs(p));
		_orientationY = Read(Module1.kxt(p));
		_orientationZ = Read(Module1.kxu(p));
		_valueX = _insertPointX.Value.ToString("F2", CultureInfo.InvariantCulture);
		_valueY = _insertPointY.Value.ToString("F2", CultureInfo.InvariantCulture);
		_valueZ = _insertPointZ.Value.ToString("F2", CultureInfo.InvariantCulture);
		_conditionValue = _condition.Value.ToString();
		// A vector that lies on no single axis, such as (1, 1, 0) or (0, 0, 0), has no side, and
		// the field falls back to " X" or "-Y".
		_insertSide = SideOf(_insertDirectionX.Value, _insertDirectionY.Value, _insertDirectionZ.Value) ?? " X";
		_orientationSide = SideOf(_orientationX.Value, _orientationY.Value, _orientationZ.Value) ?? "-Y";
		// Action entries are matched back by IntegerValue against the native codes behind kxv and
		// kxw, the same integers the ActionMirror and ActionIO setters write.
		_actionMirror = GetActionMirror().Find(v => v.IntegerValue == *Module1.kxv(p));
		_actionIO = GetActionIO().Find(v => v.IntegerValue == *Module1.kxw(p));
	}

	private unsafe HN_IPAColorExpressionDouble Read(void* expression)
	{
		double value = Module1.kun(expression);
		// The invariant culture always puts a point in the text, so 2.5 gives "2.5" even when the
		// user's culture writes decimals with a comma.
		return new HN_IPAColorExpressionDouble(_variableList, value.ToString(CultureInfo.InvariantCulture), value);
	}

	/// <summary>The direction text (" X", "-Y", ...) of an axis vector; null when it is no axis.</summary>
	private static string SideOf(double x, double y, double z)
	{
		// Only the sign counts, not the length, so (0, -2.5, 0) gives "-Y". Positive sides carry a
		// leading space, so every result is two characters long.
		if (x != 0.0 && y == 0.0 && z == 0.0) return x > 0.0 ? " X" : "-X";
		if (x == 0.0 && y != 0.0 && z == 0.0) return y > 0.0 ? " Y" : "-Y";
		if (x == 0.0 && y == 0.0 && z != 0.0) return z > 0.0 ? " Z" : "-Z";
		return null;
	}

	/// <summary>Sets the orientation to the axis the side names and writes it to the sub-article.</summary>
	private unsafe bool UpdateOrientation(string side)
	{
		double x, y, z;
		if (!DirectionVector(side, out x, out y, out z))
			return false;
		_orientationSide = side;
		_orientationX.Set(x);
		_orientationY.Set(y);
		_orientationZ.Set(z);
		// The fields are updated even without a sub-article; only the native write is skipped. The
		// method returns true whenever the side is accepted, whether or not the vector changed,
		// because the Orientation setter already filters out equal sides.
		if (_hSubPieceArticle != null)
		{
			Set(Module1.kxs(_hSubPieceArticle), _orientationX);
			Set(Module1.kxt(_hSubPieceArticle), _orientationY);
			Set(Module1.kxu(_hSubPieceArticle), _orientationZ);
		}
		return true;
	}

	/// <summary>Sets the insert direction to the axis the side names and writes it to the sub-article.</summary>
	private unsafe bool UpdateInsertDirection(string side)
	{
		double x, y, z;
		if (!DirectionVector(side, out x, out y, out z))
			return false;
		// changed is true when the side text differs or any stored component differs from what
		// DirectionVector gives, for example when the same side is re-applied after a component
		// was altered. The insert-point setters rely on this to raise InsertDirection only when
		// the vector really moved.
		bool changed = side != _insertSide || _insertDirectionX.Value != x || _insertDirectionY.Value != y || _insertDirectionZ.Value != z;
		_insertSide = side;
		_insertDirectionX.Set(x);
		_insertDirectionY.Set(y);
		_insertDirectionZ.Set(z);
		if (_hSubPieceArticle != null)
		{
			Set(Module1.kxp(_hSubPieceArticle), _insertDirectionX);
			Set(Module1.kxq(_hSubPieceArticle), _insertDirectionY);
			Set(Module1.kxr(_hSubPieceArticle), _insertDirectionZ);
		}
		return changed;
	}

	/// <summary>Re-evaluates every expression against the variable list after a variable changed.</summary>
	public virtual void RefreshExpressions()
	{
		// Covers the same ten expressions as UpdateExpressionsSourceObject. Text fields such as
		// _valueX and _conditionValue keep their last formatted values.
		_condition.Reinterpret();
		_insertPointX.Reinterpret();
		_insertPointY.Reinterpret();
		_insertPointZ.Reinterpret();
		_insertDirectionX.Reinterpret();
		_insertDirectionY.Reinterpret();
		_insertDirectionZ.Reinterpret();
		_orientationX.Reinterpret();
		_orientationY.Reinterpret();
		_orientationZ.Reinterpret();
		GC.KeepAlive(this);
	}
}
