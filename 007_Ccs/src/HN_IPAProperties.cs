using System;
using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// Common base of the IPA property-grid sheets (sub-article, piece article element, mechanical
/// property). It holds the native variable and profile information lists the expressions refer to,
/// the choice lists that the dialog hands in (planes and variable names), the drop-down sources
/// named by the GenericPropertyComboBox attributes, and the change notice the dialog listens to.
/// </summary>
internal class HN_IPAProperties : INotifyPropertyChanged, ICustomTypeDescriptor
{
    /// <summary>Keys of the dialog's choice list definitions.</summary>
    internal const string PlaneDefinitionsKey = "PlaneDefinitions";
    internal const string VariableNameDefinitionsKey = "VariableNameDefinitions";
    internal const string PlacementProfilesKey = "PlacementProfiles";

    /// <summary>1 sub-article, 2 piece article element, 3 mechanical property.</summary>
    protected int _propertiesType;
    protected unsafe H_VariableList* _variableList;
    protected unsafe H_ProfileInformationList* _profileInformationList;
    protected Dictionary<string, Dictionary<string, string>> _choiceListDefinitions;
    protected HN_Variable _placementProfile;

    private readonly List<HN_Variable> _planeDefinitions = new List<HN_Variable>();
    private readonly List<HN_Variable> _variableNameDefinitions = new List<HN_Variable>();
    private readonly List<HN_Variable> _placementProfiles = new List<HN_Variable>();

    public event PropertyChangedEventHandler PropertyChanged;

    public unsafe HN_IPAProperties(int propertiesType, H_VariableList* variableList, Dictionary<string, Dictionary<string, string>> choiceListDefinitions, H_ProfileInformationList* profileInformationList)
    {
        _propertiesType = propertiesType;
        _variableList = variableList;
        _choiceListDefinitions = choiceListDefinitions;
        _profileInformationList = profileInformationList;
        FillDefinitions(PlacementProfilesKey, _placementProfiles);
    }

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>Reads the sheet's values from its native object; each sheet fills its own.</summary>
    protected virtual void UpdatePropertiesFromObject()
    {
    }

    /// <summary>Writes the expression's text and value into the native expression slot.</summary>
    protected unsafe void Set(void* nativeExpression, Expression value)
    {
        if (nativeExpression != null && value != null)
            Module1.IPA_SetExpression(nativeExpression, value.Text, value.Value);
    }

    /// <summary>
    /// Turns the grid's read-only state of one property of this sheet on or off: the sheet
    /// describes that property with a ReadOnlyAttribute of the given value from then on.
    /// </summary>
    protected void ChangePropertyReadOnly(string propertyName, bool readOnly)
    {
        _readOnlyProperties[propertyName] = readOnly;
    }

    private readonly Dictionary<string, bool> _readOnlyProperties = new Dictionary<string, bool>();

    public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
    {
        PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this, attributes, true);
        if (_readOnlyProperties.Count == 0)
            return properties;
        PropertyDescriptor[] result = new PropertyDescriptor[properties.Count];
        for (int i = 0; i < properties.Count; i++)
        {
            bool readOnly;
            result[i] = _readOnlyProperties.TryGetValue(properties[i].Name, out readOnly)
                ? TypeDescriptor.CreateProperty(GetType(), properties[i], new ReadOnlyAttribute(readOnly))
                : properties[i];
        }
        return new PropertyDescriptorCollection(result);
    }

    public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
    public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
    public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
    public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
    public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
    public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
    public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
    public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
    public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
    public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
    public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

    /// <summary>
    /// Fills the plane list from the dialog's plane definitions and selects the entry whose code is
    /// held by the native plane reference.
    /// </summary>
    protected unsafe void InitializePlaneDefinitions(void* planeReference, ref HN_Variable selected)
    {
        FillDefinitions(PlaneDefinitionsKey, _planeDefinitions);
        int code = planeReference == null ? -1 : Module1.IPA_PlaneReferenceCode(planeReference);
        selected = _planeDefinitions.Find(v => v.IntegerValue == code);
    }

    /// <summary>Fills the variable name list from the dialog's definitions; nothing is selected.</summary>
    protected void InitializeVariableNamesDefinitions(ref HN_Variable selected)
    {
        FillDefinitions(VariableNameDefinitionsKey, _variableNameDefinitions);
        selected = null;
    }

    private void FillDefinitions(string key, List<HN_Variable> list)
    {
        list.Clear();
        list.Add(new HN_Variable(-1, "", "----"));
        Dictionary<string, string> definitions;
        if (_choiceListDefinitions == null || !_choiceListDefinitions.TryGetValue(key, out definitions))
            return;
        foreach (KeyValuePair<string, string> entry in definitions)
        {
            int code;
            list.Add(new HN_Variable(int.TryParse(entry.Key, out code) ? code : list.Count - 1, entry.Key, entry.Value));
        }
    }

    /// <summary>The six axis directions; the sign is padded to two characters (" X", "-X").</summary>
    public List<string> GetDirections()
    {
        return new List<string> { " X", "-X", " Y", "-Y", " Z", "-Z" };
    }

    public List<HN_Variable> GetPlaneDefinitions()
    {
        return _planeDefinitions;
    }

    public List<HN_Variable> GetVariableNameDefinitions()
    {
        return _variableNameDefinitions;
    }

    public List<HN_Variable> GetPlacementProfileList()
    {
        return _placementProfiles;
    }

    /// <summary>Action of the sub-article for inside/outside: none, inside, outside.</summary>
    public List<HN_Variable> GetActionIO()
    {
        HN_Translation translation = new HN_Translation("IPA");
        return new List<HN_Variable>
        {
            new HN_Variable(0, "0", "----"),
            new HN_Variable(1, "1", translation.Get(1102, "Inside")),
            new HN_Variable(2, "2", translation.Get(1103, "Outside"))
        };
    }

    /// <summary>Whether the action is inverted when the article is mirrored: no or yes.</summary>
    public List<HN_Variable> GetActionMirror()
    {
        HN_Translation translation = new HN_Translation("IPA");
        return new List<HN_Variable>
        {
            new HN_Variable(0, "0", translation.Get(0x7f, "__False")),
            new HN_Variable(1, "1", translation.Get(0x7e, "__True"))
        };
    }

    /// <summary>
    /// Turns a direction text (" X", "-Y", ...) into its unit vector; false for any other text.
    /// </summary>
    protected static bool DirectionVector(string side, out double x, out double y, out double z)
    {
        x = y = z = 0.0;
        if (side == null || side.Length != 2 || (side[0] != ' ' && side[0] != '-'))
            return false;
        double sign = side[0] == '-' ? -1.0 : 1.0;
        switch (side[1])
        {
            case 'X': x = sign; return true;
            case 'Y': y = sign; return true;
            case 'Z': z = sign; return true;
        }
        return false;
    }
}
