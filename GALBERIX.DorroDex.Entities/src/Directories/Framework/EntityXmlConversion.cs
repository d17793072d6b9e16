/*
 * Converts lists of directory entities to and from one XML document for caching, and puts or reads
 * an integer version on that document's root. EntitiesToXml serializes each entity with
 * DataContractSerializer and stores the resulting XML as the escaped text of a record element
 * under root. XmlToEntities reverses this by deserializing the text of each child of the root.
 * AddVersion and GetVersion work on the text form of such a document, and XmlToEntities ignores
 * the version attribute they handle.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Xml;
using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    public class EntityXmlConversion
    {
        #region Методы по преобразованию таблицы в XML (для кэширования таблиц)

        /// <summary>
        /// Преобразует сущности в XML.
        /// </summary>
        /// <param name="elements">Сущности.</param>
        /// <param name="realType">Конкретный тип сущности</param>
        /// <returns>XML.</returns>
        public static XmlDocument EntitiesToXml(List<Directory> elements, Type realType)
        {
            // The root is appended before the loop, so an empty list gives a document holding just
            // an empty root element.
            var xmlDocument = new XmlDocument();
            XmlElement root = xmlDocument.CreateElement("root");
            xmlDocument.AppendChild(root);

            foreach (var element in elements)
            {
                var xmlElement = xmlDocument.CreateElement("record");
                // The serializer is built for realType rather than Directory, so each element must
                // serialize as that concrete type. For example, a BenefitCancelReason list with
                // typeof(BenefitCancelReason) gives one record per entity.
                var serializer = new DataContractSerializer(realType);
                var ms = new MemoryStream();
                var sr = new StreamReader(ms);
                serializer.WriteObject(ms, element);
                ms.Position = 0;
                // Assigning the serialized XML to InnerText escapes its markup, so each record
                // holds text, not child elements. XmlToEntities reads it back through InnerText.
                xmlElement.InnerText = sr.ReadToEnd();
                sr.Close();
                ms.Close();
                if (xmlDocument.DocumentElement == null)
                {
                    throw new ProgramLogicException("xmlDocument.DocumentElement is null");
                }
                xmlDocument.DocumentElement.AppendChild(xmlElement);
            }
            return xmlDocument;
        }

        /// <summary>
        /// Добавление версии в XML
        /// </summary>
        /// <param name="version">Версия</param>
        /// <param name="xml">XML</param>
        public static XmlDocument AddVersion(int version, string xml)
        {
            var result = new XmlDocument();
            // With no resolver, external resources referenced by the input XML are not fetched
            // during parsing.
            result.XmlResolver = null;
            result.InnerXml = xml;
            var attribute = result.CreateAttribute("version");
            // The version is written as decimal text, e.g. 7 becomes version="7", which GetVersion
            // turns back into 7 with Int32.Parse.
            attribute.InnerText = version.ToString();
            if (result.DocumentElement == null)
            {
                throw new ProgramLogicException("xmlDocument.DocumentElement is null");
            }
            result.DocumentElement.Attributes.Append(attribute);

            return result;
        }

        /// <summary>
        /// Извлечение версии из XML
        /// </summary>
        /// <param name="xml">XML</param>
        /// <returns>Версия</returns>
        public static int GetVersion(string xml)
        {
            var result = new XmlDocument();
            result.XmlResolver = null;
            result.InnerXml = xml;
            if (result.DocumentElement == null)
            {
                throw new ProgramLogicException("xmlDocument.DocumentElement is null");
            }
            if (result.DocumentElement.Attributes["version"] != null)
            {
                return Int32.Parse(result.DocumentElement.Attributes["version"].InnerText);
            }
            else
            {
                // A document without the attribute ends here rather than falling back to a default
                // version.
                throw new Exception("Версия отсутствует");
            }
        }

        /// <summary>
        /// Преобразует XML в сущности.
        /// </summary>
        /// <param name="xml">XML.</param>
        /// <returns>Сущности.</returns>
        public static List<Directory> XmlToEntities(Type directoryType, string xml)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.InnerXml = xml;

            var entities = new List<Directory>();

            if (xmlDocument.DocumentElement == null)
            {
                throw new ProgramLogicException("xmlDocument.DocumentElement is null");
            }

            // Each child of the root counts as one record, and its InnerText unescapes the XML
            // stored by EntitiesToXml. The returned list keeps the order of these nodes.
            foreach (XmlNode node in xmlDocument.DocumentElement.ChildNodes)
            {
                var ms = new MemoryStream();
                var sw = new StreamWriter(ms);

                sw.Write(node.InnerText);
                // Flush moves the written text into the memory stream before it is rewound;
                // without it the serializer could read an empty stream.
                sw.Flush();

                var serializer = new DataContractSerializer(directoryType);
                ms.Position = 0;

                // The cast requires directoryType to derive from Directory.
                var ivr = (Directory)serializer.ReadObject(ms);
                entities.Add(ivr);
                sw.Close();
                ms.Close();
            }

            return entities;
        }

        #endregion
    }
}
