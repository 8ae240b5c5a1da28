namespace Kernel.dotnet
{
    /// <summary>
    /// The kinds of point that a node of a distance or angle variable is (the keys of the
    /// KNTPT_TYPE translation table, as the distance control and the action dialog list them).
    /// </summary>
    public enum eANGLEELTTYPE { INTERSECTION_PLAN_LINE = 1, INTERSECTION_LINE_LINE = 2, POINT_OFFSET = 3, NODE_POINT = 4, POINT_VARIABLE = 5 }

    /// <summary>
    /// Ids of the node labels in the KNTPT_TYPE table (16 and 17 as the distance control reads
    /// them; the third node follows them in order).
    /// </summary>
    public enum eTRANSLATEPROPERTYTABLE { NODE1 = 16, NODE2 = 17, NODE3 = 18 }
}
