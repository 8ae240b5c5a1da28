/// <summary>
/// Defines small data holders for load cases. HN_LoadCaseType pairs a fixed integer id with a
/// display name. HN_LoadCase is a mutable record with an id, a name, a separate type name string, a
/// reference to an HN_LoadCaseType and six double values split into permanent, variable and
/// combination parts for ULS and SLS. Its setters store values without checks, and nothing links
/// the type name string to the type object. A parameterless delegate type for deferred calls closes
/// the file.
/// </summary>
public class HN_LoadCaseType
{
    private int m_iId;
    private string m_Name;

    /// <summary>
    /// Id and name are fixed after construction since there are no setters, and ToString returns
    /// the name as given, null included.
    /// </summary>
    public HN_LoadCaseType(int Id, string name)
    {
        m_iId = Id;
        m_Name = name;
    }
    public override string ToString()
    {
        return m_Name;
    }

    public int GetId()
    {
        return m_iId;
    }
}

public class HN_LoadCase
{
    private int m_iId;
    private double m_PermamentULS;
    private double m_VariableULS;
    private double m_PermamentSLS;
    private double m_VariableSLS;
    private double m_CombinationSLS;
    private double m_CombinationULS;

    private string m_Name;
    private string m_TypeName;
    private HN_LoadCaseType m_pLoadCaseType;

    /// <summary>
    /// All numeric values start at zero, since any not assigned here still get the C# default of
    /// 0.0, while name, type name and type stay null until their setters run.
    /// </summary>
    public HN_LoadCase()
    {
        m_iId = 0;
        m_PermamentULS = 0.0;
        m_VariableULS = 0.0;
        m_PermamentSLS = 0.0;
        m_VariableSLS = 0.0;
        m_CombinationULS = 0.0;
    }

    public void SetId(int Id)
    {
        m_iId = Id;
    }
    public int GetId()
    {
        return m_iId;
    }
    public void SetName(string value)
    {
        m_Name = value;
    }
    public string GetName()
    {
        return m_Name;
    }
    public void SetTypeName(string value)
    {
        m_TypeName = value;
    }
    public string GetTypeName()
    {
        return m_TypeName;
    }
    public void SetType(HN_LoadCaseType value)
    {
        m_pLoadCaseType = value;
    }
    /// <summary>
    /// The new modifier hides object.GetType only for calls made through an HN_LoadCase reference;
    /// through an object reference the same call returns the runtime System.Type instead.
    /// </summary>
    public new HN_LoadCaseType GetType()
    {
        return m_pLoadCaseType;
    }
    public void SetPermamentULS(double value)
    {
        m_PermamentULS = value;
    }

    public double GetPermamentULS()
    {
        return m_PermamentULS;
    }
    public void SetPermamentSLS(double value)
    {
        m_PermamentSLS = value;
    }

    public double GetPermamentSLS()
    {
        return m_PermamentSLS;
    }
    public void SetVariableSLS(double value)
    {
        m_VariableSLS = value;
    }

    public double GetVariableSLS()
    {
        return m_VariableSLS;
    }
    public void SetVariableULS(double value)
    {
        m_VariableULS = value;
    }

    public double GetVariableULS()
    {
        return m_VariableULS;
    }
    public void SetCombinationSLS(double value)
    {
        m_CombinationSLS = value;
    }

    public double GetCombinationSLS()
    {
        return m_CombinationSLS;
    }
    public void SetCombinationULS(double value)
    {
        m_CombinationULS = value;
    }

    public double GetCombinationULS()
    {
        return m_CombinationULS;
    }
}

/// <summary>A call that a form posts to its own thread (BeginInvoke) to run after the current event.</summary>
public delegate void MFCallBack();
