/*
 * Parses an XML file into a NodeXml tree with a forward-only XmlReader. openXml positions the
 * reader on the root element, and readXml makes that the root node and then streams the rest. It
 * keeps a stack of open elements in _lParentMyNode: start tags push, end tags pop, and attributes,
 * text and CDATA attach to the top entry. The reader is closed and the stack cleared at the end,
 * so each readXml needs its own openXml.
 */
using System.Collections.Generic;
using System.Xml;

namespace Kernel.dotnet.MergeDataType {
    public class ReadXmlToNodeXml {
        /// <summary>
        /// Stack of elements still open; the last entry receives new children and text.
        /// </summary>
        private List<NodeXml> _lParentMyNode;
        private System.Xml.XmlReader _readerXml;

        public ReadXmlToNodeXml()
        {
            _readerXml = null;
            _lParentMyNode = new List<NodeXml>();
        }

        public void     openXml(string filepath)
        {
            _readerXml = XmlReader.Create(filepath);
            _readerXml.MoveToContent();
        }

        public void     closeXml()
        {
            if (_readerXml != null)
            {
                _readerXml.Close();
            }
        }

        public NodeXml  readXml()
        {
            NodeXml root = new NodeXml();


            // Only the root's name is taken. The Read in readNodes moves past its start tag, so
            // the root's attributes do not become children.
            root.setBalise(_readerXml.Name);

            _lParentMyNode.Add(root);

            readNodes();

            _readerXml.Close();
            _lParentMyNode.Clear();

            return root;
        }

        private void    readNodes()
        {
            _readerXml.Read();

            while (!_readerXml.EOF)
            {
                switch (_readerXml.NodeType)
                {
                    case XmlNodeType.Element:
                    {
                        NodeXml child = new NodeXml(_lParentMyNode[_lParentMyNode.Count - 1]);
                        child.setBalise(_readerXml.Name);

                        if (_readerXml.HasAttributes)
                        {
                            // Each attribute becomes a ValueAttribute child, so attributes come
                            // before any child elements.
                            while (_readerXml.MoveToNextAttribute())
                            {
                                NodeXml grandChild = new NodeXml(child);

                                grandChild.setAttribute(_readerXml.Name, _readerXml.Value);
                            }
                            // Returns the reader to the element so IsEmptyElement and the next
                            // Read work from it.
                            _readerXml.MoveToElement();
                        }

                        // A self-closing element has no EndElement, so pushing it would leave the
                        // stack unbalanced.
                        if (!_readerXml.IsEmptyElement)
                        {
                            _lParentMyNode.Add(child);
                        }

                        break;
                    }

                    case XmlNodeType.EndElement:
                    {
                        _lParentMyNode.RemoveAt(_lParentMyNode.Count - 1);
                        break;
                    }

                    case XmlNodeType.Text:
                    {
                        // Sets Value and makes the open element a ValueBalise; if several text
                        // pieces arrive, the last one wins.
                        _lParentMyNode[_lParentMyNode.Count - 1].setValueBalise(_readerXml.Value);
                        break;
                    }
                    case XmlNodeType.CDATA:
                    {
                        _lParentMyNode[_lParentMyNode.Count - 1].setDataBalise(_readerXml.Value);
                        break;
                    }
                    
                    // Comments, whitespace, declarations and other node kinds are dropped.
                    default:
                    {
                        break;
                    }
                }
                _readerXml.Read();
            }
        }
    }
}
