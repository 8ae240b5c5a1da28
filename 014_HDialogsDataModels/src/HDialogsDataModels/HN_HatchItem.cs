using System.Drawing;

namespace HDialogsDataModels
{
    /// <summary>
    /// One hatch of the permanent data as the hatch galleries show it: its id, description and
    /// preview picture.
    /// </summary>
    public class HN_HatchItem
    {
        private readonly string _dbId;
        private readonly string _description;
        private readonly Image _preview;

        public HN_HatchItem(string dbId, string description, Image preview)
        {
            _dbId = dbId;
            _description = description;
            _preview = preview;
        }

        public string GetDbId()
        {
            return _dbId;
        }

        public string GetDescription()
        {
            return _description;
        }

        public Image GetPreview()
        {
            return _preview;
        }
    }
}
