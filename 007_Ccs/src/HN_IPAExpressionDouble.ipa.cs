using System.Globalization;

internal partial class HN_IPAExpressionDouble
{
    /// <summary>
    /// A double expression's value is a number: a plain number is read as it stands (invariant
    /// culture first, then the user's); any other text is a formula over the IPA variables, which
    /// the native kernel evaluates against the variable list. Without a list the value evaluated
    /// last stays.
    /// </summary>
    protected override unsafe object Interpret(string input)
    {
        double value;
        if (double.TryParse(input, NumberStyles.Float, CultureInfo.InvariantCulture, out value) || double.TryParse(input, out value))
            return value;
        if (_variableList != null && input != null)
            return Native.EvaluateIPAExpression(_variableList, input);
        return _value is double ? _value : 0.0;
    }
}
