using System.Globalization;

internal partial class HN_IPAExpressionDouble
{
    /// <summary>
    /// A double expression's value is a number: the text is read as one (invariant culture first,
    /// then the user's); a text that is no number keeps the value evaluated last.
    /// </summary>
    protected override object Interpret(string input)
    {
        double value;
        if (double.TryParse(input, NumberStyles.Float, CultureInfo.InvariantCulture, out value) || double.TryParse(input, out value))
            return value;
        return _value is double ? _value : 0.0;
    }
}
