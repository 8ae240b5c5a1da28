namespace Framework3D.Static3D
{
    public static partial class Static3DCalculationHelper
    {
    }
}
