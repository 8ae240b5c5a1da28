/*
 * Gathers the settings of the statics module in one mutable object: colors for drawing beams,
 * nodes, panels, supports, joints and loads; solver numbers such as load increments, tolerances,
 * mesh size and pressure; four numbered slots of material values; a list of load cases; and a list
 * of countries. Both constructors zero the material values and ratios, create empty lists and fill
 * the country list through Ccs.CountryUtils.PopulateCountryInfoList, ignoring its result. One
 * constructor also keeps a native H_StaticsGlobalConfig pointer that Config() hands back, while
 * the other leaves it null. The class never reads through that pointer, so managed fields and
 * native data are not synchronized here. Nearly every other member is a plain getter or setter
 * with no validation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


public class HN_StaticsGlobalConfig
{
	/// <summary>
	/// No constructor sets any color, so each one is default(Color), which equals Color.Empty,
	/// until its setter is called.
	/// </summary>
	private Color m_BeamValidColor;
	private Color m_BeamNearlyValidColor;
	private Color m_BeamInvalidColor;
	private Color m_BeamNeutralColor;

	private Color m_NodeColor;

	private Color m_PanelSelectedColor;
	private Color m_PanelUnselectedColor;

	private Color m_MovableSupportTriangleColor;
	private Color m_MovableSupportTopColor;
	private Color m_MovableSupportRectangleColor;
	private Color m_MovableSupportCirclesColor;

	private Color m_FixedSupportTriangleColor;
	private Color m_FixedSupportTopColor;
	private Color m_FixedSupportRectangleColor;

	private Color m_JointFixedRectanglesColor;
	private Color m_JointFixedInnerRectangleColor;
	private Color m_JointMovableRectanglesColor;
	private Color m_JointMovableInnerCircleColor;

	private Color m_LineLoadArrowPeakColor;
	private Color m_LineLoadArrowBackColor;
	private Color m_LineLoadRectangleColor;

	private Color m_PointLoadPeakColor;
	private Color m_PointLoadBackColor;

	/// <summary>
	/// Native configuration passed to the first constructor, or null from the parameterless one;
	/// this class only stores and returns it, and neither reads through it nor frees it.
	/// </summary>
	unsafe private H_StaticsGlobalConfig * m_pConfig;
	/// <summary>
	/// Neither constructor sets this flag or the Double settings that follow, so they start at
	/// false and 0.0 until their setters run.
	/// </summary>
	private bool m_IsStaticsEnabled;
	private bool m_bUseLength;

	private Double m_dLoadIncrementNumber;
	private Double m_dToleranceForResidualForces;
	private Double m_dToleranceForDisplacements;
	private Double m_dMeshSize;
	private Double m_dMeshElementsNo;
	private Double m_dPressure;
	/// <summary>
	/// Min and max ratio start at zero, and their setters accept any pair, including a minimum
	/// above the maximum.
	/// </summary>
	private int m_MinRatio;
	private int m_MaxRatio;

	private List<HN_LoadCase> m_LoadCaseItems;

	private List<Ccs.CountryInfo> m_CountryList;
	private bool m_bUseThermalVerification;
	
	
	//values for Material Type
	public string Name1;
	public string Name2;
	public string Name3;
	public string Name4;
	//values for Material density
	public double Density1;
	public double Density2;
	public double Density3;
	public double Density4;
	//values for Material strength
	public double Resistance1;
	public double Resistance2;
	public double Resistance3;
	public double Resistance4;
	//values for Material Elasticity Module
	public double EModule1;
	public double EModule2;
	public double EModule3;
	public double EModule4;
	//values for Material thermal expansion
	public double ThermalExpansion1;
	public double ThermalExpansion2;
	public double ThermalExpansion3;
	public double ThermalExpansion4;

	/// <summary>
	/// Each material value has four numbered slots as public fields; the constructors set the
	/// density, resistance, modulus, expansion and Poisson values to 0.0 but leave Name1 to Name4
	/// null.
	/// </summary>
	public double Poisson1;
	public double Poisson2;
	public double Poisson3;
	public double Poisson4;

	/// <summary>
	/// Passes the existing list to CountryUtils.PopulateCountryInfoList and returns its success
	/// flag; GC.KeepAlive keeps this object reachable until that call has returned.
	/// </summary>
	private bool InitCountryList()
	{
		bool success = Ccs.CountryUtils.PopulateCountryInfoList(m_CountryList);
		GC.KeepAlive(this);
		return success;
	}

	/// <summary>
	/// Stores the native pointer as given, null included, then sets up the same defaults as the
	/// parameterless constructor; m_bUseLength is not assigned but defaults to false.
	/// </summary>
	unsafe public HN_StaticsGlobalConfig(H_StaticsGlobalConfig* A_pConfig)
	{
		
			m_pConfig = A_pConfig;

			Density1 = 0.0;
			Density2 = 0.0;
			Density3 = 0.0;
			Density4 = 0.0;
			Resistance1 = 0.0;
			Resistance2 = 0.0;
			Resistance3 = 0.0;
			Resistance4 = 0.0;
			EModule1 = 0.0;
			EModule2 = 0.0;
			EModule3 = 0.0;
			EModule4 = 0.0;
			ThermalExpansion1 = 0.0;
			ThermalExpansion2 = 0.0;
			ThermalExpansion3 = 0.0;
			ThermalExpansion4 = 0.0;
			Poisson1 = 0.0;
			Poisson2 = 0.0;
			Poisson3 = 0.0;
			Poisson4 = 0.0;

			m_MinRatio = 0;
			m_MaxRatio = 0;	
			m_LoadCaseItems =  new List<HN_LoadCase>();

			// The list is attached to the field before it is filled, so whatever
			// PopulateCountryInfoList adds is what GetCountryListItems later returns; a false
			// result from that call is discarded.
			List<Ccs.CountryInfo> CountryList = new List<Ccs.CountryInfo>();
			m_CountryList = CountryList;

			Ccs.CountryUtils.PopulateCountryInfoList(CountryList);
			GC.KeepAlive(this);
		
	}

	/// <summary>
	/// Builds a configuration with no native counterpart, so Config() returns null for instances
	/// made here.
	/// </summary>
	unsafe public HN_StaticsGlobalConfig()
	{
			m_bUseLength = false;
			m_pConfig = null;

			Density1 = 0.0;
			Density2 = 0.0;
			Density3 = 0.0;
			Density4 = 0.0;
			Resistance1 = 0.0;
			Resistance2 = 0.0;
			Resistance3 = 0.0;
			Resistance4 = 0.0;
			EModule1 = 0.0;
			EModule2 = 0.0;
			EModule3 = 0.0;
			EModule4 = 0.0;
			ThermalExpansion1 = 0.0;
			ThermalExpansion2 = 0.0;
			ThermalExpansion3 = 0.0;
			ThermalExpansion4 = 0.0;
			Poisson1 = 0.0;
			Poisson2 = 0.0;
			Poisson3 = 0.0;
			Poisson4 = 0.0;

			m_MinRatio = 0;
			m_MaxRatio = 0;	
			m_LoadCaseItems =  new List<HN_LoadCase>();

			List<Ccs.CountryInfo> CountryList = new List<Ccs.CountryInfo>();
			m_CountryList = CountryList;

			Ccs.CountryUtils.PopulateCountryInfoList(CountryList);
			GC.KeepAlive(this);
	}

	/// <summary>
	/// Returns the pointer without checking it; callers must test for null, since instances from
	/// the parameterless constructor hold none, and the pointed-to memory is managed outside this
	/// class.
	/// </summary>
	unsafe public H_StaticsGlobalConfig * Config()
	{
		return m_pConfig;
	}

	public void SetBeamValidColor(Color A_rColor)
	{
		m_BeamValidColor = A_rColor;
	}
	public Color GetBeamValidColor()
	{
		return m_BeamValidColor;
	}

	public void SetBeamNearlyValidColor(Color A_rColor)
	{
		m_BeamNearlyValidColor = A_rColor;
	}
	public Color GetBeamNearlyValidColor()
	{
		return m_BeamNearlyValidColor;
	}

	public void SetBeamInvalidColor(Color A_rColor)
	{
		m_BeamInvalidColor = A_rColor;
	}
	public Color GetBeamInvalidColor()
	{
		return m_BeamInvalidColor;
	}

	public void SetBeamNeutralColor(Color A_rColor)
	{
		m_BeamNeutralColor = A_rColor;
	}
	public Color GetBeamNeutralColor()
	{
		return m_BeamNeutralColor;
	}

	public void SetNodeColor(Color A_rColor)
	{
		m_NodeColor = A_rColor;
	}
	public Color GetNodeColor()
	{
		return m_NodeColor;
	}

	public void SetPanelSelectedColor(Color A_rColor)
	{
		m_PanelSelectedColor = A_rColor;
	}
	public Color GetPanelSelectedColor()
	{
		return m_PanelSelectedColor;
	}

	public void SetPanelUnselectedColor(Color A_rColor)
	{
		m_PanelUnselectedColor = A_rColor;
	}
	public Color GetPanelUnselectedColor()
	{
		return m_PanelUnselectedColor;
	}

	public void SetMovableSupportTriangleColor(Color A_rColor)
	{
		m_MovableSupportTriangleColor = A_rColor;
	}
	public Color GetMovableSupportTriangleColor()
	{
		return m_MovableSupportTriangleColor;
	}

	public void SetMovableSupportTopColor(Color A_rColor)
	{
		m_MovableSupportTopColor = A_rColor;
	}
	public Color GetMovableSupportTopColor()
	{
		return m_MovableSupportTopColor;
	}

	public void SetMovableSupportRectangleColor(Color A_rColor)
	{
		m_MovableSupportRectangleColor = A_rColor;
	}
	public Color GetMovableSupportRectangleColor()
	{
		return m_MovableSupportRectangleColor;
	}

	/// <summary>
	/// The accessor names put Support before Movable, but they read and write
	/// m_MovableSupportCirclesColor.
	/// </summary>
	public void SetSupportMovableCirclesColor(Color A_rColor)
	{
		m_MovableSupportCirclesColor = A_rColor;
	}
	public Color GetSupportMovableCirclesColor()
	{
		return m_MovableSupportCirclesColor;
	}

	public void SetFixedSupportTriangleColor(Color A_rColor)
	{
		m_FixedSupportTriangleColor = A_rColor;
	}
	public Color GetFixedSupportTriangleColor()
	{
		return m_FixedSupportTriangleColor;
	}

	public void SetFixedSupportTopColor(Color A_rColor)
	{
		m_FixedSupportTopColor = A_rColor;
	}
	public Color GetFixedSupportTopColor()
	{
		return m_FixedSupportTopColor;
	}

	public void SetFixedSupportRectangleColor(Color A_rColor)
	{
		m_FixedSupportRectangleColor = A_rColor;
	}
	public Color GetFixedSupportRectangleColor()
	{
		return m_FixedSupportRectangleColor;
	}

	public void SetJointFixedRectanglesColor(Color A_rColor)
	{
		m_JointFixedRectanglesColor = A_rColor;
	}
	public Color GetJointFixedRectanglesColor()
	{
		return m_JointFixedRectanglesColor;
	}

	public void SetJointFixedInnerRectangleColor(Color A_rColor)
	{
		m_JointFixedInnerRectangleColor = A_rColor;
	}
	public Color GetJointFixedInnerRectangleColor()
	{
		return m_JointFixedInnerRectangleColor;
	}

	/// <summary>
	/// Backs onto m_JointMovableRectanglesColor despite the different word order and singular name.
	/// </summary>
	public void SetMovableJointRectangleColor(Color A_rColor)
	{
		m_JointMovableRectanglesColor = A_rColor;
	}
	public Color GetMovableJointRectangleColor()
	{
		return m_JointMovableRectanglesColor;
	}

	public void SetJointMovableInnerCircleColor(Color A_rColor)
	{
		m_JointMovableInnerCircleColor = A_rColor;
	}
	public Color GetJointMovableInnerCircleColor()
	{
		return m_JointMovableInnerCircleColor;
	}

	public void SetLineLoadArrowBackColor(Color A_rColor)
	{
		m_LineLoadArrowBackColor = A_rColor;
	}
	public Color GetLineLoadArrowBackColor()
	{
		return m_LineLoadArrowBackColor;
	}

	public void SetLineLoadArrowPeakColor(Color A_rColor)
	{
		m_LineLoadArrowPeakColor = A_rColor;
	}
	public Color GetLineLoadArrowPeakColor()
	{
		return m_LineLoadArrowPeakColor;
	}

	/// <summary>
	/// Despite its name this pair stores m_LineLoadRectangleColor, not either arrow color.
	/// </summary>
	public void SetLineLoadBackColor(Color A_rColor)
	{
		m_LineLoadRectangleColor = A_rColor;
	}
	public Color GetLineLoadBackColor()
	{
		return m_LineLoadRectangleColor;
	}

	public void SetPointLoadBackColor(Color A_rColor)
	{
		m_PointLoadBackColor = A_rColor;
	}
	public Color GetPointLoadBackColor()
	{
		return m_PointLoadBackColor;
	}

	public void SetPointLoadPeakColor(Color A_rColor)
	{
		m_PointLoadPeakColor = A_rColor;
	}
	public Color GetPointLoadPeakColor()
	{
		return m_PointLoadPeakColor;
	}

	public void SetStaticsEnabled(bool A_rStaticsEnabled)
	{
		m_IsStaticsEnabled = A_rStaticsEnabled;
	}

	public bool IsStaticsEnabled()
	{
		return m_IsStaticsEnabled;
	}

	public bool UseBeamLength()
	{
		return m_bUseLength;
	}

	public void SetUseBeamLength(bool A_UseBeamLength)
	{
		m_bUseLength = A_UseBeamLength;
	}

	public Double LoadIncrementNumber()
	{
		return m_dLoadIncrementNumber;
	}

	public void SetLoadIncrementNumber(Double A_LoadIncrementNumber)
	{
		m_dLoadIncrementNumber = A_LoadIncrementNumber;
	}

	public Double ToleranceForResidualForces()
	{
		return m_dToleranceForResidualForces;
	}

	public void SetToleranceForResidualForces(Double A_ToleranceForResidualForces)
	{
		m_dToleranceForResidualForces = A_ToleranceForResidualForces;
	}

	public Double ToleranceForDisplacements()
	{
		return m_dToleranceForDisplacements;
	}

	public void SetToleranceForDisplacements(Double A_ToleranceForDisplacements)
	{
		m_dToleranceForDisplacements = A_ToleranceForDisplacements;
	}

	public Double MeshSize()
	{
		return m_dMeshSize;
	}

	public void SetMeshSize(Double A_MeshSize)
	{
		m_dMeshSize = A_MeshSize;
	}

	/// <summary>
	/// The element count is stored and returned as a Double with no rounding.
	/// </summary>
	public Double MeshElementsNo()
	{
		return m_dMeshElementsNo;
	}

	public void SetMeshElementsNo(Double A_MeshElementsNo)
	{
		m_dMeshElementsNo = A_MeshElementsNo;
	}

	public Double Pressure()
	{
		return m_dPressure;
	}

	public void SetPressure(Double A_Pressure)
	{
		m_dPressure = A_Pressure;
	}

	public bool UseThermalVerification()
	{
		return false;
	}

	public void SetUseThermalVerification(bool A_UseThermalVerification)
	{
		m_bUseThermalVerification = A_UseThermalVerification;
	}

	/// <summary>
	/// Appends without checking for duplicates or null, so the same load case can appear more than
	/// once.
	/// </summary>
	public void AddLoadCaseItem(HN_LoadCase item)
	{
		m_LoadCaseItems.Add(item);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Empties the shared list in place, so references obtained earlier from GetLoadCaseItems see
	/// it become empty.
	/// </summary>
	public void ClearLoadCaseItems()
	{
		m_LoadCaseItems.Clear();
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Returns the live list rather than a copy, so callers that add or remove items change this
	/// configuration directly.
	/// </summary>
	public List<HN_LoadCase> GetLoadCaseItems()
	{
		return m_LoadCaseItems;
	}

	/// <summary>
	/// Also returns the live list filled at construction, so changes made by callers persist here.
	/// </summary>
	public List<Ccs.CountryInfo> GetCountryListItems()
	{
		return m_CountryList;
	}

	public void SetMaxRatio(int A_Ratio)
	{
		m_MaxRatio = A_Ratio;
	}

	public int GetMaxRatio()
	{
		return m_MaxRatio;
	}

	public void SetMinRatio(int A_Ratio)
	{
		m_MinRatio = A_Ratio;
	}

	public int GetMinRatio()
	{
		return m_MinRatio;
	}
}
