/*
 * Turns HTML into plain text through two separate walks over an HtmlAgilityPack tree. ToPlainText
 * loads the markup into a document and calls a ToPlainText method on it. ReadContent is a
 * pre-order recursive walk that appends text to a shared StringBuilder, with EnsureNewLine
 * starting div, br and li content on a fresh line. Convert and ConvertHtml instead stream through
 * ConvertTo and ConvertContentTo into a TextWriter, skipping comments, script and style text, and
 * whitespace-only text.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using JalraRo.Common.ExtensionMethods;

namespace JalraRo.Common
{
    public class HtmlToText
    {
        public static string ToPlainText(string remark)
        {
            // Null or empty input returns an empty string without building a document.
            if (string.IsNullOrEmpty(remark))
            {
                return string.Empty;
            }

            try
            {
                var tRemarkDocument = new HtmlDocument();
                using (var reader = new StringReader(remark))
                {
                    tRemarkDocument.Load(reader);
                }
                return tRemarkDocument.ToPlainText();
            }
            catch
            {
                // Any failure while loading or converting returns the input unchanged, so callers
                // still get a string back.
                return remark;
            }
        }

        internal static void ReadContent(HtmlNode node, StringBuilder plainTextRemark)
        {
            if (node.NodeType == HtmlNodeType.Element)
            {
                // div and br start a new line before their content, and li also gets a "- "
                // bullet; for example <li>a</li><li>b</li> yields "- a", a line break, then "- b".
                if (node.Name == "div" || node.Name == "br")
                {
                    EnsureNewLine(plainTextRemark);
                }
                else if (node.Name == "li")
                {
                    EnsureNewLine(plainTextRemark);
                    plainTextRemark.Append("- ");
                }
            }

            if (node.NodeType == HtmlNodeType.Text)
            {
                // The entities are replaced in this order with &amp; last, so text holding
                // &amp;lt; ends up as the literal &lt; rather than <.
                plainTextRemark.Append(node.InnerText.Replace("&nbsp;", " ").Replace("&quot;", "\"").Replace("&gt;", ">").Replace("&lt;", "<").Replace("&amp;", "&"));
            }

            // Children are visited after the node's own prefix, so the text keeps document order.
            foreach (var childNode in node.ChildNodes)
            {
                ReadContent(childNode, plainTextRemark);
            }
        }

        /// <summary>
        /// Trims trailing spaces and tabs, then adds a line break unless the builder is empty or
        /// already ends in '\n'. For example "foo  " becomes "foo" plus a line break, and adjacent
        /// div or br tags never stack blank lines.
        /// </summary>
        private static void EnsureNewLine(StringBuilder plainTextRemark)
        {
            while (plainTextRemark.Length > 0)
            {
                var lastCharacter = plainTextRemark[plainTextRemark.Length - 1];
                if (lastCharacter == ' ' || lastCharacter == '\t')
                {
                    plainTextRemark.Remove(plainTextRemark.Length - 1, 1);
                }
                else
                {
                    break;
                }
            }

            if (plainTextRemark.Length > 0 && plainTextRemark[plainTextRemark.Length - 1] != '\n')
            {
                plainTextRemark.AppendLine();
            }
        }

        public static string Test()
        {
            return "test string";
        }

        public static string Convert(string path)
        {
            var doc = new HtmlDocument();
            // Load reads the markup from a file path, whereas ConvertHtml below takes the markup
            // as a string.
            doc.Load(path);

            using (var sw = new StringWriter())
            {
                ConvertTo(doc.DocumentNode, sw);
                sw.Flush();
                return sw.ToString();
            }
        }


        public static string ConvertHtml(string html)
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(html);

            using (var sw = new StringWriter())
            {
                ConvertTo(doc.DocumentNode, sw);
                sw.Flush();
                return sw.ToString();
            }
        }

        /// <summary>
        /// Dispatches on node type. Document and element nodes recurse through ConvertContentTo, so
        /// the whole tree is written in document order.
        /// </summary>
        public static void ConvertTo(HtmlNode node, TextWriter outText)
        {
            switch (node.NodeType)
            {
                case HtmlNodeType.Comment:
                    // don't output comments
                    break;

                case HtmlNodeType.Document:
                    ConvertContentTo(node, outText);
                    break;

                case HtmlNodeType.Text:
                    // script and style must not be output
                    string parentName = node.ParentNode.Name;
                    // Text inside script or style elements is dropped.
                    if ((parentName == "script") || (parentName == "style"))
                        break;

                    // get text
                    string html = ((HtmlTextNode)node).Text;

                    // is it in fact a special closing node output as text?
                    if (HtmlNode.IsOverlappedClosingElement(html))
                        break;

                    // check the text is meaningful and not a bunch of whitespaces
                    if (html.Trim().Length > 0)
                    {
                        // Whitespace-only text nodes are skipped, so "<b>a</b> <i>b</i>" outputs
                        // "ab"; the text that is kept is de-entitized.
                        outText.Write(HtmlEntity.DeEntitize(html));
                    }
                    break;

                case HtmlNodeType.Element:
                    switch (node.Name)
                    {
                        // p and div write a CRLF before their content and nothing after it; other
                        // tags, br included, add no break.
                        case "p":
                            // treat paragraphs as crlf
                            outText.Write("\r\n");
                            break;
                        case "div":
                            // treat div as paragraphs
                            outText.Write("\r\n");
                            break;
                    }

                    if (node.HasChildNodes)
                    {
                        ConvertContentTo(node, outText);
                    }
                    break;
            }
        }

        private static void ConvertContentTo(HtmlNode node, TextWriter outText)
        {
            foreach (HtmlNode subnode in node.ChildNodes)
            {
                ConvertTo(subnode, outText);
            }
        }
    }

}
