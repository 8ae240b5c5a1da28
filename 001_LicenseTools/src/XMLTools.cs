/*
 * Converts objects to and from XML text with XmlSerializer, returning null on any failure instead
 * of throwing. DeserializeStream reads the whole stream into a string and passes it to
 * DeserializeString, so both paths parse the same way.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Security;
using System.Xml.Serialization;

namespace LicenseTools
{
	public class XMLTools
	{
		public static string SerializeResult<T>(T data) where T : class
		{
			try {
				// The single-type constructor is used; the framework caches the serializer it
				// builds for each type.
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Encoding = Encoding.Unicode;
				settings.Indent = true;
				// The text starts directly at the root element, with no XML declaration.
				settings.OmitXmlDeclaration = true;
				using (StringWriter textWriter = new StringWriter()) {
					using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings)) {
						xmlSerializer.Serialize(xmlWriter, data);
					}
					return textWriter.ToString();
				}
			} catch (Exception) {
				return null;
			}
		}

		public static T DeserializeStream<T>(Stream data) where T: class
		{
			try {
				// Disposing the reader also disposes the caller's stream, so the stream cannot be
				// used afterwards.
				using (StreamReader reader = new StreamReader(data)) {
					string text = reader.ReadToEnd();
					return DeserializeString<T>(text);
				}
			} catch (Exception) {
				return default(T);
			}
		}

		public static T DeserializeString<T>(string data) where T : class
		{
			try {
				using (TextReader deserializer = new StringReader(data)) {
					XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
					// 'as' gives null rather than throwing if the result is not a T.
					T result = xmlSerializer.Deserialize(deserializer) as T;
					return result;
				}
			} catch (Exception) {
				return default(T);
			}
		}
	}
}
