/*
 * Turns text into numbers: culture-tolerant float parsing, decimal-separator swapping, null
 * defaults, a recursive infix expression evaluator with variables and degree-based trig functions,
 * and an INI value reader. Get_DecimalSymbol, ChangeSeparator_String, NotNull and
 * EvaluateExpression first compare ZENVORIA_License.License with Licentiecode; on a mismatch they
 * show a message box and return an empty or default result. EvaluateExpression splits its input at
 * one operator and calls itself on each side, using the Precedence enum to pick the split point.
 * The class keeps no state of its own.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GarneTix;

namespace GarneTix
{
    internal class ZENVORIA_Functions
    {
        /// <summary>
        /// Compared case-sensitively (binary compare) against ZENVORIA_License.License by the
        /// licensed methods; any difference makes them show "License incorrect!" and skip their
        /// work.
        /// </summary>
        private const string Licentiecode = "LICENSE_CODE";

        /// <summary>
        /// Degrees-to-radians factor (pi / 180); sin, cos and tan multiply their argument by it, so
        /// sin(30) becomes Math.Sin(0.5236), about 0.5.
        /// </summary>
        public const double GRAD_RAD = 17.453292519943295E-3d;

        /// <summary>
        /// ANSI Win32 INI reader; the VBByRefStr strings are marshalled by reference, and the value
        /// found is written into the caller's StringBuilder, limited by nSize.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        private static extern int GetPrivateProfileString([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpApplicationName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpKeyName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpDefault, StringBuilder lpReturnedString, int nSize, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);

        /// <summary>
        /// Tries the current culture, then en-US, then the invariant culture, so "1.5" still parses
        /// as 1.5 where the current culture uses a comma as decimal separator. NumberStyles.Float
        /// allows sign, decimal point and exponent but no thousands separators.
        /// </summary>
        public static float GetSingle(string Number)
        {
            float result;
            if (!float.TryParse(Number, NumberStyles.Float, CultureInfo.CurrentCulture, out result) &&
                !float.TryParse(Number, NumberStyles.Float, CultureInfo.GetCultureInfo("en-US"), out result))
            {
                // If this last attempt also fails, TryParse leaves result at 0, so unparsable or
                // null input returns 0 rather than throwing.
                float.TryParse(Number, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
            }
            return result;
        }

        public static string Get_DecimalSymbol()
        {
            string result = "";
            // On a license mismatch the caller gets an empty string, not a separator.
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
            {
                result = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            }
            else
            {
                Interaction.MsgBox("License incorrect!");
            }
            return result;
        }

        public static string CheckNull(string Woord)
        {
            string result;
            // Null or empty input becomes "0", so callers that convert the result to a number get
            // zero instead of an exception.
            if (string.IsNullOrEmpty(Woord) | Operators.CompareString(Woord, "", false) == 0)
            {
                result = "0";
            }
            else
            {
                result = Woord;
            }
            return result;
        }

        /// <summary>
        /// Rewrites a number string to use DecimalSymbol: with "," every "." is replaced, with "."
        /// every "," is replaced; any other symbol leaves the text as is. Returns an empty string
        /// when the license check fails.
        /// </summary>
        public static string ChangeSeparator_String(string Source, string DecimalSymbol)
        {
            string result = "";
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
            {
                string converted;
                // Example: Source "3.5" with DecimalSymbol "," gives "3,5"; the last two arguments
                // mean start at the first character and replace every occurrence.
                if (Operators.CompareString(DecimalSymbol, ",", false) == 0)
                {
                    converted = Strings.Replace(Source, ".", DecimalSymbol, 1, -1);
                }
                else if (Operators.CompareString(DecimalSymbol, ".", false) == 0)
                {
                    converted = Strings.Replace(Source, ",", DecimalSymbol, 1, -1);
                }
                else
                {
                    converted = Source;
                }
                // Text that is empty or just a lone sign or point cannot be a number, so it is
                // normalised to "0".
                if (Operators.CompareString(converted, "", false) == 0 | Operators.CompareString(converted, "-", false) == 0 | Operators.CompareString(converted, ".", false) == 0)
                {
                    converted = "0";
                }
                result = converted;
            }
            else
            {
                Interaction.MsgBox("License incorrect!");
            }
            return result;
        }

        /// <summary>
        /// Same separator swap as ChangeSeparator_String but returns a float and runs without the
        /// license comparison. Anything IsNumeric rejects becomes 0, so the conversion at the end
        /// does not throw on text it rejects.
        /// </summary>
        public static float ChangeSeparator_Single(string Source, string DecimalSymbol)
        {
            string converted;
            if (Operators.CompareString(DecimalSymbol, ",", false) == 0)
            {
                converted = Strings.Replace(Source, ".", DecimalSymbol);
            }
            else if (Operators.CompareString(DecimalSymbol, ".", false) == 0)
            {
                converted = Strings.Replace(Source, ",", DecimalSymbol);
            }
            else
            {
                converted = Source;
            }
            if (!Versioned.IsNumeric(converted))
            {
                converted = "0";
            }
            if (Operators.CompareString(converted, "", false) == 0 | Operators.CompareString(converted, "-", false) == 0 | Operators.CompareString(converted, ".", false) == 0)
            {
                converted = "0";
            }
            return (float)Conversions.ToDouble(converted);
        }

        /// <summary>
        /// Returns DefaultValue when Value is null or DBNull (as database fields return), otherwise
        /// Value itself; on a license mismatch returns default(T). For a non-nullable value type
        /// the null test never matches, so Value comes back unchanged.
        /// </summary>
        public static T NotNull<T>(T Value, T DefaultValue)
        {
            T result = default(T);
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
            {
                if (Value == null || Information.IsDBNull(Value))
                {
                    result = DefaultValue;
                }
                else
                {
                    result = Value;
                }
            }
            else
            {
                Interaction.MsgBox("License incorrect!");
            }
            return result;
        }

        /// <summary>
        /// Recursive evaluator: scans the top level for the loosest-binding binary operator, splits
        /// there and evaluates both halves; otherwise it strips outer parentheses, applies a
        /// leading sign, calls a named function, or reads a variable or numeric constant. Throws
        /// FormatException on unbalanced parentheses or unparsable leaves.
        /// </summary>
        public static float EvaluateExpression(string expression, Hashtable Variables)
        {
            float result = default;
            int operatorIndex = default;
            int depth = default;
            if (Operators.CompareString(ZENVORIA_License.License, Licentiecode, false) == 0)
            {
                // Spaces are removed before anything else, so keys in Variables must be written
                // without spaces to match.
                string expr = expression.Replace(" ", "");
                int length = Strings.Len(expr);
                bool previousWasOperator;
                if (length == 0)
                {
                    result = 0f;
                }
                else
                {
                    // Starts as true so a sign at the very beginning is treated as unary, not as a
                    // split point.
                    previousWasOperator = true;
                    Precedence precedence = Precedence.None;
                    int lastIndex = length - 1;
                    // Single left-to-right pass that tracks parenthesis depth and remembers the
                    // chosen operator's position in operatorIndex.
                    for (int i = 0; i <= lastIndex; i++)
                    {
                        string ch = expr.Substring(i, 1);
                        bool isOperator = false;
                        if (Operators.CompareString(ch, " ", false) != 0)
                        {
                            if (Operators.CompareString(ch, "(", false) == 0)
                            {
                                // "(" counts as an operator so that a sign right after it is
                                // unary.
                                depth++;
                                isOperator = true;
                            }
                            else if (Operators.CompareString(ch, ")", false) == 0)
                            {
                                // ")" sets isOperator false so that a following "+" or "-" is
                                // taken as binary.
                                depth--;
                                isOperator = false;
                                if (depth < 0)
                                {
                                    throw new FormatException("Too many close parentheses in '" + expression + "'");
                                }
                            }
                            else if (depth == 0 && (Operators.CompareString(ch, "^", false) == 0 |
                                                    Operators.CompareString(ch, "*", false) == 0 |
                                                    Operators.CompareString(ch, "/", false) == 0 |
                                                    Operators.CompareString(ch, "\\", false) == 0 |
                                                    Operators.CompareString(ch, "%", false) == 0 |
                                                    Operators.CompareString(ch, "+", false) == 0 |
                                                    Operators.CompareString(ch, "-", false) == 0))
                            {
                                // Only depth-0 operators reach here; operators inside parentheses
                                // are left for the recursive call on the parenthesised part.
                                isOperator = true;
                                // Lower Precedence values bind looser. Each case takes the
                                // operator only if its level is not higher than the best found so
                                // far, and ">=" lets a later equal operator win, so the rightmost
                                // loosest operator becomes the split point.
                                switch (ch)
                                {
                                    case "^":
                                        if (precedence >= Precedence.Power)
                                        {
                                            precedence = Precedence.Power;
                                            operatorIndex = i;
                                        }
                                        break;
                                    case "\\":
                                        if (precedence >= Precedence.IntDiv)
                                        {
                                            precedence = Precedence.IntDiv;
                                            operatorIndex = i;
                                        }
                                        break;
                                    case "*":
                                        if (precedence >= Precedence.Times)
                                        {
                                            precedence = Precedence.Times;
                                            operatorIndex = i;
                                        }
                                        break;
                                    case "/":
                                        if (precedence >= Precedence.Times)
                                        {
                                            precedence = Precedence.Times;
                                            operatorIndex = i;
                                        }
                                        break;
                                    case "%":
                                        if (precedence >= Precedence.Modulus)
                                        {
                                            precedence = Precedence.Modulus;
                                            operatorIndex = i;
                                        }
                                        break;
                                    case "+":
                                        // A sign directly after another operator or "(" is unary
                                        // and cannot be a split point; "2--3" splits at the first
                                        // "-" and gives 2 - (-3) = 5.
                                        if (!previousWasOperator && precedence >= Precedence.Plus)
                                        {
                                            precedence = Precedence.Plus;
                                            operatorIndex = i;
                                        }
                                        break;
                                    case "-":
                                        if (!previousWasOperator && precedence >= Precedence.Plus)
                                        {
                                            precedence = Precedence.Plus;
                                            operatorIndex = i;
                                        }
                                        break;
                                }
                            }
                        }
                        previousWasOperator = isOperator;
                    }
                    if (depth != 0)
                    {
                        throw new FormatException("Missing close parenthesis in '" + expression + "'");
                    }
                    // A value below None means some operator was chosen; each case returns, so
                    // none falls through to the leaf handling below.
                    if (precedence < Precedence.None)
                    {
                        // Example "2-3*4": "-" sets Plus, "*" at Times is skipped because Plus is
                        // already lower, so left "2", right "3*4", result 2 - 12 = -10.
                        string left = expr.Substring(0, operatorIndex);
                        string right = expr.Substring(operatorIndex + 1);
                        string op = expr.Substring(operatorIndex, 1);
                        switch (op)
                        {
                            case "^":
                                return (float)Math.Pow((double)EvaluateExpression(left, Variables), (double)EvaluateExpression(right, Variables));
                            case "\\":
                                // Both sides are rounded to the nearest long (midpoint to even)
                                // before integer division, so 7.6\2 is 8/2 = 4; a right side
                                // rounding to 0 throws DivideByZeroException, and values outside
                                // long range throw OverflowException.
                                return checked((long)Math.Round((double)EvaluateExpression(left, Variables)) / (long)Math.Round((double)EvaluateExpression(right, Variables)));
                            case "*":
                                return EvaluateExpression(left, Variables) * EvaluateExpression(right, Variables);
                            case "/":
                                // Float division does not throw on zero; it yields infinity or
                                // NaN.
                                return EvaluateExpression(left, Variables) / EvaluateExpression(right, Variables);
                            case "%":
                                return EvaluateExpression(left, Variables) % EvaluateExpression(right, Variables);
                            case "+":
                                return EvaluateExpression(left, Variables) + EvaluateExpression(right, Variables);
                            case "-":
                                return EvaluateExpression(left, Variables) - EvaluateExpression(right, Variables);
                        }
                    }
                    // Reached only when no top-level operator exists, so "(1+2)" is fully wrapped
                    // and its inside is evaluated.
                    if (expr.StartsWith("(") & expr.EndsWith(")"))
                    {
                        result = EvaluateExpression(expr.Substring(1, length - 2), Variables);
                    }
                    else if (expr.StartsWith("-"))
                    {
                        // Example "-(2+3)": the leading "-" was unary, so the whole text lands
                        // here and gives -5.
                        result = -EvaluateExpression(expr.Substring(1), Variables);
                    }
                    else if (expr.StartsWith("+"))
                    {
                        result = EvaluateExpression(expr.Substring(1), Variables);
                    }
                    else
                    {
                        // Function form name(argument) needs at least six characters, such as
                        // "sin(x)"; the argument is everything between the first "(" and the final
                        // ")".
                        if (length > 5 & expr.EndsWith(")"))
                        {
                            int parenIndex = expr.IndexOf("(");
                            if (parenIndex > 0)
                            {
                                string functionName = expr.Substring(0, parenIndex);
                                string argument = expr.Substring(parenIndex + 1, length - parenIndex - 2);
                                string lowerName = functionName.ToLower();
                                if (Operators.CompareString(lowerName, "sin", false) == 0)
                                {
                                    // Trig arguments are taken in degrees and converted with
                                    // GRAD_RAD.
                                    return (float)Math.Sin(EvaluateExpression(argument, Variables) * GRAD_RAD);
                                }
                                if (Operators.CompareString(lowerName, "cos", false) == 0)
                                {
                                    return (float)Math.Cos(EvaluateExpression(argument, Variables) * GRAD_RAD);
                                }
                                if (Operators.CompareString(lowerName, "tan", false) == 0)
                                {
                                    return (float)Math.Tan(EvaluateExpression(argument, Variables) * GRAD_RAD);
                                }
                                if (Operators.CompareString(lowerName, "sqrt", false) == 0)
                                {
                                    return (float)Math.Sqrt(EvaluateExpression(argument, Variables));
                                }
                                if (Operators.CompareString(lowerName, "factorial", false) == 0)
                                {
                                    // An unknown function name falls through to the variable and
                                    // constant lookup below.
                                    return Factorial(EvaluateExpression(argument, Variables));
                                }
                            }
                        }
                        // Variable names are matched against the whole remaining text, so a name
                        // may contain characters other than operators and parentheses.
                        if (Variables.Contains(expr))
                        {
                            try
                            {
                                // The stored value is turned into text and parsed with the current
                                // culture; failure is reported as a FormatException naming the
                                // variable.
                                result = float.Parse(Variables[expr].ToString());
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                throw new FormatException("Primative '" + expr + "' has value '" + Variables[expr] + "' which is not a Double.");
                            }
                        }
                        else
                        {
                            try
                            {
                                // Parsed with the current culture, so the decimal separator in the
                                // expression must match it.
                                result = float.Parse(expr);
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                throw new FormatException("Error evaluating '" + expression + "' as a constant.");
                            }
                        }
                    }
                }
            }
            else
            {
                // Without a matching license the result stays 0.
                Interaction.MsgBox("License incorrect!");
            }
            return result;
        }

        /// <summary>
        /// Multiplies value, value-1, and so on down to 2, so Factorial(4) = 4*3*2 = 24; 0, 1 and
        /// negative integers return 1.
        /// </summary>
        private static float Factorial(float value)
        {
            // Non-integers are rejected by comparing with the rounded value; the checked
            // conversion throws OverflowException when the value lies outside long range.
            if (checked((long)Math.Round((double)value)) != value)
            {
                throw new ArgumentException("Parameter to Factorial function must be an integer in Factorial(" + Strings.Format(value) + ")");
            }
            float product = 1f;
            while (value > 1f)
            {
                product *= value;
                value -= 1f;
            }
            return product;
        }

        /// <summary>
        /// Reads key from section of the INI file at Path; a missing key or section yields an empty
        /// string because lpDefault is empty.
        /// </summary>
        public static string ReadValue(string Path, string section, string key)
        {
            StringBuilder stringBuilder = new StringBuilder(255);
            string lpDefault = "";
            // The 255-character buffer holds at most 254 characters plus the terminator, so longer
            // values come back truncated.
            Conversions.ToString(GetPrivateProfileString(ref section, ref key, ref lpDefault, stringBuilder, 255, ref Path));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Split priority for EvaluateExpression: lower numbers bind looser. None is the starting
        /// value, and staying at None means no operator was found.
        /// </summary>
        private enum Precedence
        {
            None = 11,
            Unary = 10,
            Power = 9,
            Times = 8,
            Div = 7,
            IntDiv = 6,
            Modulus = 5,
            Plus = 4
        }
    }
}
