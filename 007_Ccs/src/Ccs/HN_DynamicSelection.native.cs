namespace Ccs
{
  // The native side of HN_DynamicSelection that its open and save call: the selection's filters
  // (the XML of its choices) read from and written into its kernel record, HP_DynamicSelection.
  public partial class HN_DynamicSelection
  {
    /// <summary>Reads the filters from the record (none yet: empty); false without one.</summary>
    public override unsafe bool ReadPropertyFromCCSObject()
    {
      if (pDynSel == null)
        return false;
      m_sFilters = Module1.DynamicSelection_GetFilters(pDynSel);
      return true;
    }

    /// <summary>Writes the filters into the record; false without one.</summary>
    public override unsafe bool WritePropertyToCCSObject()
    {
      if (pDynSel == null)
        return false;
      Module1.DynamicSelection_SetFilters(pDynSel, m_sFilters);
      return true;
    }
  }
}
