namespace Kernel.dotnet
{
    /// <summary>
    /// How a fixed glazing variable gets its glazing: none, a custom one, from another variable, or calculated.
    /// </summary>
    public enum eFixedGlazingType
    {
        eFGT_None,
        eFGT_Custom,
        eFGT_Variable,
        eFGT_Calculated,
    }
}
