namespace HDialogsDataModels
{
    public class HN_DrawingPickerItem
    {
    }
}
