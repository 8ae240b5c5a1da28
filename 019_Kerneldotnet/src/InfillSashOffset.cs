/*
 * Groups ten offset values as public doubles. The copy constructor copies each field from another
 * instance, and the parameterless constructor sets all ten to 0.
 */
namespace Kernel.dotnet
{
  public class InfillSashOffset
  {
    public double SASH_T;
    public double SASH_B;
    public double SASH_L;
    public double SASH_R;
    public double SASH_Z;
    public double SASH_HCORR;
    public double ABREITE_L;
    public double ABREITE_R;
    public double ABREITE_T;
    public double ABREITE_B;

    /// <summary>
    /// A null value throws NullReferenceException on the first field read.
    /// </summary>
    public InfillSashOffset(InfillSashOffset value)
    {
      this.SASH_T = value.SASH_T;
      this.SASH_B = value.SASH_B;
      this.SASH_L = value.SASH_L;
      this.SASH_R = value.SASH_R;
      this.SASH_Z = value.SASH_Z;
      this.SASH_HCORR = value.SASH_HCORR;
      this.ABREITE_L = value.ABREITE_L;
      this.ABREITE_R = value.ABREITE_R;
      this.ABREITE_T = value.ABREITE_T;
      this.ABREITE_B = value.ABREITE_B;
    }

    public InfillSashOffset()
    {
      this.SASH_T = 0.0;
      this.SASH_B = 0.0;
      this.SASH_L = 0.0;
      this.SASH_R = 0.0;
      this.SASH_Z = 0.0;
      this.SASH_HCORR = 0.0;
      this.ABREITE_L = 0.0;
      this.ABREITE_R = 0.0;
      this.ABREITE_T = 0.0;
      this.ABREITE_B = 0.0;
    }
  }
}
