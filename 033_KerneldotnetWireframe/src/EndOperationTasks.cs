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

        // The names under which the parametric blocks end the operation that builds their
        // wireframe; the faces are already made by then, so they update the query executor.
        UpdateBltFile = UpdateQueryExecutor,
        CalculateVolumes = UpdateQueryExecutor,
        UPDATE_FACES_ON_ALL_ASSOCIATED_WALLS = UpdateQueryExecutor,
        ResetCamera = UpdateQueryExecutor,
        RemoveRepetitions = UpdateQueryExecutor,
        RegenerateFaces = UpdateQueryExecutor,
        FillFaces = UpdateQueryExecutor,
        CreateFaces = UpdateQueryExecutor,
        UpdateOberserverObjectList = UpdateQueryExecutor,
        UpdateFaces = UpdateQueryExecutor,
        UpdateDisplay = UpdateQueryExecutor,
        UpdateBqlMemory = UpdateQueryExecutor,
        UPDATE_ATTACHMENT = UpdateQueryExecutor,
        RemoveDuplicateVertices = UpdateQueryExecutor,
        ReduceSharedEdges = UpdateQueryExecutor,
        OptimizeStructure = UpdateQueryExecutor,
        NORMALS_CALCULATE = UpdateQueryExecutor,
        GENERATE_FACES = UpdateQueryExecutor,
        FilletOperand = UpdateQueryExecutor,
        EndLineStringGroup = UpdateQueryExecutor,
        EndAndDecompose = UpdateQueryExecutor,
        DxfGeneration = UpdateQueryExecutor,
        CreateTriangulation = UpdateQueryExecutor,
        ComputeTriangulation = UpdateQueryExecutor,
        Closed = UpdateQueryExecutor,
        Cleanup = UpdateQueryExecutor,
	    All = ~0,
        // The names that the other files of the framework editor and its Static3D calculation use.
        APPLYODE = UpdateQueryExecutor,
        GEOM_CHANGES = UpdateQueryExecutor,
        OperationGroup = UpdateQueryExecutor,
        SPLITFACE_UPDATE = UpdateQueryExecutor,
        VALIDATE = UpdateQueryExecutor,
        lUpdateWorkGridAndRedo = UpdateQueryExecutor
    }
}
