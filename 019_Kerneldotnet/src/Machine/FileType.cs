namespace Kernel.dotnet.Machine
{
    /// <summary>
    /// The file types of a LORRETOR machine (the kernel's LORRETOR formats).
    /// </summary>
    public enum FileType
    {
        Standard = ENG_LORRETORFormat.ENG_LORRETORFormat_STANDARD,
        Alu = ENG_LORRETORFormat.ENG_LORRETORFormat_ALU,
        Script = ENG_LORRETORFormat.ENG_LORRETORFormat_SCRIPT,
    }
}
