/*
 * Holds one description and value pair for display; both are set in the constructor and only read
 * afterwards.
 */
namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1299, DefaultLabel = "Wind Load Fields")]
    public class WindLoadField
    {
        private string _Description;

        /// <summary>
        /// Typed as object, so it can carry any value, boxed for value types, or null.
        /// </summary>
        private object _Value;

        public WindLoadField(string desc, object val)
        {
            _Description = desc;
            _Value = val;
        }

        [ContextProperty(TranslateID = 43, DefaultLabel = "Description")]
        public string Description
        {
            get
            {
                return _Description;
            }
        }

        [ContextProperty(TranslateID = 116, DefaultLabel = "Value")]
        public object Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
