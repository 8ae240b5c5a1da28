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
        detailed = Detailed,
        // the sides of a profile that the main program's cross-section dimensions are taken on
        EXTERNAL = 2,
        INTERNAL = 3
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
        Transversal = 3,
        // the main program's names: the horizontal cut seen towards the top or the bottom
        HORIZONTAL = Horizontal,
        VERTICAL = Vertical,
        VerticalUp = 4,
        VerticalDown = 5
    }
}
