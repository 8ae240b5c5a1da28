using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Presentation.Winforms.SVGLib
{
    /// <summary>
    /// One element of an SVG document: its attributes and its place in the tree (parent, first
    /// child, next sibling). Presentation values (fill, stroke, ...) are read from the element's
    /// attribute, then from its style, then from the enclosing elements, as SVG inherits them.
    /// </summary>
    public class SvgElement
    {
        private readonly Dictionary<string, string> mAttributes = new Dictionary<string, string>();
        private SvgElement mParent;
        private SvgElement mChild;
        private SvgElement mNext;

        public string ElementName { get; }

        public string Id => GetAttribute("id") ?? string.Empty;

        /// <summary>The text content of the element.</summary>
        public string Value { get; internal set; }

        public SvgElement(string elementName)
        {
            ElementName = elementName;
        }

        public SvgElement getParent() { return mParent; }
        public SvgElement getChild() { return mChild; }
        public SvgElement getNext() { return mNext; }

        internal void AddChild(SvgElement child)
        {
            child.mParent = this;
            if (mChild == null)
            {
                mChild = child;
                return;
            }
            SvgElement last = mChild;
            while (last.mNext != null) last = last.mNext;
            last.mNext = child;
        }

        internal void SetAttribute(string name, string value)
        {
            mAttributes[name] = value;
        }

        /// <summary>The attribute's own value, or null.</summary>
        public string GetAttribute(string name)
        {
            string value;
            return mAttributes.TryGetValue(name, out value) ? value : null;
        }

        public string GetAttributeStringValue(SvgAttribute._SvgAttribute attribute)
        {
            return GetAttribute(SvgAttribute.GetName(attribute)) ?? string.Empty;
        }

        public bool GetAttributeValue(SvgAttribute._SvgAttribute attribute, out object value)
        {
            value = GetAttribute(SvgAttribute.GetName(attribute));
            return value != null;
        }

        /// <summary>
        /// A presentation value: the attribute, else the same property in the style attribute,
        /// else the enclosing element's value; null where none sets it.
        /// </summary>
        protected string GetPresentationValue(string name)
        {
            for (SvgElement element = this; element != null; element = element.mParent)
            {
                string value = element.GetAttribute(name) ?? element.GetStyleValue(name);
                if (value != null) return value.Trim();
            }
            return null;
        }

        private string GetStyleValue(string name)
        {
            string style = GetAttribute("style");
            if (style == null) return null;
            foreach (string declaration in style.Split(';'))
            {
                int colon = declaration.IndexOf(':');
                if (colon > 0 && declaration.Substring(0, colon).Trim() == name)
                    return declaration.Substring(colon + 1);
            }
            return null;
        }

        /// <summary>Fill colour; black where none is given, as in SVG, and transparent for "none".</summary>
        public Color Fill => ParseColor(GetPresentationValue("fill"), Color.Black);

        /// <summary>Stroke colour; transparent where none is given or for "none".</summary>
        public Color Stroke => ParseColor(GetPresentationValue("stroke"), Color.Transparent);

        public string StrokeWidth => GetPresentationValue("stroke-width") ?? "1";

        /// <summary>
        /// Reads "none", "#rgb", "#rrggbb", "rgb(r, g, b)" and the named colours.
        /// </summary>
        public static Color ParseColor(string value, Color defaultColor)
        {
            if (string.IsNullOrEmpty(value)) return defaultColor;
            value = value.Trim();
            if (value == "none" || value == "transparent") return Color.Transparent;
            if (value.StartsWith("#"))
            {
                string hex = value.Substring(1);
                if (hex.Length == 3)
                    hex = new string(new[] { hex[0], hex[0], hex[1], hex[1], hex[2], hex[2] });
                int rgb;
                if (hex.Length == 6 && int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
                    return Color.FromArgb(255, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
                return defaultColor;
            }
            if (value.StartsWith("rgb(") && value.EndsWith(")"))
            {
                string[] parts = value.Substring(4, value.Length - 5).Split(',');
                int r, g, b;
                if (parts.Length == 3 && int.TryParse(parts[0].Trim(), out r) && int.TryParse(parts[1].Trim(), out g) && int.TryParse(parts[2].Trim(), out b))
                    return Color.FromArgb(255, r, g, b);
                return defaultColor;
            }
            Color named = Color.FromName(value);
            return named.IsKnownColor ? named : defaultColor;
        }

        internal virtual void Accept(PrintControl.IVisitor visitor)
        {
        }
    }
}
