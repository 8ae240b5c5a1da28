using System;

namespace Kernel.dotnet.Wireframe
{
    /// <summary>
    /// Flags, so tasks can be combined; All sets every bit, including bits that have no named task.
    /// </summary>
    [Flags]
    public enum EndOperationTasks
    {
        None = 0,
        RemoveIsolatedVertices = 1 << 0,
        MergeEdgesInCommonLine = 1 << 1,
        DetectEdgeIntersections = 1 << 2,
        DetectFaces = 1 << 3,
        DetectFacesAlsoOnUnchangedEdges = 1 << 4,
        UpdateQueryExecutor = 1 << 5,
        UpdateCoveringFaces = 1 << 6,
	    All = (int) ~0
    }
}
