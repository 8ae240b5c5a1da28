/*
 * Pairs a radius with a 2D delta. The copy constructor takes both fields from another instance,
 * and the default constructor sets the radius to 0 and creates a fresh Vect2.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.Framework
{
  public class DoubleVect2
  {
    public double radius;
    public Vect2 delta;

    public DoubleVect2(DoubleVect2 value)
    {
      this.radius = value.radius;
      this.delta = value.delta;
    }

    public DoubleVect2()
    {
      this.radius = 0.0;
      Vect2 vect2 = new Vect2();
      this.delta = vect2;
    }
  }
}
