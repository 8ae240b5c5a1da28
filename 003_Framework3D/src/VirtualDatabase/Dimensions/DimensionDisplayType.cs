namespace Framework3D.VirtualDatabase.Dimensions
{
    /// <summary>
    /// Normal is 0, so it is the default value.
    /// </summary>
    public enum DimensionDisplayType
    {
        Normal = 0,
        Supports = 1
    }
}
