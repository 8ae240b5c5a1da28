/*
 * Produces a text identifier for a wireframe element: a non-empty custom string wins, otherwise
 * the integer parts are joined with dots.
 */
using System.Linq;
using System.Text;

namespace Kernel.dotnet.Wireframe
{
    public class WireframeElementId
    {
        private string _customId;                  // Manually defined identifier to override the default algorithm.
        private int[] _intIds;                     // Integer identifiers.

        public string Id                           // Text identifier generated from the Customid or from the intIds.
        {
            get
            {
                // Both a null and an empty custom id count as absent, so either one falls through
                // to the integer parts.
                if (!string.IsNullOrEmpty(_customId))
                {
                    return _customId;
                }
                // The first flag puts a dot only between parts: customId null with intIds 1, 2, 3
                // gives "1.2.3", and passing no ints gives an empty string.
                bool first = true;
                StringBuilder builder = new StringBuilder();
                foreach (int index in _intIds)
                {
                    if (!first)
                    {
                        builder.Append(".");
                    }
                    builder.AppendFormat("{0}", index);
                    first = false;
                }
                return builder.ToString();
            }
        }

        protected WireframeElementId() { }

        public WireframeElementId(string customId, params int[] intIds)
        {
            _customId = customId;
            _intIds = intIds;
        }

        public override string ToString()
        {
            return Id;
        }
    }
}
