using System;

namespace Presentation.Winforms.CustomControls
{
    /// <summary>
    /// An entry of an auto-complete combo box: the id (a code) that is chosen, and its description.
    /// The list shows "id - description".
    /// </summary>
    public class CcsAutoCompleteComboboxItem : IDisposable
    {
        public string Id { get; set; } = "";
        public string Description { get; set; } = "";
        public object Tag { get; set; }

        public CcsAutoCompleteComboboxItem()
        {
        }

        public CcsAutoCompleteComboboxItem(string id, string description)
        {
            Id = id;
            Description = description;
        }

        public override string ToString()
        {
            return Id + " - " + Description;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>A line between groups of entries; it is not chosen.</summary>
    public class CcsAutoCompleteComboboxItemSeparator : CcsAutoCompleteComboboxItem
    {
        public override string ToString()
        {
            return "";
        }
    }
}
