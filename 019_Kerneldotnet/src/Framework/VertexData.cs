using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Framework
{
    public class VertexData
    {
        public Vect3 coord; //鑺傜偣鍥哄畾閿氱偣
        public string type; //鑺傜偣绫诲瀷

        public VertexData()
        {
            this.type = "";
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsLessThan(VertexData vertex, double tol)
        {
            // This orders vertices by x, then y, then z, treating differences within tol as ties.
            // A point counts as less when the first non-tied axis is smaller. At z, the difference
            // must be below -tol, so equal points return false.
            double x = this.coord.x - vertex.coord.x;
            if (Math.Abs(x) < tol)
            {
                double y = this.coord.y - vertex.coord.y;
                if (Math.Abs(y) < tol)
                {
                    // This z test is not an absolute-value check: for example, z of 5 against 3
                    // gives 2. With tol 0.01 that is not below -tol, so it returns false.
                    if ((this.coord.z - vertex.coord.z) < -tol)
                    {
                        return true;
                    }
                }
                else if (y < tol)
                {
                    return true;
                }
            }
            else if (x < tol)
            {
                return true;
            }
            return false;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEqual(VertexData vertex, double tol)
        {
            // Vertices are equal only when all three axes differ by less than tol.
            return ((((Math.Abs(this.coord.x - vertex.coord.x) < tol) && (Math.Abs(this.coord.y - vertex.coord.y) < tol)) && (Math.Abs(this.coord.z - vertex.coord.z) < tol)) ? 1 : 0) != 0;
        }
    }
}
