/// <summary>
/// Wraps a drawing pointer for display in the property grid.
/// </summary>
public class HN_DbObjectInformation
{
    private unsafe HP_Drawing* _object;

    public unsafe HN_DbObjectInformation(HP_Drawing* drawing)
    {
        this._object = drawing;
    }

    public unsafe HP_Drawing* GetDrawing()
    {
        return this._object;
    }

    public override string ToString()
    {
        // The grid shows this fixed text in the cell instead of drawing data.
        return "...";
    }
}
