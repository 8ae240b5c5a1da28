/*
 * Shows a rotation mechanical property in a property grid and keeps it in step with the native
 * H_RotationProperty behind _pHMechanicalProperty. Each editable expression property stores the
 * new expression, passes it to its native slot through the base Set, refreshes a read-only text
 * copy of its evaluated value and raises a change notice. A work direction chosen as an axis text
 * is turned into gamma and beta angles by UpdateWorkDirection. UpdatePropertiesFromObject goes the
 * other way: it reads every value back from the native object and finds the axis text whose angles
 * match those read. ResetProperties gives the defaults, and RefreshExpressions re-evaluates the
 * five expressions.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using MelneRen.PropertyGrid;
using pr = HN_IPAExpressionDouble;

#endregion

internal class HN_IPAMechanicalPropertiesRotation : HN_IPAMechanicalProperties
{
    private string _rotationAxis;
    private HN_IPAColorExpressionDouble _rotationAxisPointX, _rotationAxisPointY, _rotationAxisPointZ;
    /// <summary>
    /// Display colours of the three axis point rows; they are hidden from the grid and only stored
    /// here.
    /// </summary>
    private Color _colorX, _colorY, _colorZ;
    /// <summary>
    /// Text of the evaluated Value of each axis point expression, shown read-only beside it; the
    /// expression setters and UpdatePropertiesFromObject keep these texts current.
    /// </summary>
    private string _valueX, _valueY, _valueZ;
    /// <summary>
    /// The same kind of text copies for the two work direction angles, in degrees.
    /// </summary>
    private string _gammaValue, _betaValue;

    /// <summary>
    /// Work direction angles as expressions: gamma is the angle in the XY plane and beta the
    /// elevation out of that plane, as UpdateWorkDirection computes them.
    /// </summary>
    private pr _workDirectionBeta, _workDirectionGamma;
    private string _workDirection;
    /// <summary>
    /// Turning sense mirrored from the native flag; the grid shows it as counterclockwise rotation.
    /// </summary>
    private bool _rotationDirection;

    /// <summary>
    /// Gives the object its defaults after the base ones: the axis point at 0,0,0, new angle
    /// expressions, the " X" axis text and the turning flag set.
    /// </summary>
    protected override void ResetProperties()
    {
        base.ResetProperties();
        _rotationAxisPointX = new HN_IPAColorExpressionDouble(0);
        _rotationAxisPointY = new HN_IPAColorExpressionDouble(0);
        _rotationAxisPointZ = new HN_IPAColorExpressionDouble(0);
        _workDirectionBeta = new pr();
        _workDirectionGamma = new pr();
        // The leading space is part of the stored text, so a later set of WorkDirection to exactly
        // " X" counts as unchanged and returns early.
        _workDirection = " X";
        _rotationDirection = true;
    }

    public unsafe HN_IPAMechanicalPropertiesRotation(H_VariableList* variableList, H_SubMechanicalProperty* pRotationProperty, H_ProfileInformationList* profileInformationList)
        : base(variableList, pRotationProperty, profileInformationList)
    {
    }

    /// <summary>
    /// Re-evaluates all five expressions in place; the read-only value texts are not refreshed here
    /// and keep the text from the last set or read.
    /// </summary>
    public override void RefreshExpressions()
    {
        _rotationAxisPointX.Reinterpret();
        _rotationAxisPointY.Reinterpret();
        _rotationAxisPointZ.Reinterpret();
        _workDirectionBeta.Reinterpret();
        _workDirectionGamma.Reinterpret();

        // Keeps this object reachable until the calls above have returned, so it cannot be
        // collected while they still work on its expressions.
        GC.KeepAlive(this);
    }

    #region self.InsertPointZ

    [PropertyOrder(0, 6), TranslatedCategory("MECHANICAL", 4, "Rotation Axis Point", "2- "), TranslatedName("MECHANICAL", 7, "Z"), DisplayName("Z"), Editor(typeof(IPAColorExpressionDoubleEditor), typeof(UITypeEditor)), TypeConverter(typeof(HN_IPAColorExpressionDoubleConverter))]
    unsafe public HN_IPAColorExpressionDouble InsertPointZ
    {
        get { return _rotationAxisPointZ; }
        set
        {
            _rotationAxisPointZ = value;
            
            // Passes the Z slot of the native rotation to the base Set together with the new
            // expression; UpdatePropertiesFromObject reads the Z point back from this same slot.
            Set(Module1.kwn((H_RotationProperty*)_pHMechanicalProperty), value);

            string valueZ;
            // The read-only text follows the evaluated Value in the current culture's format; for
            // example, an expression that evaluates to 12.5 gives "12.5".
            valueZ = _rotationAxisPointZ.Value.ToString();
            if (_valueZ != valueZ)
            {
                ValueZ = valueZ;
            }
            OnPropertyChanged("RotationAxisPointZ");
        }
    }

    /// <summary>
    /// Hidden, read-only colour of the Z row; the setter only stores the value.
    /// </summary>
    [PropertyOrder(0, 4), TranslatedCategory("MECHANICAL", 4, "Rotation Axis Point", "2- "), TranslatedName("TREATMENT", 13222, "Color Z"), DefaultValue(typeof(Color), "pink"), Browsable(false), ReadOnly(true)]
    public Color ColorZ
    {
        get { return _colorZ; }
        set { _colorZ = value; }
    }

    /// <summary>
    /// Read-only text of the Z expression's value; the setter stores only a differing text and
    /// raises no change notice.
    /// </summary>
    [PropertyOrder(0, 3), TranslatedCategory("MECHANICAL", 4, "Rotation Axis Point", "2- "), TranslatedName("IPA", 74322, "ValueZ", "   "), ReadOnly(true)]
    public string ValueZ
    {
        get { return _valueZ; }
        set
        {
            if (_valueZ != value)
            {
                _valueZ = value;
            }
        }
    }
    #endregion

    #region self.RotationAxisPointY

    /// <summary>
    /// Same flow as InsertPointZ, on the Y slot of the native rotation.
    /// </summary>
    [PropertyOrder(0, 5), TranslatedCategory("MECHANICAL", 4, "Rotation Axis Point", "2- "), TranslatedName("MECHANICAL", 6, "Y"), DisplayName("Y"), Editor(typeof(IPAColorExpressionDoubleEditor), typeof(UITypeEditor)), TypeConverter(typeof(HN_IPAColorExpressionDoubleConverter))]
    unsafe public HN_IPAColorExpressionDouble InsertPointY
    {
        get { return _rotationAxisPointY; }
        set
        {
            _rotationAxisPointY = value;
            
            Set(Module1.kwm((H_RotationProperty*)_pHMechanicalProperty), value);

            string valueY;
            valueY = _rotationAxisPointY.Value.ToString();
            if (_valueY != valueY)
            {
                ValueY = valueY;
            }
            OnPropertyChanged("RotationAxisPointY");
        }
    }

    [PropertyOrder(0, 1), TranslatedCategory("MECHANICAL", 4, "Rotation Axis Point", "2- "), TranslatedName("TREATMENT", 131222, "Color Y"), DefaultValue(typeof(Color), "blue"), Browsable(false), ReadOnly(true)]
    public Color ColorY
    {
        get { return _colorY; }
        set { _colorY = value; }
    }

    [PropertyOrder(0, 3), TranslatedCategory("MECHANICAL", 4, "Rotation Axis Point", "2- "), TranslatedName("IPA", 116655, "ValueY", "   "), ReadOnly(true)]
    public string ValueY
    {
        get { return _valueY; }
        set
        {
            if (_valueY != value)
            {
                _valueY = value;
            }
        }
    }
    #endregion

    #region self.InsertPointX

    /// <summary>
    /// Same flow as InsertPointZ, on the X slot of the native rotation.
    /// </summary>
    [PropertyOrder(0, 4), TranslatedCategory("MECHANICAL", 4, "Rotation Axis Point", "2- "), TranslatedName("MECHANICAL", 5, "X"), DisplayName("X"), Editor(typeof(IPAColorExpressionDoubleEditor), typeof(UITypeEditor)), TypeConverter(typeof(HN_IPAColorExpressionDoubleConverter))]
    unsafe public HN_IPAColorExpressionDouble InsertPointX
    {
        get { return _rotationAxisPointX; }
        set
        {
            _rotationAxisPointX = value;
            
            Set(Module1.kwl((H_RotationProperty*)_pHMechanicalProperty), value);

            string valueX;
            valueX = _rotationAxisPointX.Value.ToString();
            if (_valueX != valueX)
            {
                ValueX = valueX;
            }
            OnPropertyChanged("RotationAxisPointX");
        }
    }

    [PropertyOrder(0, 1), TranslatedCategory("MECHANICAL", 4, "Rotation Axis Point", "2- "), TranslatedName("TREATMENT", 1322, "Color X"), DefaultValue(typeof(Color), "red"), Browsable(false), ReadOnly(true)]
    public Color ColorX
    {
        get { return _colorX; }
        set { _colorX = value; }
    }

    [PropertyOrder(0, 2), TranslatedCategory("MECHANICAL", 4, "Rotation Axis Point", "2- "), TranslatedName("IPA", 11665, "ValueX", "   "), ReadOnly(true)]
    public string ValueX
    {
        get { return _valueX; }
        set
        {
            if (_valueX != value)
            {
                _valueX = value;
            }
        }
    }
    #endregion

    #region GammaValue
    /// <summary>
    /// Read-only text of the gamma angle, filled by WorkDirectionGamma, UpdateWorkDirection and
    /// UpdatePropertiesFromObject.
    /// </summary>
    [PropertyOrder(0, 13), TranslatedCategory("MECHANICAL", 8, "Work Direction", "3- "), TranslatedName("IPA", 1616665, "GammaValue (°)"), ReadOnly(true)]
    public string GammaValue
    {
        get { return _gammaValue; }
        set {
            if (_gammaValue != value)
            {
                _gammaValue = value;
            }
        }
    }
    #endregion

    #region self.WorkDirectionGamma
    [PropertyOrder(0, 9), TranslatedCategory("MECHANICAL", 8, "Work Direction", "3- "), TranslatedName("MECHANICAL", 11, "Gamma (°)"), DisplayName("Gamma (°)"), TypeConverter(typeof(HN_IPAExpressionDoubleConverter))]
    unsafe public pr WorkDirectionGamma
    {
        get { return _workDirectionGamma; }
        set
        {
            _workDirectionGamma = value;
            // Writes gamma to its native slot, the same one UpdateWorkDirection and
            // UpdatePropertiesFromObject use; setting the angle directly leaves the WorkDirection
            // text as it was.
            Set(Module1.kwk((H_RotationProperty*)_pHMechanicalProperty), value);

            string gammaValue = _workDirectionGamma.Value.ToString();
            if (_gammaValue != gammaValue)
            {
                GammaValue = gammaValue;
            }
            OnPropertyChanged("WorkDirectionGamma");
        }
    }
    #endregion

    #region BetaValue
    [PropertyOrder(0, 13), TranslatedCategory("MECHANICAL", 8, "Work Direction", "3- "), TranslatedName("IPA", 161665, "BetaValue (°)"), ReadOnly(true)]
    public string BetaValue
    {
        get { return _betaValue; }
        set
        {
            if (_betaValue != value)
            {
                _betaValue = value;
            }
        }
    }
    #endregion

    #region self.WorkDirectionBeta
    [PropertyOrder(0, 8), TranslatedCategory("MECHANICAL", 8, "Work Direction", "3- "), TranslatedName("MECHANICAL", 10, "Beta"), DisplayName("Beta (°)"), TypeConverter(typeof(HN_IPAExpressionDoubleConverter))]
    unsafe public pr WorkDirectionBeta
    {
        get { return _workDirectionBeta; }
        set
        {
            _workDirectionBeta = value;
            // Beta goes to its own native slot; as with gamma, WorkDirection is not derived again
            // from the new angle.
            Set(Module1.kwj((H_RotationProperty*)_pHMechanicalProperty), value);

            string betaValue = _workDirectionBeta.Value.ToString();
            if (_betaValue != betaValue)
            {
                BetaValue = betaValue;
            }
            OnPropertyChanged("WorkDirectionBeta");
        }
    }
    #endregion

    #region WorkDirection
    /// <summary>
    /// Offers the texts from GetDirections as a list; choosing one sets both angles at once through
    /// UpdateWorkDirection.
    /// </summary>
    [PropertyOrder(0, 7), TranslatedCategory("MECHANICAL", 8, "Work Direction", "3- "), TranslatedName("MECHANICAL", 9, "Direction"), Editor(typeof(MelneRen.PropertyGrid.GenericPropertyComboBoxColor), typeof(UITypeEditor)), MelneRen.PropertyGrid.GenericPropertyComboBox(ListSource = "GetDirections"), DefaultValue(0)]
    public string WorkDirection
    {
        get { return _workDirection; }
        set
        {
            // An unchanged text, or one that UpdateWorkDirection rejects, returns without a
            // notice.
            if (_workDirection == value || !UpdateWorkDirection(value)) return;
            OnPropertyChanged("WorkDirection");
        }
    }
    #endregion

    #region self.RotationDirection
    [PropertyOrder(0, 2), TranslatedCategory("MECHANICAL", 1, "Main", "1- "), TranslatedName("MECHANICAL", 12, "Counterclockwise rotation"), Editor(typeof(IPACheckboxEditor), typeof(UITypeEditor)), DefaultValue(false), TypeConverter(typeof(HN_IPATranslateBoolConverter))]
    public unsafe bool RotationDirection
    {
        get { return _rotationDirection; }
        set
        {
            if (_rotationDirection == value) return;
            // The new sense is stored here and then written through the pointer into the native
            // flag, the same slot UpdatePropertiesFromObject reads it from.
            _rotationDirection = value;
            *Module1.kwi((H_RotationProperty*)_pHMechanicalProperty) = value;
            OnPropertyChanged("RotationDirection");
        }
    }
    #endregion

    /// <summary>
    /// Takes the work direction from an axis text: gamma is its angle in the XY plane and beta its
    /// elevation out of that plane, both in degrees, written to the native rotation property.
    /// </summary>
    protected override unsafe bool UpdateWorkDirection(string side)
    {
        double x, y, z;
        // A failed lookup returns false before any field changes, so the old text and angles stay
        // in place.
        if (!DirectionVector(side, out x, out y, out z)) return false;
        _workDirection = side;
        // Angles are in degrees. The vector (0,1,0) gives gamma atan2(1,0) = 90 and beta
        // atan2(0,1) = 0. The vector (0,0,1) gives gamma atan2(0,0) = 0 and beta 90, and (-1,0,0)
        // gives gamma 180.
        double gamma = Math.Atan2(y, x) * 180.0 / Math.PI;
        double beta = Math.Atan2(z, Math.Sqrt(x * x + y * y)) * 180.0 / Math.PI;
        _workDirectionGamma.Set(gamma);
        _workDirectionBeta.Set(beta);
        // The text copies are set directly rather than through GammaValue and BetaValue, and no
        // notice is raised for the angles; only the WorkDirection setter notifies.
        _gammaValue = gamma.ToString();
        _betaValue = beta.ToString();
        // Without a native object the angles are kept only in this object, and true is still
        // returned.
        if (_pHMechanicalProperty != null)
        {
            Set(Module1.kwk((H_RotationProperty*)_pHMechanicalProperty), _workDirectionGamma);
            Set(Module1.kwj((H_RotationProperty*)_pHMechanicalProperty), _workDirectionBeta);
        }
        return true;
    }

    /// <summary>
    /// Reads the rotation from the native property: the axis point, the work direction angles
    /// (with the axis text they point along, if any) and the turning sense.
    /// </summary>
    protected override unsafe void UpdatePropertiesFromObject()
    {
        // Base values are read first; a null rotation then leaves every field of this class as it
        // was.
        base.UpdatePropertiesFromObject();
        H_RotationProperty* rotation = (H_RotationProperty*)_pHMechanicalProperty;
        if (rotation == null) return;
        // Each axis point and angle is rebuilt from the expression read out of its native slot,
        // and each text copy is rebuilt from the new Value.
        _rotationAxisPointX = new HN_IPAColorExpressionDouble(Module1.kun(Module1.kwl(rotation)));
        _rotationAxisPointY = new HN_IPAColorExpressionDouble(Module1.kun(Module1.kwm(rotation)));
        _rotationAxisPointZ = new HN_IPAColorExpressionDouble(Module1.kun(Module1.kwn(rotation)));
        _valueX = _rotationAxisPointX.Value.ToString();
        _valueY = _rotationAxisPointY.Value.ToString();
        _valueZ = _rotationAxisPointZ.Value.ToString();
        _workDirectionBeta = new pr(Module1.kun(Module1.kwj(rotation)));
        _workDirectionGamma = new pr(Module1.kun(Module1.kwk(rotation)));
        _betaValue = _workDirectionBeta.Value.ToString();
        _gammaValue = _workDirectionGamma.Value.ToString();
        // Picks the axis text whose computed gamma and beta both lie within 1e-9 degrees of the
        // values read. If several match, the last one in GetDirections wins; if none match,
        // _workDirection keeps its previous text. For example, gamma 90 and beta 0 match a side
        // whose vector is (0,1,0).
        foreach (string side in GetDirections())
        {
            double x, y, z;
            DirectionVector(side, out x, out y, out z);
            if (Math.Abs(Math.Atan2(y, x) * 180.0 / Math.PI - _workDirectionGamma.Value) < 1e-9
                && Math.Abs(Math.Atan2(z, Math.Sqrt(x * x + y * y)) * 180.0 / Math.PI - _workDirectionBeta.Value) < 1e-9)
                _workDirection = side;
        }
        // The turning sense is read from the same native flag that the RotationDirection setter
        // writes.
        _rotationDirection = *Module1.kwi(rotation);
    }
}
