/*
 * Holds a numeric code and a description, both set together by the constructor. The properties
 * store whatever is assigned, with no checks and no change notification.
 */
namespace HDialogsDataModels
{
    public class HN_ArtSubTypeElement
    {
        private string _description;

        private int _code;

        public virtual int Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }

        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// Arguments are stored as given, so a null description is kept as null.
        /// </summary>
        public HN_ArtSubTypeElement(string description, int code)
        {
            _description = description;
            _code = code;
        }
    }
}
