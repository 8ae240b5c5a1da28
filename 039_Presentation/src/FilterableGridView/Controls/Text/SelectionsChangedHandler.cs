/*
 * Declares a delegate type whose only parameter is the sender object, with no event arguments.
 */
namespace FilterableGridView.Controls.Text
{
    delegate void SelectionsChangedHandler(object source);
}
