namespace Framework3D.Static3D
{
    public enum Static3DReportView
    {
        /// <summary>
        /// Power-of-two values allow several views to be combined as flags.
        /// </summary>
        Normal = 1,
        CorrectEdges = 2,
        Results = 4,
        Executed = 8,
        Supports = 16,
        // The names that the other files of the framework editor and its Static3D calculation use.
        CorrectEdgesView = CorrectEdges,
        StaticResult = 32,
        Factor = 64,
        ViewF40 = 128
    }
}
