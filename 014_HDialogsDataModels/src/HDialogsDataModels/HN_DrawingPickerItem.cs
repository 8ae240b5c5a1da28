using System.Collections.Generic;

namespace HDialogsDataModels
{
    /// <summary>
    /// One entry of the drawing type picker's tree: a group (with children, shown by its short
    /// description) or a drawing type (shown by its code, or its description with the id).
    /// </summary>
    public class HN_DrawingPickerItem
    {
        private readonly List<HN_DrawingPickerItem> _children = new List<HN_DrawingPickerItem>();
        private readonly int _imageNr;

        public HN_DrawingPickerItem(string code, string description, string shortDescription, int imageNr)
        {
            Code = code;
            Description = description;
            ShortDescription = shortDescription;
            _imageNr = imageNr;
        }

        public string Code { get; set; }

        public string Description { get; set; }

        public string ShortDescription { get; set; }

        public List<HN_DrawingPickerItem> GetChildren()
        {
            return _children;
        }

        /// <summary>The place of the entry's icon in the picker's image list.</summary>
        public int GetImageNr()
        {
            return _imageNr;
        }
    }
}
