/*
 * Contract for list box entries: selected, checked and action-visibility flags, two check-box
 * visibility flags, and calls to initialise from an object, validate, invalidate and close.
 */
namespace Presentation.Winforms
{
    public interface ListBoxItem
    {
        bool ShowActions { set; get; }
        bool Selected { set; get; }
        bool Checked { set; get; }
        bool AllowCheckBoxVisible { set; get; }
        bool CheckBoxVisible { set; get; }
        void CloseDelete();
        void OnInitItem(object Item);
        void InvalidateItem();
        void ValidateItem();
    }
}
