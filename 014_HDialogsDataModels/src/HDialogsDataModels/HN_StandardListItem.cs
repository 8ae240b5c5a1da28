namespace HDialogsDataModels
{
    public class HN_StandardListItem
    {
    }
}
