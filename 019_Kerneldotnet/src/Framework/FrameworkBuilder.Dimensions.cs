using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.Framework
{
    public partial class FrameworkBuilder
    {
        /// <summary>Draws each dimension line into the construction's drawing, point to point, at its offset level.</summary>
        private unsafe void GenerateDrawingDimensions(H_Construction* aPos, DimensionInfo info)
        {
            foreach (DimensionInfoList line in info.dimensions)
                for (int i = 0; i + 1 < line.points.Count; i++)
                {
                    Vect3 from = line.points[i], to = line.points[i + 1];
                    Module1.AddConstructionDimension(aPos, from.x, from.y, from.z, to.x, to.y, to.z, line.OffsetLevel);
                }
        }

        /// <summary>Hands the framework's overall width and length to the kernel as its dimension variables.</summary>
        private unsafe void GenerateDimensionVariables(IFramework framework, DimensionInfo info)
        {
            Module1.SetFrameworkDimensionVariables(info.width, info.length);
        }
    }
}
