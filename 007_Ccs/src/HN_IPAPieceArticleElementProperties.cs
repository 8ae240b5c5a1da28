/*
 * Holds the editable state of one piece article element for a property grid and writes user edits
 * back into the native element that `_hPieceArticleElement` points at. `ResetProperties` builds
 * fresh expression objects over the inherited `_variableList`, and the constructor calls it right
 * after storing the element pointer. The insert-point setters take the new expression and write it
 * into the matching native field. They then rebuild the native 3D insert point from all three axes
 * and refresh the axis's two-decimal text. `Orientation` and `InsertDirection` go through
 * `DirectionVector`, so a text it rejects leaves the state unchanged. `RefreshExpressions`
 * re-reads every expression after the variables they use have changed.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using MelneRen.PropertyGrid;
using DoubleExpressionDouble = HN_IPAExpressionDouble;
using DoubleExpressionBool = IPAExpressionBoolean;

partial class HN_IPAPieceArticleElementProperties : HN_IPAProperties
{
   /// <summary>
   /// Reinterprets all ten expression fields (condition, three insert-point axes, three direction
   /// axes, three orientation axes), so a changed variable in `_variableList` shows up in each
   /// `Value`. An expression added later must be added here too, or it keeps its old value.
   /// </summary>
   public virtual void RefreshExpressions()
   {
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

      // Keeps this instance reachable until every `Reinterpret` call above has returned, so it
      // cannot be collected in the middle of them.
      GC.KeepAlive(this);
   }

   /// <summary>
   /// Each call creates new expression objects rather than clearing the existing ones, so any
   /// reference taken earlier from a getter no longer points at this object's state. Because this
   /// method is virtual and the constructor calls it, a derived override runs before the derived
   /// constructor body.
   /// </summary>
   unsafe protected virtual void ResetProperties()
   {
      // The condition starts as the text "1" with value true. Every point, direction and
      // orientation axis starts at "0" / 0.
      _condition = new DoubleExpressionBool(_variableList,"1",true);
      _insertPointX = new HN_IPAColorExpressionDouble(_variableList,"0",0);
      _insertPointY = new HN_IPAColorExpressionDouble(_variableList,"0",0);
      _insertPointZ = new HN_IPAColorExpressionDouble(_variableList,"0",0);
      _insertDirectionX = new DoubleExpressionDouble(_variableList,"0",0);
      _insertDirectionY = new DoubleExpressionDouble(_variableList,"0",0);
      _insertDirectionZ = new DoubleExpressionDouble(_variableList,"0",0);
      _orientationX = new DoubleExpressionDouble(_variableList,"0",0);
      _orientationY = new DoubleExpressionDouble(_variableList,"0",0);
      _orientationZ = new DoubleExpressionDouble(_variableList,"0",0);
      // These are only the displayed side names. The direction and orientation vectors above all
      // stay at 0 until `UpdateInsertDirection` or `UpdateOrientation` sets them.
      _insertSide = " X";
      _orientationSide = "-Y";
      _placeOnContour = true;
      _placementProfile = null;
      _mirror = false;
      _blockName = "";
      _description = "";
      // The reference code, placement profile and the three intersection planes start as null.
      _referenceCode = null;
      _isMainElement = false;
      _placementInIntersectionXWithRef = null;
      _placementInIntersectionYWithRef = null;
      _placementInIntersectionZWithRef = null;
   }

  unsafe public H_PieceArticleElement* GetPieceArticleElement()
  {
        return _hPieceArticleElement;
  }

    /// <summary>
    /// Only swaps the pointer and reloads none of the fields, so later setter calls write the
    /// current values into the new element.
    /// </summary>
    unsafe public void SetPieceArticleElement(H_PieceArticleElement* Element)
   {
       _hPieceArticleElement = Element;
   }

    public void SetMirrorPropertyReadOnly( Boolean value )
   {
       // `ChangePropertyReadOnly` is called only when the flag really changes. Repeated calls with
       // the same value do nothing.
       if (_mirrorPropertyIsReadonly != value)
       {
           _mirrorPropertyIsReadonly = value;  
           ChangePropertyReadOnly("Mirror",value);
       }
   }

       // These fields store the values of the public properties.

    unsafe private H_PieceArticleElement* _hPieceArticleElement;

    /// <summary>
    /// `Condition`'s setter replaces this reference instead of copying into it, unlike the
    /// insert-point fields.
    /// </summary>
    private DoubleExpressionBool _condition;

   /// <summary>
   /// The three insert-point axes use the colour-expression type, which the grid edits with
   /// `IPAColorExpressionDoubleEditor`. Direction and orientation use plain double expressions.
   /// </summary>
   private   HN_IPAColorExpressionDouble _insertPointX;
   private   HN_IPAColorExpressionDouble _insertPointY;
   private   HN_IPAColorExpressionDouble _insertPointZ;
   private   DoubleExpressionDouble _insertDirectionX;
   private   DoubleExpressionDouble _insertDirectionY;
   private   DoubleExpressionDouble _insertDirectionZ;
   private   DoubleExpressionDouble _orientationX;
   private   DoubleExpressionDouble _orientationY;
   private   DoubleExpressionDouble _orientationZ;

   /// <summary>
   /// Not set by `ResetProperties`, so they hold `Color.Empty` until a setter assigns them. The
   /// `DefaultValue` attributes on the colour properties do not initialise these fields.
   /// </summary>
   private   System.Drawing.Color _colorX;
   private   System.Drawing.Color _colorY;
   private   System.Drawing.Color _colorZ;
   /// <summary>
   /// Text forms of the insert-point values, written by the insert-point setters with two decimals.
   /// Like the intersection texts and `_conditionValue`, they are null until something sets them.
   /// </summary>
   private   String _valueX;
   private   String _valueY;
   private   String _valueZ;
   private   String _valuePlaneIntersectionX;
   private   String _valuePlaneIntersectionY;
   private   String _valuePlaneIntersectionZ;
   private   String _conditionValue;

   /// <summary>
   /// Updated only by `UpdateInsertDirection` or the `InsertDirectionString` setter, so it stays
   /// null until then, even though `_insertSide` already starts as " X".
   /// </summary>
   private   String _insertDirectionString;
   private   String _insertSide;
   private   String _orientationSide;
   private   Boolean _placeOnContour;
   private   Boolean _mirror;
   private   String _blockName;
   private   String _description;

   private   HN_Variable _referenceCode;

   private   String _insertPoint;

   private   Boolean _isMainElement;

   private   HN_Variable _placementInIntersectionXWithRef;
   private   HN_Variable _placementInIntersectionYWithRef;
   private   HN_Variable _placementInIntersectionZWithRef;

   /// <summary>
   /// Remembers the last flag passed to `SetMirrorPropertyReadOnly`, so that unchanged calls can be
   /// skipped.
   /// </summary>
   private   Boolean _mirrorPropertyIsReadonly;

         // Public properties

   [PropertyOrder(default(int), 21)]
   [TranslatedCategory("IPA", 109, "Main", "1- ")]
   [TranslatedName("IPA", 103, "Orientation")]
   [GenericPropertyComboBox(ListSource="GetDirections")]
   [Editor(typeof(GenericPropertyComboBoxColor),typeof(UITypeEditor))]
   public String Orientation
   {
      get
      {
         return _orientationSide;
      }

      set
      {
         // Selecting the current side again does nothing.
         if (value != _orientationSide)
         {
            // If `UpdateOrientation` refuses the text, `_orientationSide` keeps its old value and
            // no change notification is raised.
            if (UpdateOrientation(value))
               OnPropertyChanged("Orientation");
         }
      }
   }

   [PropertyOrder(default(int), 20)]
   [Editor(typeof(GenericPropertyComboBoxColor),typeof(UITypeEditor))]
   [TranslatedName("IPA", 92, "Direction")]
   [GenericPropertyComboBox(ListSource="GetDirections")]
   [TranslatedCategory("IPA", 109, "Main", "1- ")]
   public String InsertDirection
   {
      get
      {
         return _insertSide;
      }

      set
      {
         if (value != _insertSide)
         {
            // A side that `DirectionVector` rejects leaves `_insertSide`, `_insertDirectionString`
            // and the vector unchanged, and raises no notification.
            if (UpdateInsertDirection(value))
               OnPropertyChanged("InsertDirection");
         }
      }
   }


    [PropertyOrder(default(int), 19)]
   [TranslatedCategory("IPA", 109, "Main", "1- ")]
   [DefaultValue("----")]
   [Editor(typeof(GenericPropertyComboBox),typeof(UITypeEditor))]
   [TranslatedName("IPA", 110, "Reference Code")]
   [GenericPropertyComboBox(ListSource="GetPlaneDefinitions")]
   public HN_Variable ReferenceCode
   {
      get
      {
         return _referenceCode;
      }
   }

   [PropertyOrder(1, 18)]
   [TranslatedName("IPA", 419, "Intersection value", "   ")]
   [TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
   [ReadOnly(true)]
   public String ValuePlaneIntersectionZ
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

   [PropertyOrder(1, 17)]
   [TranslatedName("IPA", 418, "Intersection plane", "   ", "Z")]
   [TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
   [DefaultValue("----")]
   [Editor(typeof(GenericPropertyComboBox),typeof(UITypeEditor))]
   [GenericPropertyComboBox(ListSource="GetPlaneDefinitions")]
   public HN_Variable PlacementPositionRefPlaneCodeZ
   {
      get
      {
         return _placementInIntersectionZWithRef;
      }
   }

   [PropertyOrder(1, 17)]
   [TranslatedName("IPA", 417, "Expression", "   ")]
   [TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
   [ReadOnly(true)]
   public String ValueZ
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


    [PropertyOrder(1, 16)]
   [TranslatedName("IPA", 416, "Insert point - Z axe")]
   [TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
   [TypeConverter(typeof(HN_IPAColorExpressionDoubleConverter))]
   [Editor(typeof(IPAColorExpressionDoubleEditor),typeof(UITypeEditor))]
   public unsafe HN_IPAColorExpressionDouble InsertPointZ
   {
      get
      {
         return _insertPointZ;
      }

      set
      {
         // The new expression is taken into _insertPointZ and written into the native element's Z
         // field, so the next line reads the updated _insertPointZ.Value when it rebuilds the 3D
         // insert point.
         _insertPointZ.CopyFrom(value);
         // Requires `_hPieceArticleElement` to point at a live element. The pointer is
         // dereferenced here without a null check.
         Set(_hPieceArticleElement->InsertPointZRef() , value);
         _hPieceArticleElement->InsertPoint3DRef()->SetPoint(_insertPointX.Value, _insertPointY.Value, _insertPointZ.Value);

         // For example, a Z value of 3.14159 becomes "3.14". The invariant culture keeps the
         // decimal point whatever the user's locale is.
         string tmpValue = _insertPointZ.Value.ToString("F2",System.Globalization.CultureInfo.InvariantCulture);
            if (_valueZ != tmpValue)
            {
               _valueZ = tmpValue;
            }
         OnPropertyChanged("InsertPointZ");
      }
   }

   [DefaultValue(typeof(System.Drawing.Color),"pink")]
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

   [PropertyOrder(1, 15)]
   [TranslatedName("IPA", 419, "Intersection value", "   ")]
   [TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
   [ReadOnly(true)]
   public String ValuePlaneIntersectionY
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

   [PropertyOrder(1, 14)]
   [TranslatedName("IPA", 418, "Intersection plane", "   ", "Y")]
   [TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
   [Editor(typeof(GenericPropertyComboBox),typeof(UITypeEditor))]
   [DefaultValue("----")]
   [GenericPropertyComboBox(ListSource="GetPlaneDefinitions")]
   public HN_Variable PlacementPositionRefPlaneCodeY
   {
      get
      {
         return _placementInIntersectionYWithRef;
      }
   }

   [PropertyOrder(1, 13)]
   [TranslatedName("IPA", 417, "Expression", "   ")]
   [TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
   [ReadOnly(true)]
   public String ValueY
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

    [PropertyOrder(1, 12)]
   [TranslatedName("IPA", 415, "Insert point - Y axe")]
   [TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
   [TypeConverter(typeof(HN_IPAColorExpressionDoubleConverter))]
   [Editor(typeof(IPAColorExpressionDoubleEditor),typeof(UITypeEditor))]
   public unsafe HN_IPAColorExpressionDouble InsertPointY
   {
      get
      {
         return _insertPointY;
      }

      set
      {
         // The field keeps the same object and is updated through `CopyFrom`, whereas `Condition`
         // replaces its reference.
         _insertPointY.CopyFrom(value);
         Set(_hPieceArticleElement->InsertPointYRef() , value);
         // This must come after `CopyFrom`, so that the rebuilt 3D point uses the new Y together
         // with the current X and Z.
         _hPieceArticleElement->InsertPoint3DRef()->SetPoint(_insertPointX.Value, _insertPointY.Value,  _insertPointZ.Value);
         string tmpValue = _insertPointY.Value.ToString("F2",System.Globalization.CultureInfo.InvariantCulture);
         if (_valueY != tmpValue)
         {
            _valueY = tmpValue;
         }
         OnPropertyChanged("InsertPointY");
      }
   }

   [DefaultValue(typeof(System.Drawing.Color),"blue")]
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

   [PropertyOrder(1, 11)]
   [TranslatedName("IPA", 419, "Intersection value", "   ")]
   [TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
   [ReadOnly(true)]
   public String ValuePlaneIntersectionX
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

   [Editor(typeof(GenericPropertyComboBox),typeof(UITypeEditor))]
   [PropertyOrder(1, 10)]
   [TranslatedName("IPA", 418, "Intersection plane", "   ", "X")]
   [TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
   [GenericPropertyComboBox(ListSource="GetPlaneDefinitions")]
   [DefaultValue("----")]
   public HN_Variable PlacementPositionRefPlaneCodeX
   {
      get
      {
         return _placementInIntersectionXWithRef;
      }
   }

   [PropertyOrder(1, 10)]
   [TranslatedName("IPA", 417, "Expression", "   ")]
   [TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
   [ReadOnly(true)]
   public String ValueX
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

   [PropertyOrder(1, 9)]
   [TranslatedName("IPA", 414, "Insert point - X axe")]
   [TranslatedCategory("IPA", 99, "Insert Point", "2- ")]
   [TypeConverter(typeof(HN_IPAColorExpressionDoubleConverter))]
   [Editor(typeof(IPAColorExpressionDoubleEditor),typeof(UITypeEditor))]
   public unsafe HN_IPAColorExpressionDouble InsertPointX
   {
      get
      {
         return _insertPointX;
      }

      set
      {
         _insertPointX.CopyFrom(value);
         Set(_hPieceArticleElement->InsertPointXRef() , value);
         _hPieceArticleElement->InsertPoint3DRef()->SetPoint(_insertPointX.Value, _insertPointY.Value, _insertPointZ.Value);

         // For example, an X value of 12.5 is stored as "12.50".
         string tmpValue = _insertPointX.Value.ToString("F2",System.Globalization.CultureInfo.InvariantCulture);
         if (_valueX != tmpValue)
         {
            _valueX = tmpValue;
         }
         OnPropertyChanged("InsertPointX");
      }
   }

   /// <summary>
   /// The attribute only tells the grid which value counts as the default. The field itself is
   /// never given red here.
   /// </summary>
   [DefaultValue(typeof(System.Drawing.Color),"red")]
   [Browsable(false)]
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

   [PropertyOrder(0, 98)]
   [TranslatedName("IPA", 99, "Insert Point")]
   [TranslatedCategory("IPA", 99, "Insert Point")]
   [Browsable(false)]
   public String InsertPoint
   {
      get
      {
         return _insertPoint;
      }
   }

   [PropertyOrder(0, 7)]
   [TranslatedName("IPA", 70, "Mirror")]
   [TranslatedCategory("IPA", 109, "Main", "1- ")]
   [DefaultValue(false)]
   [Editor(typeof(IPACheckboxEditor),typeof(UITypeEditor))]
   [TypeConverter(typeof(HN_IPATranslateBoolConverter))]
   [ReadOnly(true)]
   public Boolean Mirror
   {
      get
      {
         return _mirror;
      }
   }

   [PropertyOrder(0, 6)]
   [TranslatedName("IPAA", 16616665, "ConditionValue")]
   [TranslatedCategory("IPA", 109, "Main", "1- ")]
   [ReadOnly(true)]
   public String ConditionValue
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

   [PropertyOrder(0, 5)]
   [DefaultValue(true)]
   [TranslatedName("IPA", 95, "Condition")]
   [TranslatedCategory("IPA", 109, "Main", "1- ")]
   [TypeConverter(typeof(HN_IPAExpressionBooleanConverter))]
   public unsafe DoubleExpressionBool Condition
   {
      get
      {
         return _condition;
      }
      set
      {
         // Stores the given object itself, so later changes made to that object through other
         // references show up in this property.
         _condition = value;
         // Like the insert-point setters, this requires a non-null element pointer.
         Set(_hPieceArticleElement->ConditionRef() , value);

         // `_conditionValue` becomes the text form of the condition's current value, which the
         // read-only `ConditionValue` row shows.
         String tmpValue = _condition.Value.ToString();
         if (_conditionValue != tmpValue)
         {
            _conditionValue = tmpValue;
         }
         OnPropertyChanged("Condition");
      }
   }

   [PropertyOrder(0, 4)]
   [DefaultValue(false)]
   [GenericPropertyComboBox(ListSource="GetPlacementProfileList")]
   [Editor(typeof(GenericPropertyComboBox),typeof(UITypeEditor))]
   [TranslatedName("IPA", 101, "Place on")]
   [TranslatedCategory("IPA", 109, "Main", "1- ")]
   public HN_Variable PlacementProfile
   {
      get
      {
         return _placementProfile;
      }
   }

   [PropertyOrder(0, 3)]
   [DefaultValue(true)]
   [TranslatedName("IPA", 100, "Is main element")]
   [TranslatedCategory("IPA", 109, "Main", "1- ")]
   [TypeConverter(typeof(HN_IPATranslateBoolConverter))]
   [Editor(typeof(IPACheckboxEditor),typeof(UITypeEditor))]
   public Boolean IsMainElement
   {
      get
      {
         return _isMainElement;
      }
   }

   [PropertyOrder(0, 2)]
   [DefaultValue("")]
   [TranslatedName("IPA", 18, "Description")]
   [TranslatedCategory("IPA", 109, "Main", "1- ")]
   public String Description
   {
      get
      {
         return _description;
      }
   }

   [PropertyOrder(0, 1)]
   [DefaultValue("")]
   [TranslatedName("IPA", 63, "__Block name")]
   [TranslatedCategory("IPA", 109, "Main", "1- ")]
   public String BlockName
   {
      get
      {
         return _blockName;
      }
   }

   /// <summary>
   /// Builds a new point from the three axis values on each read. Changing the returned point
   /// alters neither the expressions nor the native element.
   /// </summary>
   unsafe public H_Point3D InsertPoint3D
   {
      get
      {
         H_Point3D a = new H_Point3D();
         a.SetPoint(_insertPointX.Value, _insertPointY.Value, _insertPointZ.Value);
         GC.KeepAlive(this);
         return a;
      }
   }

   unsafe public H_Point3D Orientation3D
   {
      get
      {
         H_Point3D a = new H_Point3D();
         a.SetPoint(_orientationX.Value, _orientationY.Value, _orientationZ.Value);
         GC.KeepAlive(this);
         return a;
      }
   }
   /// <summary>
   /// Not shown in the grid. It returns the vector last set by `UpdateInsertDirection`, which is
   /// (0,0,0) after a reset.
   /// </summary>
   [Browsable(false)]
   unsafe public H_Point3D InsertDirection3D
   {
      get
      {
         H_Point3D a = new H_Point3D();
         a.SetPoint(_insertDirectionX.Value, _insertDirectionY.Value, _insertDirectionZ.Value);
         GC.KeepAlive(this);
         return a;
      }
   }

    [Browsable(false)]
   public String InsertDirectionString
   {
      get
      {
         return _insertDirectionString;
      }
      set
      {
          if (_insertDirectionString != value)
          {
             _insertDirectionString = value;
          }
      }
   }

   /// <summary>
   /// Passes 2 and the choice-list definitions to the base. The element's own values are not read
   /// here, so a new instance shows the reset defaults.
   /// </summary>
   unsafe public HN_IPAPieceArticleElementProperties(H_VariableList* variableList, H_PieceArticleElement* element, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> choiceListDefinitions, H_ProfileInformationList* profileInformationList)
      : base(2, variableList, choiceListDefinitions, profileInformationList)
   {
      _hPieceArticleElement = element;
      // Must follow the pointer assignment, so that the instance is complete before any setter is
      // used. It relies on `_variableList` being inherited from the base.
      ResetProperties();
   }

   /// <summary>Sets the orientation to the axis the side names; a text that names no axis is refused.</summary>
   private bool UpdateOrientation(string side)
   {
      double x, y, z;
      // `DirectionVector` must return true for the side to be accepted. Its x, y and z outputs
      // become the new orientation.
      if (!DirectionVector(side, out x, out y, out z))
         return false;
      // The side text is stored only after it has been accepted, so a refused text never leaves
      // the name and the vector disagreeing.
      _orientationSide = side;
      _orientationX.Set(x);
      _orientationY.Set(y);
      _orientationZ.Set(z);
      return true;
   }

   /// <summary>Sets the insert direction to the axis the side names; a text that names no axis is refused.</summary>
   private bool UpdateInsertDirection(string side)
   {
      double x, y, z;
      if (!DirectionVector(side, out x, out y, out z))
         return false;
      _insertSide = side;
      // Keeps `InsertDirectionString` in step with the chosen side. Only this method and that
      // property's setter write it.
      _insertDirectionString = side;
      _insertDirectionX.Set(x);
      _insertDirectionY.Set(y);
      _insertDirectionZ.Set(z);
      return true;
   }
}
