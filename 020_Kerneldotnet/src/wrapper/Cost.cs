/*
 * Holds one cost entry as an immutable snapshot with no native pointer involved. The internal
 * constructor fills all six fields, and the getters only return them.
 */
namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 115, DefaultLabel = "Cost")]
    public class Cost
    {
        private string _name;

        private string _unit;

        /// <summary>
        /// Value is stored already computed; Formula is kept only as text and is never evaluated
        /// here.
        /// </summary>
        private double _value;

        private string _description;

        private string _formula;

        /// <summary>
        /// Kept beside Formula and Value; this class does not round Value with it.
        /// </summary>
        private int _nbDecimals;

        [ContextProperty(TranslateID = 43, DefaultLabel = "Description")]
        public string Description
        {
            get
            {
                return this._description;
            }
        }

        [ContextProperty(TranslateID = 973, DefaultLabel = "Formula")]
        public string Formula
        {
            get
            {
                return this._formula;
            }
        }

        [ContextProperty(TranslateID = 52, DefaultLabel = "Name")]
        public string Name
        {
            get
            {
                return this._name;
            }
        }

        [ContextProperty(TranslateID = 44, DefaultLabel = "Unit")]
        public string Unit
        {
            get
            {
                return this._unit;
            }
        }

        [ContextProperty(TranslateID = 116, DefaultLabel = "Value")]
        public double Value
        {
            get
            {
                return this._value;
            }
        }

        [ContextProperty(TranslateID = 974, DefaultLabel = "Number of decimals")]
        public int NbDecimals
        {
            get
            {
                return this._nbDecimals;
            }
        }

        /// <summary>
        /// Leaves every string null and both Value and NbDecimals at 0.
        /// </summary>
        public Cost()
        { }

        /// <summary>
        /// Values are stored as given, with no check on nbDecimals or on null strings.
        /// </summary>
        internal Cost(string name, string unit, double value, string description, string formula, int nbDecimals)
        {
            _name = name;
            _unit = unit;
            _value = value;
            _description = description;
            _formula = formula;
            _nbDecimals = nbDecimals;
        }
    }
}
