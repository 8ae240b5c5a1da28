/*
 * Pairs any content object with display text, and ToString returns only that text so list controls
 * show it.
 */
namespace SolraVio.Forms {
    public class CBItem {
        public string Uid { get; set; }
        public string ContentText { get; set; }
        public object Content { get; set; }
        public string ContentStringFormat { get; set; }

        public override string ToString() {
            return ContentText;
        }
    }
}
