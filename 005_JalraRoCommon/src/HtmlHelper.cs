/*
 * Converts strings between plain text and simple HTML. GetHTMLText encodes text and turns line
 * ends into <br>. ConvertTextToHTML wraps that in a full html/body document with a font. The Add
 * and Concat methods convert their input first so they can insert before the closing body tag.
 * GetTextNoHTML reduces HTML to visible text with <br> breaks, and ReplaceHTML_BR turns breaks
 * back into line ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace JalraRo.Common
{
    public static class HtmlHelper
    {
        #region Logger

        private static readonly NLog.ILogger logger = NLog.LogManager.GetCurrentClassLogger();

        #endregion

        public static string GetTextNoHTML(string inTextHtml)
        {
            if (string.IsNullOrEmpty(inTextHtml))
                return "";

            string result = inTextHtml;

            // Only input holding the exact tag "<html>", in any case, is parsed; "<html lang=...>"
            // skips parsing, but the trim and <br> steps below still run.
            if (inTextHtml.ToUpper().Contains("<HTML>"))
            {
                // Raw line ends are dropped so only <br>, <p ...> and </div> make breaks. For
                // example, "<html><p>A</p><br>B</html>" gives inner text NewLine+"A"+NewLine+"B"
                // and finally "A<br>B".
                inTextHtml = inTextHtml.Replace("\n", "").Replace("\r", "");
                inTextHtml = Regex.Replace(inTextHtml, @"<br(.|\n)*?>", Environment.NewLine, RegexOptions.IgnoreCase);
                inTextHtml = Regex.Replace(inTextHtml, @"<p(.|\n)*?>", Environment.NewLine, RegexOptions.IgnoreCase);
                inTextHtml = inTextHtml.Replace("</div>", "</div>" + Environment.NewLine);
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(inTextHtml);

                // ToArray takes a snapshot, because removing nodes while walking Descendants would
                // change the sequence; dropping script and style keeps their code out of
                // InnerText.
                foreach (var script in doc.DocumentNode.Descendants("script").ToArray())
                {
                    script.Remove();
                }

                foreach (var style in doc.DocumentNode.Descendants("style").ToArray())
                {
                    style.Remove();
                }

                result = WebUtility.HtmlDecode(doc.DocumentNode.InnerText);
            }

            // TrimStart and TrimEnd treat the NewLine characters as a set, so all leading and
            // trailing CR and LF go, not just one line end.
            if (result.StartsWith(Environment.NewLine)) // führende Absatzmakierung entfernen
                result = result.TrimStart(Environment.NewLine.ToCharArray());
            if (result.EndsWith(Environment.NewLine)) // ende Absatzmakierung entfernen
                result = result.TrimEnd(Environment.NewLine.ToCharArray());
            return result.Replace(Environment.NewLine, "<br>");
        }

        /// <summary>
        /// Broadly reverses GetHTMLText; named entities other than &amp;amp;, &amp;lt;, &amp;gt;
        /// and &amp;apos;, such as "&amp;auml;", stay encoded.
        /// </summary>
        public static string ReplaceHTML_BR(string inPlaintext)
        {
            if (string.IsNullOrEmpty(inPlaintext))
                return "";

            // Breaks are converted first, both as tags and as escaped tags. "&amp;" is decoded
            // before "&lt;", so "&amp;lt;" ends up as "<".
            return Regex.Replace(Regex.Replace(inPlaintext, @"<br(.|\n)*?>", Environment.NewLine, RegexOptions.IgnoreCase), @"&lt;br(.|\n)*?&gt;", Environment.NewLine, RegexOptions.IgnoreCase).Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&apos;", "'");
        }

        public static string GetHTMLText(string inText)
        {
            if (string.IsNullOrWhiteSpace(inText))
                return inText;

            if (!inText.ToLower().Contains("<body"))
            {
                 inText = WebUtility.HtmlEncode(inText); // Html Zeichen umwandeln

                 HtmlCharacterConverter cconv = new HtmlCharacterConverter();
                 // For example, "It's ä" becomes "It&#39;s &#228;" after encoding and "It&apos;s
                 // &auml;" here; the &apos; turns back into ' below.
                 inText = cconv.Encode(inText);

                // Full NewLine pairs are replaced before lone LFs, so a CRLF gives one <br> and no
                // stray CR.
                inText = inText.Replace(Environment.NewLine, "<br>");

                inText = inText.Replace("\n", "<br>"); // Line Feeds auch umwandeln in HTML
                inText = inText.Replace("&apos;", "'"); // HtmlEncode ersetzt ' durch das HTML-Zeichen-Äquivalent (&#39;), was aber zu einer Oracle Exception führt, wenn es auf die DB geschrieben werden soll, da das '-Zeichen auf der Datenbank dann unbekannt ist
            }

            return inText;
        }

        public static string ConvertTextToHTML(string inText, Font inFont)
        {
            if (string.IsNullOrWhiteSpace(inText))
                return inText;

            if (!inText.ToLower().Contains("<body"))
            {
                // Defaults are written into the caller's Font object, which keeps Arial or 10
                // afterwards.
                if (inFont == null)
                    inFont = new Font();
                if (string.IsNullOrWhiteSpace(inFont.Name))
                    inFont.Name = "Arial";
                if (!inFont.Size.HasValue)
                    inFont.Size = 10;

                inText = string.Format("<html><body><div align=\"{0}\"><font face=\"{1}\"><span style=\"font-size:{2}pt\">{3}</span></font></div></body></html>",
                    "left",
                    inFont.Name,
                    inFont.Size.Value,
                    GetHTMLText(inText));
            }

            return inText;
        }

        public static string AddTextToHTML(string inHTML, string inTextToAdd)
        {
            if (string.IsNullOrWhiteSpace(inHTML))
                return inHTML;

            // HTML with "<body" but no "</body>" skips the insert; inTextToAdd goes in as given,
            // without GetHTMLText, so it may carry markup.
            inHTML = ConvertTextToHTML(inHTML, null);

            if (inHTML.ToLower().Contains("</body>"))
            {
                inTextToAdd = string.Format("<div align=\"{0}\"><font face=\"{1}\"><span style=\"font-size:{2}pt\">{3}</span></font></div>",
                    "left",
                    "Arial",
                    "10",
                    inTextToAdd);

                inHTML = inHTML.Insert(inHTML.ToLower().IndexOf("</body>"), inTextToAdd);
            }

            return inHTML;
        }

        public static string AddUrlTextToHTML(string inHTML, string inUrlToAdd)
        {
            if (string.IsNullOrWhiteSpace(inHTML))
                return inHTML;

            inHTML = ConvertTextToHTML(inHTML, null);

            if (inHTML.ToLower().Contains("</body>"))
            {
                inUrlToAdd = "<a href=" + inUrlToAdd + ">" + inUrlToAdd + "</a>";
                inUrlToAdd = string.Format("<div align=\"{0}\"><font face=\"{1}\"><span style=\"font-size:{2}pt\">{3}</span></font></div>",
                    "left",
                    "Arial",
                    "10",
                    inUrlToAdd);

                inHTML = inHTML.Insert(inHTML.ToLower().IndexOf("</body>"), inUrlToAdd);
            }

            return inHTML;
        }

        public static string ConcatHTML(string inHTML, string inHTMLTextToAdd)
        {
            if (string.IsNullOrWhiteSpace(inHTML))
                return inHTML;

            inHTML = ConvertTextToHTML(inHTML, null);
            inHTMLTextToAdd = ConvertTextToHTML(inHTMLTextToAdd, null);

            if (inHTML.ToLower().Contains("</body>"))
            {
                // Cuts inHTML at its first </body> and appends the second document's content after
                // its opening body tag, so the result ends with the second document's closing
                // tags.
                inHTML = inHTML.Substring(0, inHTML.ToLower().IndexOf("</body>"));

                int bodyStartIndex = inHTMLTextToAdd.ToLower().IndexOf("<body");
                bodyStartIndex = inHTMLTextToAdd.IndexOf(">", bodyStartIndex + 1) + 1;
                string bodyContentToAdd = inHTMLTextToAdd.Substring(bodyStartIndex);
                inHTML = string.Format("{0}<br/><br/>{1}", inHTML, bodyContentToAdd);
            }

            return inHTML;
        }
    }

    public class Font
    {
        public string Name { get; set; }

        public int? Size { get; set; }
    }
}
