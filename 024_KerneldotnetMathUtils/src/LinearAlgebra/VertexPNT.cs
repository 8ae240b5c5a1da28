/*
 * Vertex record pairing a position, a normal and a texture coordinate, with a helper that pulls
 * the positions out of a vertex array.
 */
#region Using Directives

using System;
using System.Globalization;

#endregion

namespace Kernel.dotnet.MathUtils.LinearAlgebra
{
  [Serializable]
  public struct VertexPNT
  {
    public Vect3F Position;
    public Vect3F Normal;
    public Vect2F Texture;

    public VertexPNT(Vect3F position, Vect3F normal, Vect2F texture)
    {
      Position = position;
      Normal = normal;
      Texture = texture;
    }

    /// <summary>
    /// Flat-parameter form: the first three arguments go to the position, the next three to the
    /// normal and the last two to the texture coordinate.
    /// </summary>
    public VertexPNT(float px, float py, float pz, float nx, float ny, float nz, float u, float v)
    {
      Position = new Vect3F(px, py, pz);
      Normal = new Vect3F(nx, ny, nz);
      Texture = new Vect2F(u, v);
    }

    public override string ToString() { return String.Format(CultureInfo.InvariantCulture, "[P:{0} N:{1} T:{2}]", Position, Normal, Texture); }

    /// <summary>
    /// Returns a new array of the same length in the same order; a null array throws when its
    /// Length is read.
    /// </summary>
    public static Vect3F[] GetPositions(VertexPNT[] vertices)
    {
      var ret = new Vect3F[vertices.Length];
      for (int i = 0; i < vertices.Length; i++)
        ret[i] = vertices[i].Position;
      return ret;
    }
  }
}
