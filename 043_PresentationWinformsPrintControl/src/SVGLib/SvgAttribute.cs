namespace Presentation.Winforms.SVGLib
{
    /// <summary>
    /// The SVG attributes read by name through <see cref="SvgElement.GetAttributeValue"/>.
    /// </summary>
    public class SvgAttribute
    {
        public enum _SvgAttribute
        {
            attrStyle_Style,
            attrSpecific_TextAnchor
        }

        /// <summary>The attribute's name in the SVG file.</summary>
        public static string GetName(_SvgAttribute attribute)
        {
            switch (attribute)
            {
                case _SvgAttribute.attrStyle_Style: return "style";
                default: return "text-anchor";
            }
        }
    }
}
