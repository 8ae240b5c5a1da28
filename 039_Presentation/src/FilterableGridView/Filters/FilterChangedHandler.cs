/*
 * Declares a delegate type whose only parameter is the sender object, with no event arguments.
 */
namespace FilterableGridView.Filters
{
    delegate void FilterChangedHandler(object source);
}
