using System;
using System.Collections.Generic;
using System.Xml;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Presentation.Winforms.PrintControl;

namespace Presentation.Winforms.SVGLib
{
    /// <summary>
    /// An SVG document read into a tree of <see cref="SvgElement"/>s. Its drawable elements (line,
    /// circle, path, polygon, text) are handed to a visitor; those inside a symbol group separately
    /// from the rest of the drawing.
    /// </summary>
    public class SvgDoc
    {
        private SvgElement mRoot;
        private readonly Dictionary<string, SvgElement> mById = new Dictionary<string, SvgElement>();

        /// <summary>Reads the file; false (and an empty document) where it is no SVG.</summary>
        public bool LoadFromFile(string fileName)
        {
            mRoot = null;
            mById.Clear();
            var xml = new XmlDocument { XmlResolver = null };
            try
            {
                xml.Load(fileName);
            }
            catch (Exception)
            {
                return false;
            }
            if (xml.DocumentElement == null || xml.DocumentElement.LocalName != "svg")
                return false;
            mRoot = Read(xml.DocumentElement);
            return true;
        }

        private SvgElement Read(XmlElement node)
        {
            SvgElement element = Create(node.LocalName);
            foreach (XmlAttribute attribute in node.Attributes)
                element.SetAttribute(attribute.LocalName, attribute.Value);
            if (!string.IsNullOrEmpty(element.Id))
                mById[element.Id] = element;
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child is XmlElement)
                    element.AddChild(Read((XmlElement)child));
            }
            element.Value = node.InnerText;
            return element;
        }

        private static SvgElement Create(string name)
        {
            switch (name)
            {
                case "g": return new SvgGroup();
                case "line": return new SvgLine();
                case "circle": return new SvgCircle();
                case "path": return new SvgPath();
                case "polygon": return new SvgPolygon();
                case "text": return new SvgText();
                default: return new SvgElement(name);
            }
        }

        /// <summary>The &lt;svg&gt; element, or null before a successful load.</summary>
        public SvgElement GetSvgRoot()
        {
            return mRoot;
        }

        public SvgElement GetSvgElement(string id)
        {
            SvgElement element;
            return mById.TryGetValue(id, out element) ? element : null;
        }

        /// <summary>The ids of the symbol groups, in document order.</summary>
        public List<string> GetSvgSymbols()
        {
            var ids = new List<string>();
            foreach (SvgElement element in Descendants(mRoot))
            {
                var group = element as SvgGroup;
                if (group != null && group.IsSymbol) ids.Add(group.Id);
            }
            return ids;
        }

        public void SetSvgSymbolBoundingBoxCenter(string id, Vect2 center)
        {
            var group = GetSvgElement(id) as SvgGroup;
            if (group != null) group.BoundingBoxCenter = center;
        }

        /// <summary>Every drawable element, symbols included.</summary>
        internal void VisitAllSvgElements(IVisitor visitor)
        {
            foreach (SvgElement element in Descendants(mRoot))
                element.Accept(visitor);
        }

        /// <summary>The drawable elements outside the symbol groups.</summary>
        internal void VisitSvgElements(IVisitor visitor)
        {
            foreach (SvgElement element in Descendants(mRoot))
            {
                if (SymbolOf(element) == null) element.Accept(visitor);
            }
        }

        /// <summary>The drawable elements of every symbol group.</summary>
        internal void VisitSvgSymbols(IVisitor visitor)
        {
            foreach (SvgElement element in Descendants(mRoot))
            {
                if (SymbolOf(element) != null) element.Accept(visitor);
            }
        }

        /// <summary>The drawable elements of the symbol group with the given id.</summary>
        internal void VisitSvgSymbols(IVisitor visitor, string id)
        {
            SvgElement symbol = GetSvgElement(id);
            foreach (SvgElement element in Descendants(symbol))
                element.Accept(visitor);
        }

        private static SvgGroup SymbolOf(SvgElement element)
        {
            for (SvgElement parent = element.getParent(); parent != null; parent = parent.getParent())
            {
                var group = parent as SvgGroup;
                if (group != null && group.IsSymbol) return group;
            }
            return null;
        }

        private static IEnumerable<SvgElement> Descendants(SvgElement element)
        {
            if (element == null) yield break;
            for (SvgElement child = element.getChild(); child != null; child = child.getNext())
            {
                yield return child;
                foreach (SvgElement descendant in Descendants(child))
                    yield return descendant;
            }
        }
    }
}
