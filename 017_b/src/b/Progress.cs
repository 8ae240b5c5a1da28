namespace b
{
    /// <summary>How far one start-up stage of the module has come.</summary>
    internal enum Progress
    {
        NotStarted,
        Started,
        Finished
    }

    /// <summary>Stands for this module: its type gives the module's handle.</summary>
    internal static class ThisModule
    {
    }
}
