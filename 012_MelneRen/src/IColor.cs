using System.Drawing;

/// <summary>
/// A property value that carries the colour its swatch is painted in
/// (IPAColorExpressionDoubleEditor).
/// </summary>
public interface IColor
{
    Color Color { get; }
}
