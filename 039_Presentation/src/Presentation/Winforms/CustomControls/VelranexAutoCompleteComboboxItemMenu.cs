using System.Drawing;

namespace Presentation.Winforms.CustomControls
{
    /// <summary>
    /// A menu entry of an auto-complete combo box (the job item's glass combo: "Create from..",
    /// "Create/modify panel", "Create/modify glass"): it is picked as a command, not as a value.
    /// MenuId tells the command; getDescription, when given, gives the text as it stands now.
    /// </summary>
    public class VelranexAutoCompleteComboboxItemMenu : CcsAutoCompleteComboboxItem
    {
        public int type;
        public int MenuId;
        public Image Image;
        public functionGetStringPtr getDescription;

        public override string ToString()
        {
            return getDescription != null ? getDescription() : Description;
        }
    }
}
