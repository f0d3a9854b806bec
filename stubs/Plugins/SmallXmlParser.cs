// Replacement of Mono's Mono.Xml.SmallXmlParser (part of Unity's Mono, absent from .NET): reads with System.Xml's XmlReader and calls the handler in document order.
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Mono.Xml
{
	public class SmallXmlParser
	{
		public interface IContentHandler
		{
			void OnStartParsing(SmallXmlParser parser);
			void OnEndParsing(SmallXmlParser parser);
			void OnStartElement(string name, IAttrList attrs);
			void OnEndElement(string name);
			void OnProcessingInstruction(string name, string text);
			void OnChars(string text);
			void OnIgnorableWhitespace(string text);
		}

		// The attributes of one element, in the order they stand.
		public interface IAttrList
		{
			int Length { get; }
			string GetValue(int i);
		}

		class AttrList : IAttrList
		{
			public readonly List<string> Values = new List<string>();
			public int Length { get { return Values.Count; } }
			public string GetValue(int i) { return Values[i]; }
		}

		public void Parse(TextReader input, IContentHandler handler)
		{
			// A fragment lets plain text (an error reply) stand outside elements: it goes to OnChars.
			XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, ConformanceLevel = ConformanceLevel.Fragment };
			using (XmlReader reader = XmlReader.Create(input, settings))
			{
				handler.OnStartParsing(this);
				while (reader.Read())
				{
					switch (reader.NodeType)
					{
						case XmlNodeType.Element:
							string name = reader.Name;
							bool empty = reader.IsEmptyElement;
							AttrList attrs = new AttrList();
							for (int i = 0; i < reader.AttributeCount; i++)
							{
								reader.MoveToAttribute(i);
								attrs.Values.Add(reader.Value);
							}
							handler.OnStartElement(name, attrs);
							if (empty) handler.OnEndElement(name);
							break;
						case XmlNodeType.EndElement:
							handler.OnEndElement(reader.Name);
							break;
						case XmlNodeType.Text:
						case XmlNodeType.CDATA:
						case XmlNodeType.SignificantWhitespace:
							handler.OnChars(reader.Value);
							break;
						case XmlNodeType.Whitespace:
							handler.OnIgnorableWhitespace(reader.Value);
							break;
						case XmlNodeType.XmlDeclaration:
						case XmlNodeType.ProcessingInstruction:
							handler.OnProcessingInstruction(reader.Name, reader.Value);
							break;
					}
				}
				handler.OnEndParsing(this);
			}
		}
	}
}
