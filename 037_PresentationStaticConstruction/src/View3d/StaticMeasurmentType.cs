/*
 * Measurement kinds: Beam, Edge, Points and ConnectedBeams.
 */
namespace Presentation.StaticConstruction.View3d
{
    public enum StaticMeasurmentType
    {
        Beam,
        Edge,
        Points,
        ConnectedBeams
    }
}
