namespace SolraVio.Forms
{
    /// <summary>
    /// Kind of data held on the clipboard; Undefined is the default and means nothing usable is
    /// held.
    /// </summary>
    public enum ClipboardType
    {
        Undefined,
        EdgeType,
        NodeType,
        InfillType
    }

    /// <summary>
    /// Dialog dimensions management.
    /// </summary>
    public enum eDimensionType
    {
        /// <summary>
        /// Single fields to be set.
        /// </summary>
        Global,
        /// <summary>
        /// Collumn row management.
        /// </summary>
        Column_Row,
    }
}
