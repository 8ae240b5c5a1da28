/*
 * Holds one list entry: a code, a description and a CCS_pt_type, plus optional links to an
 * HN_Order and a Dlg_WU_OrderArticleList and a Created flag. Every field is read and written
 * through a property with no checks. ToString joins the code and the description.
 */
using System;

namespace Ccs
{
  public partial class HN_ListObject : IDisposable
  {
    private string m_sCode;
    private string m_sDescription;
    private CCS_pt_type m_iType;
    private HN_Order m_rOrder;
    private Dlg_WU_OrderArticleList m_rDlgArticleList;
    /// <summary>
    /// Both constructors start this at false, and nothing here sets it except the Created property.
    /// </summary>
    bool m_bCreated;

    public HN_ListObject(string rCode, string rDescription, CCS_pt_type eType)
    {
      m_sCode = rCode;
      m_sDescription = rDescription;
      m_iType = eType;
      m_rOrder = null;
      m_rDlgArticleList = null;

      m_bCreated = false;
    }

    /// <summary>
    /// Order and DlgArticleList keep their default null here, the same as the other constructor
    /// sets.
    /// </summary>
    public HN_ListObject()
    {
      m_sCode = "";
      m_sDescription = "";
      m_iType = CCS_pt_type.none;

      m_bCreated = false;
    }

    public string Code
    {
      get { return m_sCode; }
      set { m_sCode = value; }
    }

    public string Description
    {
      get { return m_sDescription; }
      set { m_sDescription = value; }
    }

    public CCS_pt_type Type
    {
      get { return m_iType; }
      set { m_iType = value; }
    }

    public HN_Order Order
    {
      get { return m_rOrder; }
      set { m_rOrder = value; }
    }

    public Dlg_WU_OrderArticleList DlgArticleList
    {
      get { return m_rDlgArticleList; }
      set { m_rDlgArticleList = value; }
    }

    public bool Created
    {
      get { return m_bCreated; }
      set { m_bCreated = value; }
    }

    public override string ToString()
    {
      // The char space becomes part of the string, so "A1" and "Box" give "A1 Box"; two empty
      // strings give a single space.
      string s = m_sCode + ' ' + m_sDescription;
      GC.KeepAlive(this);
      return s;
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
	}
}
