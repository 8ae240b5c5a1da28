namespace HDrawingPicker
{
    public class HN_DrawingPickerController
    {
    }
}
