/*
 * Holds one machine file format: a display name, a numeric id and a flag for a fixed job item
 * style. The constructor sets all three, and each stays freely writable afterward.
 */
namespace Kernel.dotnet.Machine
{
    public class HN_MachineFileFormat
    {
        private string _fileFormatName;
        private bool _hasFixedJobItemStyle;
        private int _fileFormatId;

        /// <summary>
        /// The arguments come in name, id, flag order, which differs from the field order. None of
        /// the setters raises a change notification.
        /// </summary>
        public HN_MachineFileFormat(string fileFormatName, int fileFormatId, bool hasFixedJobItemStyle)
        {
            this._fileFormatName = fileFormatName;
            this._hasFixedJobItemStyle = hasFixedJobItemStyle;
            this._fileFormatId = fileFormatId;
        }

        public string FileFormatName
        {
            get
            {
                return this._fileFormatName;
            }
            set
            {
                this._fileFormatName = value;
            }
        }
        
        public bool HasFixedJobItemStyle
        {
            get
            {
                return this._hasFixedJobItemStyle;
            }
            set
            {
                this._hasFixedJobItemStyle = value;
            }
        }

        public int FileFormatId
        {
            get
            {
                return _fileFormatId;
            }
            set
            {
                _fileFormatId = value;
            }
        }
    
    }
}
