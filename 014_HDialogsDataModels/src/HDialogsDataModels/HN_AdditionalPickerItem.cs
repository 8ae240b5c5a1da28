/*
 * Declares an empty picker item class with no members or behaviour.
 */
namespace HDialogsDataModels
{
    public class HN_AdditionalPickerItem
    {
    }
}
