/*
 * A polygon is a list of vertices plus a stored normal; the copy constructor duplicates both.
 */
using System.Collections.Generic;
using GlmSharp;
using Assimp;

namespace Presentation.Winforms.Framework.Tools
{
    public class Polygon : List<vec3>
    {
        public vec3 Normal;

        public Polygon()
        {
        }

        public Polygon(vec3 normal)
        {
            Normal = normal;
        }

        public Polygon(Polygon poly) : base(poly)
        {
            Normal = poly.Normal;
        }

        public void ComputeNormal()
        {
            if (Count < 3)
            {
                Normal = new vec3(0f);
                return;
            }

            int startindex = 3;
            Normal = vec3.Cross(this[1] - this[0], this[2] - this[0]);

            // If the first triple is collinear, the zero cross product makes it try each next
            // consecutive triple until one is non-zero or vertices run out.
            while (Normal.LengthSqr == 0f && startindex < Count)
            {
                Normal = vec3.Cross(this[startindex - 1] - this[startindex - 2], this[startindex] - this[startindex - 2]);
                startindex++;
            }

            Normal = Normal.Normalized;
        }
    }
}
