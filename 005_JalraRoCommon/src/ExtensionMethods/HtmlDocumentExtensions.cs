/*
 * Turns a parsed HTML document into plain text by passing its root node and one StringBuilder to
 * HtmlToText.ReadContent.
 */
using System.Text;
using HtmlAgilityPack;

namespace JalraRo.Common.ExtensionMethods
{
    public static class HtmlDocumentExtensions
    {
        public static string ToPlainText(this HtmlDocument document)
        {
            var plainTextRemark = new StringBuilder();
            HtmlToText.ReadContent(document.DocumentNode, plainTextRemark);
            // Trim removes only leading and trailing white space; spacing inside the text stays as
            // ReadContent wrote it.
            return plainTextRemark.ToString().Trim();
        }
    }
}
