using System.IO;
using System.Text;

namespace JalraRo.Common
{
    /// <summary>
    /// Simple class sadly implemented to ensure UTF-8 encoding is registered instead of the default UTF-16
    /// for use in <see cref="XmlHelper.TransformXMLToHTML(string, string)"/>
    /// </summary>
    public sealed class StringWriterWithEncoding : StringWriter
    {
        private readonly Encoding encoding;

        public StringWriterWithEncoding(Encoding encoding)
        {
            this.encoding = encoding;
        }

        /// <summary>
        /// Only the reported encoding changes; that is what an XML declaration written here will
        /// name. The contents remain a .NET string.
        /// </summary>
        public override Encoding Encoding => encoding;
    }
}
