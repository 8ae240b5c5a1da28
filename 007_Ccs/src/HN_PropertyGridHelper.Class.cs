/*
 * Number-valued expressions for a property grid that keep an optional pointer to a native variable
 * list next to the text and value held by the Expression base. The colour subclass only adds a
 * Color for IColor and passes its arguments through unchanged.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;

internal partial class HN_IPAExpressionDouble : Expression
{
    /// <summary>
    /// Null for a plain number; otherwise the native variable list passed in by the three-argument
    /// constructor.
    /// </summary>
    private unsafe H_VariableList* _variableList;

    public unsafe HN_IPAExpressionDouble()
        : base("0", 0.0)
    {
        _variableList = (H_VariableList*)null;
    }

    /// <summary>A plain number, with no variable list behind it.</summary>
    public unsafe HN_IPAExpressionDouble(double value)
        : base(value.ToString(), value)
    {
        _variableList = (H_VariableList*)null;
    }

    public unsafe HN_IPAExpressionDouble(H_VariableList* variableList, string expr, double value)
        : base(expr, value)
    {
        _variableList = variableList;
    }

    public double Value
    {
        get
        {
            // Casts the value held by the base to double.
            return (double)base.Value;
        }
        set
        {
            base.Value = value;
        }
    }

    public unsafe H_VariableList* VariableList
    {
        get
        {
            return _variableList;
        }
        set
        {
            _variableList = value;
        }
    }

    public void Set(double value)
    {
        double num = value;
        // Writes the base's text and value directly, using the current culture; for example, 1.5
        // gives "1.5" or "1,5" depending on the culture.
        _text = num.ToString();
        _value = value;
    }
}

internal class HN_IPAColorExpressionDouble : HN_IPAExpressionDouble, IColor
{
    private Color _color;

    public Color Color
    {
        get
        {
            return _color;
        }
        set
        {
            _color = value;
        }
    }

    public unsafe HN_IPAColorExpressionDouble(H_VariableList* variableList, string expr, double value)
        : base(variableList, expr, value)
    {
    }

    public HN_IPAColorExpressionDouble(double value)
        : base(value)
    {
    }
}
