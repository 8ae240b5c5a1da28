using System.Xml;

namespace Ccs
{
    public partial class HN_DynamicSelection
    {
        /// <summary>
        /// A filter is a list of ids and id ranges separated by commas or semicolons ("1,3-5");
        /// an empty filter is valid and lets everything through.
        /// </summary>
        public static bool IsFilterValid(string filter)
        {
            if (string.IsNullOrWhiteSpace(filter))
                return true;
            foreach (string part in filter.Split(',', ';'))
            {
                string[] range = part.Trim().Split('-');
                int value;
                if (range.Length > 2)
                    return false;
                foreach (string bound in range)
                {
                    if (!int.TryParse(bound.Trim(), out value))
                        return false;
                }
            }
            return true;
        }
    }
}
