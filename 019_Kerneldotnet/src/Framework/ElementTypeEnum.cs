namespace Kernel.dotnet.Framework
{
    /// <summary>
    /// The kind of framework element a form, a type list or a class name is about. The infill of a
    /// face is named FACE, ETYPE_INFILL or SECTION by its callers; INFILL_ELEMENT is an add-on infill.
    /// </summary>
    public enum ElementTypeEnum
    {
        NODE,
        EDGE,
        FACE,
        INFILL_ELEMENT,
        ETYPE_INFILL = FACE,
        SECTION = FACE
    }
}
