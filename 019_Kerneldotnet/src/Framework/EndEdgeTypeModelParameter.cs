namespace Kernel.dotnet.Framework
{
  /// <summary>
  /// Parameters for an end edge type. The side indexes default to -1, meaning no side is set.
  /// </summary>
  public class EndEdgeTypeModelParameter
  {
    public InfillTypeReferencePtr InfillR;
    public InfillTypeReferencePtr InfillL;
    public double dAlphaR = 0.0;
    public double dAlphaL = 0.0;
    public bool bInfillR = false;
    public bool bInfillL = false;
    public bool bCompositionR = false;
    public bool bCompositionL = false;
    public int iAlignementRight = 0;
    public int iAlignementLeft = 0;
    public double dOffsetInsertLineLeft = 0.0;
    public double dOffsetInsertLineRight = 0.0;
    public double dSlopeOffset = 0.0;
    public bool bIsJackRafter = false;
    public int iBladeOrientation = 0;
    public int SideIndexOnLeftInfill = -1;
    public int SideIndexOnRightInfill = -1;
  }
}
