/*
 * Serializable proxy records for 3D transforms: each holds the plain parameters of one transform
 * kind and, when asked by the deserialization context, builds the matching Transform3D from them
 * without using the context.
 */
#region Using Directives

using System;
using Kernel.dotnet.MathUtils.Transformations;

#endregion

namespace Kernel.dotnet.MathUtils.H3D
{
  [Serializable]
  public class AffineTransform3DProxy: Transform3DProxy
  {
    public LinearAlgebra.Vect3 Translation;
    public LinearAlgebra.Vect3 RotationAxis;
    public double RotationAngle;
    public LinearAlgebra.Vect3 Scale;

    /// <summary>
    /// The constructor takes scale first, unlike the field order; Scale here is a per-axis vector.
    /// </summary>
    protected override Transform3D ToObject(H3DDeserializationContextBase context) { return new AffineTransform3D(Scale, Translation, RotationAxis, RotationAngle); }
  }

  [Serializable]
  public class CompositeTransform3DProxy: Transform3DProxy
  {
    public LinearAlgebra.Vect3 Translation;
    public LinearAlgebra.Vect3 RotationAxis;
    public double RotationAngle;
    public double Scale;

    /// <summary>
    /// Same parameters as the affine proxy, except that Scale is one uniform factor.
    /// </summary>
    protected override Transform3D ToObject(H3DDeserializationContextBase context) { return new CompositeTransform3D(Scale, Translation, RotationAxis, RotationAngle); }
  }

  [Serializable]
  public class IdentityTransform3DProxy: Transform3DProxy
  {
    protected override Transform3D ToObject(H3DDeserializationContextBase context) { return new IdentityTransform3D(); }
  }
}
