#region Using Directives


#endregion

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
  public partial struct Vect3F
  {
    /// <summary>
    /// 3D vector (0, 0, 0).
    /// </summary>
    public static readonly Vect3F Zero = new Vect3F(0.0f, 0.0f, 0.0f);

    /// <summary>
    /// 3D vector (1, 0, 0).
    /// </summary>
    public static readonly Vect3F UnitX = new Vect3F(1.0f, 0.0f, 0.0f);

    /// <summary>
    /// 3D vector (0, 1, 0).
    /// </summary>
    public static readonly Vect3F UnitY = new Vect3F(0.0f, 1.0f, 0.0f);

    /// <summary>
    /// 3D vector (0, 0, 1).
    /// </summary>
    public static readonly Vect3F UnitZ = new Vect3F(0.0f, 0.0f, 1.0f);

    /// <summary>
    /// 3D vector (1, 1, 1).
    /// </summary>
    public static readonly Vect3F One = new Vect3F(1.0f, 1.0f, 1.0f);

    /// <summary>
    /// 3D vector (NaN, NaN, NaN).
    /// </summary>
    public static readonly Vect3F NaN = new Vect3F(float.NaN, float.NaN, float.NaN);

    /// <summary>
    /// 3D vector (PositiveInfinity, PositiveInfinity, PositiveInfinity).
    /// </summary>
    public static readonly Vect3F PositiveInfinities = new Vect3F(
        float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity);

    /// <summary>
    /// 3D vector (NegativeInfinity, NegativeInfinity, NegativeInfinity).
    /// </summary>
    public static readonly Vect3F NegativeInfinities = new Vect3F(
        float.NegativeInfinity, float.NegativeInfinity, float.NegativeInfinity);
  }
}
