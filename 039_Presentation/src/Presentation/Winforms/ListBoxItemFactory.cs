/*
 * Contract that creates new ListBoxItem instances through one parameterless NewInstance method.
 */
namespace Presentation.Winforms
{
    public interface ListBoxItemFactory
    {
        ListBoxItem NewInstance();
    }
}
