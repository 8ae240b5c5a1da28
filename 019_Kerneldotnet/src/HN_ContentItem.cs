/*
 * HN_PermanentDataId builds an id text from a prefix, a separator and an id, and treats a text
 * that begins with "$" as a variable that stands alone. HN_ContentItem pairs such an id with a
 * description and formats the pair for display, showing the description only for ids that are
 * neither variables nor caught by IsNot.
 */
using System;

namespace Kernel.dotnet
{
    public partial class HN_PermanentDataId
    {
        string _prefix;
        string _id;
        string _separator;

        public string Prefix
        {
            set
            {
                _prefix = value;
            }
            get
            {
                return _prefix;
            }
        }
        public string ID
        {
            set
            {
                _id = value;
            }
            get
            {
                return _id;
            }
        }
        public string Separator
        {
            set
            {
                _separator = value;
            }
            get
            {
                return _separator;
            }
        }
        public HN_PermanentDataId()
        {
            // Defaults: empty prefix and id with the separator "/", so FullText of a new instance
            // is "/".
            _prefix = String.Empty;
            _id = String.Empty;
            _separator = "/";
        }
        public string FullText()
        {
            // A variable id is returned alone, ignoring prefix and separator: id "$x" gives "$x",
            // while prefix "A" and id "7" give "A/7".
            if (IsVariable(_id))
            {
                GC.KeepAlive(this);
                return _id;
            }
            else
            {
                string RV_ = String.Format("{0}{1}{2}", _prefix, _separator, _id);
                GC.KeepAlive(this);
                return RV_;

            }


        }
        public bool IsNot()
        {
            string fulltxt = FullText();

            // A variable text counts as true without consulting the string overload.
            if (IsVariable(fulltxt))
            {
                GC.KeepAlive(this);
                return true;
            }
            else
            {
                bool RV_ = IsNot(fulltxt);
                GC.KeepAlive(this);
                return RV_;
            }
        }
        public static bool IsVariable(string id)
        {
            // True only when the first character is "$": "$w" is true, "" is false, and a null id
            // throws NullReferenceException.
            if (id.Length > 0 && id.Substring(0, 1) == "$")
                return true;
            else
                return false;

        }
        public bool IsVariable()
        {
            // Tests the full text, not the id alone: prefix "$p" with id "x" gives "$p/x", which
            // counts as a variable even though the id does not.
            bool RV_ = IsVariable(FullText());
            GC.KeepAlive(this);
            return RV_;
        }
    }
    public class HN_ContentItem
    {
        HN_PermanentDataId _id;
        string _description;

        public HN_PermanentDataId Id
        {
            set
            {
                _id = value;
            }
            get
            {
                return _id;
            }
        }
        public string Description
        {
            set
            {
                _description = value;
            }
            get
            {
                return _description;
            }
        }
        public HN_ContentItem(HN_PermanentDataId id, string description)
        {
            _id = id;
            _description = description;
        }
        public HN_ContentItem(string id, string description)
        {
            _id = new HN_PermanentDataId(id);
            _description = description;
        }
        public HN_ContentItem()
        {
            // The default item has an empty description and a default id, whose full text is "/".
            _id = new HN_PermanentDataId();
            _description = String.Empty;
        }
        public override string ToString()
        {
            // For prefix "A", id "7" and description "Door" this gives "A/7 - Door", unless IsNot
            // is true; a variable id such as "$x" gives just "$x".
            if (!_id.IsNot() && !_id.IsVariable())
            {
                string RV_ = String.Format("{0} - {1}", _id.FullText(), _description);
                GC.KeepAlive(this);
                return RV_;
            }
            else
            {
                string RV_ = String.Format("{0}", _id.FullText());
                GC.KeepAlive(this);
                return RV_;
            }

        }
    }
}
