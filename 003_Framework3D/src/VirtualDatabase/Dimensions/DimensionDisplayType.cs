namespace Framework3D.VirtualDatabase.Dimensions
{
    /// <summary>
    /// Normal is 0, so it is the default value.
    /// </summary>
    public enum DimensionDisplayType
    {
        Normal = 0,
        Supports = 1,
        // The names that the other files of the framework editor and its Static3D calculation use.
        SUPPORTS = Supports,
        Automatic = 2,
        DegradedSolid = 3,
        DimensionCreator = 4,
        DimensionIcon = 5,
        DimensionValue = 6
    }
}
