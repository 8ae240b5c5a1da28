/*
 * Offers three mouse gestures as choices: left click, right click or double click.
 */
namespace Presentation.Winforms.CustomControls
{
    public enum EditionTriggerAction
    {
        LeftClick,
        RightClick,
        DoubleClick
    }
}
