namespace Kernel.dotnet
{
    /// <summary>
    /// Where the thermal value (Uf) of a profiles combination comes from. The combination dialog offers full,
    /// reduced, regression line and "not in database" (NotExtracted); a combination left NotExtracted has no valid
    /// type and is not saved, which the combinations list checks as UnSaved. The list names the reduced
    /// combination Reduced.
    /// </summary>
    public enum eCombinationThermalValueOrigin
    {
        NotExtracted = 0,
        FullCombination = 1,
        ReducedCombination = 2,
        RegressionLine = 3,
        UnSaved = NotExtracted,
        Reduced = ReducedCombination,
    }
}
