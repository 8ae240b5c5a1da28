using Kernel.dotnet.MathUtils.LinearAlgebra;

namespace Presentation.Winforms.SVGLib
{
    /// <summary>
    /// A &lt;g&gt; element. A group whose id starts with "symbol" is a symbol: it is drawn at its own
    /// scale around <see cref="BoundingBoxCenter"/>.
    /// </summary>
    public class SvgGroup : SvgElement
    {
        public SvgGroup() : base("g") { }

        public Vect2 BoundingBoxCenter { get; set; }

        public bool IsSymbol => Id.ToUpper().StartsWith("SYMBOL");
    }
}
