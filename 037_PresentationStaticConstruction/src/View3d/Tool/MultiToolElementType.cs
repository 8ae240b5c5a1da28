namespace Presentation.StaticConstruction.View3d.Tool
{
    /// <summary>
    /// Single tool Element types.
    /// </summary>
    public enum MultiToolElementType
    {
        /// <summary>
        /// Parts that a multi tool holds and looks up by this key.
        /// </summary>
        EdgeSelect, EdgeMeasurment, MeasurmentEdit, SupportsEdit, PointLoad, LineLoad
    }
}
