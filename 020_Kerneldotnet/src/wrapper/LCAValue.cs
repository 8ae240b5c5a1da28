/*
 * A read-only name and number pair for display. Its attributes attach translation ids and default
 * labels to the class and to both properties.
 */
namespace Kernel.dotnet.wrapper
{
    /// <summary>
    /// Simple class used for displaying LCA values
    /// </summary>
    [ContextClass(TranslateID = 905, DefaultLabel = "LCA Value")]
    public class LCAValue
    {
        private string _name;
        private double _value;
        [ContextProperty(TranslateID = 52, DefaultLabel = "Name")]
        public string Name
        {
            get
            {
                return _name;
            }
        }
        [ContextProperty(TranslateID = 116, DefaultLabel = "Value")]
        public double Value
        {
            get
            {
                return _value;
            }
        }
        /// <summary>
        /// The properties have no setters, so the fields get their values here. A plain new
        /// instance keeps a null name and a zero value.
        /// </summary>
        public static LCAValue CreateFrom(string name, double value)
        {
            LCAValue v = new LCAValue();
            v._name = name;
            v._value = value;
            return v;
        }
    }
}
