/*
 * Writes a NodeXml tree to an XML file in ISO-8859-1. createXml must run first to open the writer.
 * writeXml then writes the root element with fixed namespace declarations and attributes, walks
 * the children depth-first and closes the writer, so each createXml serves one writeXml.
 */
using System;
using System.Xml;

namespace Kernel.dotnet.MergeDataType {
    public class NodeXmlToWriteXml {
        private XmlWriter writerXml;

        public NodeXmlToWriteXml()
        {
            writerXml = null;
        }

        public void createXml(string filepath)
        {
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Encoding = System.Text.Encoding.GetEncoding("ISO-8859-1")
            };

            writerXml = XmlWriter.Create(filepath, settings);
        }

        /// <summary>
        /// Only the root's Text is used; its Value is not written, only its children.
        /// </summary>
        public void writeXml(NodeXml root)
        {
            writerXml.WriteStartDocument();
            writerXml.WriteStartElement(root.Text);

            //write bom
            writerXml.WriteAttributeString("xmlns", "bom", null, "http://bom-schema.example/bom");
            writerXml.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            writerXml.WriteAttributeString("asBinary", "0");
            writerXml.WriteAttributeString("indexMarkers", "0");

            writeChildren(root);

            writerXml.WriteEndElement();
            writerXml.WriteEndDocument();
            writerXml.Close();
        }

        private void    writeChildren(NodeXml node)
        {
            for (int i = 0; i < node.Children.Count; i++)
            {
                writeNodeXml(node.Children[i]);
            }
        }
        /// <summary>
        /// Element kinds become elements, and ValueAttribute nodes become attributes on the element
        /// currently open, so they must come before any content child; ReadXmlToNodeXml produces
        /// that order. Nodes of type None are not written, and neither are their children.
        /// </summary>
        private void    writeNodeXml(NodeXml node)
        {
            if (node.isBalise() || node.isValueBalise() || node.isDataBalise())
            {
                writerXml.WriteStartElement(node.Text);

                if (node.isValueBalise() || node.isDataBalise())
                {
                    // Children go first so that attribute children are written before the text,
                    // because XmlWriter rejects an attribute once content has been written.
                    if (node.Children.Count > 0)
                    {
                        this.writeChildren(node);
                    }

                    if (node.isDataBalise())
                    {
                        writerXml.WriteCData(node.Value);
                    }
                    else
                    {
                        writerXml.WriteString(node.Value);
                    }
                }
                else
                {
                    this.writeChildren(node);
                }
                writerXml.WriteEndElement();
            }
            else if(node.Type == TypeNodeXml.ValueAttribute)
            {
                writerXml.WriteAttributeString(node.Text, node.Value);
                this.writeChildren(node);
            }
        }
    }
}
