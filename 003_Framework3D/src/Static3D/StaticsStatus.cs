namespace Framework3D.Static3D
{
    /// <summary>
    /// SS_Undefined is -1, keeping 0 for the unverified state.
    /// </summary>
    public enum StaticsStatus
    {
        SS_Undefined = -1,
        SS_Unverified = 0,
        SS_OK = 1,
        SS_OK_POSSIBLE = 2,
        SS_FAIL = 3,
        // The names that the other files of the framework editor and its Static3D calculation use.
        AnalyticalStatic = 4,
        AnalyticalStatic_WithWarnings = 5,
        CalculationError = 6
    }
}
