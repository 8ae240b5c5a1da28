namespace HDialogsDataModels
{
    public class HN_HatchItem
    {
    }
}
