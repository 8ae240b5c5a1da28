/*
 * Extends the database id model with an expression, an order code and two flags. Expression,
 * OrderCode and UseExpression raise PropertyChanged through the base helper, and only when the new
 * value differs. Setting ReadOnly raises nothing, so a bound view does not hear of a later change.
 */
namespace HDialogsDataModels
{
    /// <summary>
    /// A database id that may instead be given by a variable expression (UseExpression), with an
    /// order code beside it. A read-only model is shown but not edited.
    /// </summary>
    public class HN_DbIdExpressionModel : HN_DbIDModel
    {
        private string _expression;
        private string _orderCode;
        private bool _useExpression;
        private bool _readOnly;

        /// <summary>
        /// Chains to the base's parameterless constructor, which passes null prefix, code and
        /// description.
        /// </summary>
        public HN_DbIdExpressionModel()
        {
        }

        public HN_DbIdExpressionModel(string prefix, string code, string description)
            : base(prefix, code, description)
        {
        }

        public string Expression
        {
            get { return _expression; }
            set
            {
                // An ordinal string comparison: assigning the same text, or null over null, raises
                // no event.
                if (_expression != value)
                {
                    _expression = value;
                    OnPropertyChanged("Expression");
                }
            }
        }

        public string OrderCode
        {
            get { return _orderCode; }
            set
            {
                if (_orderCode != value)
                {
                    _orderCode = value;
                    OnPropertyChanged("OrderCode");
                }
            }
        }

        public bool UseExpression
        {
            get { return _useExpression; }
            set
            {
                if (_useExpression != value)
                {
                    _useExpression = value;
                    OnPropertyChanged("UseExpression");
                }
            }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }
    }
}
