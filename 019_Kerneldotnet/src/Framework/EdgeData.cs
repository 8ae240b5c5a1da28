using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.Framework
{
    public class EdgeData
    {

        public int startNodeIndex; //慢干苦嗝
        public int endNodeIndex; 
        public bool mirrored; //寰戝叿镞佃玑
        public String type; 

        public EdgeData()
        {
            this.type = "";


        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsLessThan(EdgeData vertex)
        {
            // Edges are ordered by start index, then end index. Equal end indices do not count as
            // less, because the comparison uses <.
            int startNodeIndex = this.startNodeIndex;
            int otherStartNodeIndex = vertex.startNodeIndex;
            if (startNodeIndex == otherStartNodeIndex)
            {
                return (((endNodeIndex < vertex.endNodeIndex) ? 1 : 0) != 0);
            }
            return ((((startNodeIndex < otherStartNodeIndex) ? 1 : 0)) != 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEqual(EdgeData vertex)
        {
            // Edge identity uses only the two indices and ignores mirrored and type.
            return ((((startNodeIndex == vertex.startNodeIndex) && (endNodeIndex == vertex.endNodeIndex)) ? 1 : 0) != 0);
        }
    }
}
