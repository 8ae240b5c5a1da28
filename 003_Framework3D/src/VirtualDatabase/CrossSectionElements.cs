namespace Framework3D.VirtualDatabase
{
    /// <summary>
    /// None is -1, so the default 0 means Simple rather than None.
    /// </summary>
    public enum CrossSectionDimensionsTypeEnum
    {
        None = -1,
        Simple = 0,
        Detailed = 1,
        // The names that the other files of the framework editor and its Static3D calculation use.
        Csd_None = None,
        NONE = None,
        Csd_Simple = Simple,
        simple = Simple,
        Csd_Detailed = Detailed,
        detailed = Detailed
    }

    public enum CrossSectionDirectionEnum
    {
        Undefined = -1,
        Vertical = 0,
        Horizontal = 1,
        // The names that the other files of the framework editor and its Static3D calculation use.
        NONE = Undefined,
        None = Undefined,
        Longitudinal = 2,
        Transversal = 3
    }
}
