namespace Framework3D.VirtualDatabase
{
    /// <summary>
    /// None is -1, so the default 0 means Simple rather than None.
    /// </summary>
    public enum CrossSectionDimensionsTypeEnum
    {
        None = -1,
        Simple = 0,
        Detailed = 1
    }

    public enum CrossSectionDirectionEnum
    {
        Undefined = -1,
        Vertical = 0,
        Horizontal = 1
    }
}
