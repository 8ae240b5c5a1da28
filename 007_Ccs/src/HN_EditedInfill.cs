using System;

public class HN_EditedInfill : HN_EditedObject
{
	#region --Members

	private string m_sNumber;
	private string m_sTotalOpeningWidth;
	private string m_sMainSashOpeningWidth;
	private string m_sHandleHeight;
	private string m_sOpeningHeight;
	private string m_sFloorHeight;

	#endregion --Members
	#region --Member functions

	/// <summary>
	/// An infill with no values yet: each dimension holds "-", the mark of an absent value.
	/// </summary>
	public HN_EditedInfill(HN_Manager aManager)
		: base(aManager)
	{
		m_sNumber = "";
		m_sTotalOpeningWidth = "-";
		m_sMainSashOpeningWidth = "-";
		m_sHandleHeight = "-";
		m_sOpeningHeight = "-";
		m_sFloorHeight = "-";
	}

	/// <summary>
	/// IDispose implemetation
	/// </summary>
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose(System.Boolean disposing)
	{
		// The managed and finalizer paths both end in the base Dispose. The managed path calls it
		// from a finally block, so it still runs if a cleanup step added to the try block throws.
		if (disposing)
		{
			try
			{
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}

	/// <summary>
	/// Contains TotalOpeningWidth, MainSashOpeningWidth, HandleHeight, OpeningHeight or FloorHeight value
	/// </summary>
	public bool containsData()
	{
		// Evaluation short-circuits at the first field that holds a value. It returns false only
		// when all five fields are "-". Number is not checked.
		return (containsTotalOpeningWidth() ||
				containsMainSashOpeningWidth() ||
				containsHandleHeight() ||
				containsOpeningHeight() ||
				containsFloorHeight()   );
	}

	/// <summary>
	/// Contains valid TotalOpeningWidth
	/// </summary>
	public bool containsTotalOpeningWidth()
	{
		// "-" marks an absent value, and the comparison is ordinal and case-sensitive. Any other
		// string counts as present, including an empty one. A null field throws
		// NullReferenceException.
		bool contains = !m_sTotalOpeningWidth.Equals("-");
		// Keeps this instance reachable until the field has been read, so finalization cannot run
		// Dispose(false) partway through the call.
		GC.KeepAlive(this);
		return contains;
	}

	/// <summary>
	/// Contains valid MainSashOpeningWidth
	/// </summary>
	public bool containsMainSashOpeningWidth()
	{
		bool contains = !m_sMainSashOpeningWidth.Equals("-");
		GC.KeepAlive(this);
		return contains;
	}

	/// <summary>
	/// Contains valid HandleHeight
	/// </summary>
	public bool containsHandleHeight()
	{
		bool contains = !m_sHandleHeight.Equals("-");
		GC.KeepAlive(this);
		return contains;
	}

	/// <summary>
	/// Contains valid OpeningHeight
	/// </summary>
	public bool containsOpeningHeight()
	{
		bool contains = !m_sOpeningHeight.Equals("-");
		GC.KeepAlive(this);
		return contains;
	}

	/// <summary>
	/// Contains valid FloorHeight
	/// </summary>
	public bool containsFloorHeight()
	{
		bool contains = !m_sFloorHeight.Equals("-");
		GC.KeepAlive(this);
		return contains;
	}

	#endregion --Member functions
	#region --Properties

	/// <summary>
	/// Get and Set - Number
	/// </summary>
	public string Number
	{
		get { return m_sNumber; }
		set { this.m_sNumber = value; }
	}

	/// <summary>
	/// Get and Set - TotalOpeningWidth
	/// </summary>
	public string TotalOpeningWidth
	{
		get { return m_sTotalOpeningWidth; }
		set { this.m_sTotalOpeningWidth = value; }
	}

	/// <summary>
	/// Get and Set - MainSashOpeningWidth
	/// </summary>
	public string MainSashOpeningWidth
	{
		get { return m_sMainSashOpeningWidth; }
		set { this.m_sMainSashOpeningWidth = value; }
	}

	/// <summary>
	/// Get and Set - HandleHeight
	/// </summary>
	public string HandleHeight
	{
		get { return m_sHandleHeight; }
		set { this.m_sHandleHeight = value; }
	}

	/// <summary>
	/// Get and Set - OpeningHeight
	/// </summary>
	public string OpeningHeight
	{
		get { return m_sOpeningHeight; }
		set { this.m_sOpeningHeight = value; }
	}

	/// <summary>
	/// Get and Set - FloorHeight
	/// </summary>
	public string FloorHeight
	{
		get { return m_sFloorHeight; }
		set { this.m_sFloorHeight = value; }
	}

	#endregion --Properties
}
