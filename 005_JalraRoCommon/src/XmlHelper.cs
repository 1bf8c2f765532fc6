/*
 * Applies an XSLT stylesheet given as a string to an XML string and returns the transformed output
 * as a string.
 */
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace JalraRo.Common
{
    public static class XmlHelper
    {
        /// <summary>
        /// Formats Xml with UTF-8 Encoding
        /// </summary>
        /// <param name="inputXml"></param>
        /// <param name="xsltString"></param>
        /// <returns></returns>
        public static string TransformXMLToHTML(string inputXml, string xsltString)
        {
            XslCompiledTransform transform = new XslCompiledTransform();
            using (XmlReader reader = XmlReader.Create(new StringReader(xsltString)))
            {
                transform.Load(reader);
            }

            // The writer reports the stylesheet's declared output encoding, so the XML declaration
            // written by the transform names that encoding instead of UTF-16.
            StringWriter results = new StringWriterWithEncoding(transform.OutputSettings.Encoding);
            using (XmlReader reader = XmlReader.Create(new StringReader(inputXml)))
            {
                // Passing null for the argument list means no XSLT parameters are supplied.
                transform.Transform(reader, null, results);
            }

            return results.ToString();
        }
    }
}
