using Kernel;
using LibraryWU;
using Kernel.dotnet.MemoryBuffer;
using System;
using System.Drawing;

namespace Ccs
{
  /// <summary>
  /// Holds the surface's text, price, supplier, colours and filter values as managed fields.
  /// </summary>
  public class HN_Surface : HN_EditedObject
  {
    #region Attributes
    /// <summary>
    /// Output text of surface
    /// </summary>
    private String m_sOutputText;

    /// <summary>
    /// OrderCode of surface
    /// </summary>
    private String m_sOrderCode;

    /// <summary>
    /// Code SAP UINQUE
    /// </summary>
    private Int32 m_iUniqueSAPid;

    /// <summary>
    /// IntColorSortOrder
    /// </summary>
    private Int32 m_iIntColorSortOrder;

    /// <summary>
    /// ExtColorSortOrder
    /// </summary>
    private Int32 m_iExtColorSortOrder;

    /// <summary>
    /// 
    /// </summary>
    private String m_sDualCreatedFromPalette;

    /// <summary>
    /// Price (price by base unit and m2) of surface
    /// </summary>
    private String m_sPriceSF;

    /// <summary>
    /// Supplier of surface
    /// </summary>
    private String m_sSupplierSF;

    /// <summary>
    /// Mono color of surface
    /// </summary>
    private Color m_MonoColor;

    /// <summary>
    /// External color of surface
    /// </summary>
    private Color m_ExternalColor;

    /// <summary>
    /// Internal color of surface
    /// </summary>
    private Color m_InternalColor;

    /// <summary>
    /// Indicates whether the HN_Surface is a dual color
    /// </summary>
    private bool m_bIsDualColor;

    /// <summary>
    /// 
    /// </summary>
    private String m_sParentDataForFilterMono;

    /// <summary>
    /// 
    /// </summary>
    private String m_sParentDataForFilterDual;

    /// <summary>
    /// 
    /// </summary>
    private String m_sDataForChildFilter;

    /// <summary>
    /// 
    /// </summary>
    private String m_sAvailableColorExternal;

    /// <summary>
    /// 
    /// </summary>
    private String m_sAvailableColorInternal;

    /// <summary>
    /// 
    /// </summary>
    private String m_sPaletteDualParent;
    #endregion   



    #region Constructors/Destructors
    /// <summary>
    /// Create a new surface object in dedicated work unit, and add it in the set of surface
    /// </summary>
    /// <param name="aCode">Code of the new object.</param>
    /// <param name="aDescription">Description of the new object.</param>
    /// <param name="aManager">Reference on managed document.</param>
    public HN_Surface(String aCode, String aDescription, HN_Manager aManager) :
            base(aCode, "", aDescription, CCS_pt_type.eSurfaceType, aManager)
    {
            // Text fields start empty, not null. Price and supplier are not set here and stay null
            // until assigned.
            bool tst = false;
            try
      {
                m_sOutputText = "";
                m_sOrderCode = "";
                m_sDualCreatedFromPalette = "";
                m_sParentDataForFilterMono = "";
                m_sParentDataForFilterDual = "";
                m_sDataForChildFilter = "";
                m_sAvailableColorExternal = "";
                m_sAvailableColorInternal = "";
                m_sPaletteDualParent = "";
                tst = true;
            }
            finally
      {
                // If the body throws, the finally disposes the base part so no half-built wrapper
                // stays registered.
                if (!tst) { base.Dispose(true); }
            }
            
            return;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="aManager"></param>
    public HN_Surface(HN_Manager aManager) : base(aManager)
    {
    }

    #endregion

    #region Properties
    /// <summary>
    /// 
    /// </summary>
    public string OutputText
    {
      get
      {
        return m_sOutputText;
      }
      set
      {
        // Trimmed on store, so " A1 " is kept as "A1"; a null value throws.
        m_sOutputText = value.Trim();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public string OrderCode
    {
      get
      {
        return m_sOrderCode;
      }
      set
      {
        // Trimmed on store; a null value throws.
        m_sOrderCode = value.Trim();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public Int32 UniqueSAPid
    {
      get
      {
        return m_iUniqueSAPid;
      }
      set
      {
        m_iUniqueSAPid = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public Int32 IntColorSortOrder
    {
      get
      {
        return m_iIntColorSortOrder;
      }
      set
      {
        m_iIntColorSortOrder = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public Int32 ExtColorSortOrder
    {
      get
      {
        return m_iExtColorSortOrder;
      }
      set
      {
        m_iExtColorSortOrder = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public String DualCreatedFromPalette
    {
      get
      {
        return m_sDualCreatedFromPalette;
      }
      set
      {
        m_sDualCreatedFromPalette = value;
      }
    }


    /// <summary>
    /// 
    /// </summary>
    public string PriceSF
    {
      get
      {
        return m_sPriceSF;
      }
      set
      {
        // Trimmed on store; a null value throws.
        m_sPriceSF = value.Trim();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public string SupplierSF
    {
      get
      {
        return m_sSupplierSF;
      }
      set
      {
        // Trimmed on store; a null value throws.
        m_sSupplierSF = value.Trim();
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public Color MonoColor
    {
      get
      {
        return m_MonoColor;
      }
      set
      {
        m_MonoColor = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public Color InternalColor
    {
      get
      {
        return m_InternalColor;
      }
      set
      {
        m_InternalColor = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public Color ExternalColor
    {
      get
      {
        return m_ExternalColor;
      }
      set
      {
        m_ExternalColor = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public bool IsDualColor
    {
      get
      {
        return m_bIsDualColor;
      }
      set
      {
        m_bIsDualColor = value;
      }
    }


    public String PaletteDualParent
    {
      // Unlike the text properties above, these string setters do not trim, so values are stored
      // exactly as given.
      get
      {
        return m_sPaletteDualParent;
      }
      set
      {
        m_sPaletteDualParent = value;
      }
    }


    public String AvailableColorExternal
    {
      get
      {
        return m_sAvailableColorExternal;
      }
      set
      {
        m_sAvailableColorExternal = value;
      }
    }

    public String AvailableColorInternal
    {
      get
      {
        return m_sAvailableColorInternal;
      }
      set
      {
        m_sAvailableColorInternal = value;
      }
    }

    public String ParentDataForFilterMono
    {
      get
      {
        return m_sParentDataForFilterMono;
      }
      set
      {
        m_sParentDataForFilterMono = value;
      }
    }

    public String ParentDataForFilterDual
    {
      get
      {
        return m_sParentDataForFilterDual;
      }
      set
      {
        m_sParentDataForFilterDual = value;
      }
    }
    #endregion
  }
}
