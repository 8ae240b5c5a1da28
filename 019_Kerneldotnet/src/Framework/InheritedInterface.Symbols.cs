using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Kernel.dotnet.Framework
{
    public partial class InheritedInterface
    {
        /// <summary>
        /// Adds the lines of an infill symbol of the kernel's symbol library (its number and kind,
        /// as the infill's end type gives them), placed with its origin at position in the infill's
        /// plane (z 0): one point list a line, with the line's type and whether it depends on the
        /// side the infill is seen from.
        /// </summary>
        public static unsafe void GetInfillSymbollLinesWithLineType(int symbolNo, int symbolType, List<List<Vect3>> list, List<int> lineTypes, Vect2 position, List<bool> sideDependencies)
        {
            int lineCount = Module1.InfillSymbol_GetLineCount(symbolNo, symbolType);
            for (int line = 0; line < lineCount; line++)
            {
                List<Vect3> points = new List<Vect3>();
                int pointCount = Module1.InfillSymbol_GetPointCount(symbolNo, symbolType, line);
                for (int point = 0; point < pointCount; point++)
                {
                    double x = 0.0;
                    double y = 0.0;
                    Module1.InfillSymbol_GetPoint(symbolNo, symbolType, line, point, &x, &y);
                    points.Add(new Vect3(position.x + x, position.y + y, 0.0));
                }
                list.Add(points);
                lineTypes.Add(Module1.InfillSymbol_GetLineType(symbolNo, symbolType, line));
                sideDependencies.Add(Module1.InfillSymbol_IsSideDependent(symbolNo, symbolType, line));
            }
        }
    }
}
