/*
 * Converts note text between plain text and a simple HTML envelope. GetTextNoHTML,
 * GetPlainTextFromHTML and ReplaceHTMLTags strip or unescape markup. GetHTMLText escapes plain
 * text, and ConvertTextToHTML wraps that result in html/body/div/font/span tags. The length-limit,
 * Add and Concat methods call ConvertTextToHTML first, so plain input is wrapped before anything
 * is inserted at its first </body>. Markup is detected only by case-insensitive substring tests
 * for '<html' or '<body', and no state is shared between calls.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    public static class HtmlHelper
    {
        /// <summary>
        /// Returns an empty collection bound to node when SelectNodes finds nothing, so callers can
        /// enumerate without a null check.
        /// </summary>
        static HtmlNodeCollection SafeSelectNodes(this HtmlNode node, string selector)
        {
            return node.SelectNodes(selector) ?? new HtmlNodeCollection(node);
        }

        /// <summary>
        /// Возвращает только текст из HTML разметки
        /// </summary>
        /// <param name="inTextHtml"></param>
        /// <returns></returns>
        public static string GetTextNoHTML(string inTextHtml)
        {
            if (string.IsNullOrEmpty(inTextHtml))
            {
                return string.Empty;
            }
            var result = inTextHtml;
            // Only input containing '<html' in any case is parsed. Anything else goes straight to
            // decoding and newline handling below.
            if (inTextHtml.ToUpper().Contains(@"<HTML"))
            {
                // Raw line breaks are dropped first, so only the breaks produced from <br>, <p>
                // and lowercase </div> survive into the text.
                inTextHtml = inTextHtml.Replace("\n", "").Replace("\r", "");
                inTextHtml = Regex.Replace(inTextHtml, @"<br(.|\n)*?>", Environment.NewLine,
                    RegexOptions.IgnoreCase);

                inTextHtml = Regex.Replace(inTextHtml, @"<p(.|\n)*?>", Environment.NewLine,
                    RegexOptions.IgnoreCase);
                inTextHtml = inTextHtml.Replace("</div>", "</div>" + Environment.NewLine);
                var doc = new HtmlDocument();
                doc.LoadHtml(inTextHtml);

                //Скрипты и стили удаляем
                var nodesremove = doc.DocumentNode.Descendants("script").ToArray();
                // ToArray snapshots the matches before removal, because removing nodes while
                // enumerating Descendants would change the sequence being walked.
                foreach (var h in nodesremove)
                {
                    h.Remove();
                }

                nodesremove = doc.DocumentNode.Descendants("style").ToArray();
                foreach (var h in nodesremove)
                {
                    h.Remove();
                }

                // Decoding here and again below decodes twice. An encoded entity such as &amp;lt;
                // therefore ends up as a literal less-than sign.
                result = WebUtility.HtmlDecode(doc.DocumentNode.InnerText);
            }

            result = WebUtility.HtmlDecode(result);
            // TrimStart with these characters strips every leading '\r' and '\n', not just one
            // NewLine, e.g. '\r\n\r\nText' becomes 'Text'.
            if (result.StartsWith(Environment.NewLine))
            {
                result = result.TrimStart(Environment.NewLine.ToCharArray());
            }

            if (result.EndsWith(Environment.NewLine))
            {
                result = result.TrimEnd(Environment.NewLine.ToCharArray());
            }

            // Example: '<html><body>a<br>b</body></html>' gives 'a<br>b', so <br> is the only
            // markup left in the result.
            result = result.Replace(Environment.NewLine, @"<br>");

            return result;
        }

        /// <summary>
        /// Работает медленее но если текст некорректно, распознает и разбирает
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static string GetPlainTextFromHTML(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return string.Empty;
            }
            // This is a case-insensitive prefix check, so plain text, or markup with leading
            // whitespace or a doctype, is returned unchanged.
            if (!html.ToUpper().StartsWith("<HTML"))
            {
                return html;
            }
            html = html.Replace("\n", " ");
            html = html.Replace("\t", " ");
            // Because all whitespace is collapsed here, the only line breaks in the output are
            // those inserted before <br and <p further down.
            html = Regex.Replace(html, @"\s+", " ");

            html = Regex.Replace(html, @"<head.*?</head>", "",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            html = Regex.Replace(html, @"<script.*?</script>", "",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);

            var sb = new StringBuilder(html);

            //Замена спец символов на нормальные
            var tokens =
              new[]
              {
                "&nbsp;", "&amp;", "&quot;",
                "&reg;", "&copy;", "&bull;", "&trade;","&#39;"
              };

            var chars =
              new[]
              {
                 " ", "&", "\"",
                 "®", "©", "•", "™","'"
              };

            // tokens and chars are parallel arrays, so an entry added to one must go at the same
            // index in the other.
            for (int i = 0; i < tokens.Length; i++)
            {
                sb.Replace(tokens[i], chars[i]);
            }

            // These replacements are case-sensitive, and a bare '<p>' without attributes is not
            // matched.
            sb.Replace("<br>", "\n<br>");
            sb.Replace("<br ", "\n<br ");
            sb.Replace("<p ", "\n<p ");

            // Removes every tag but keeps the inserted newlines, e.g.
            // '<html><body>a<br>b</body></html>' becomes 'a\nb'.
            var text = Regex.Replace(sb.ToString(), @"<[^>]*>", "").Trim();

            while (text.EndsWith('\n') || text.EndsWith('\r'))
            {
                text = text.TrimEnd(new char[] { '\r', '\n' });
                text = text.Trim();
            }

            // Remaining entities such as &lt; are decoded only after tags are stripped, so a
            // decoded '<' stays in the text.
            text = WebUtility.HtmlDecode(text);

            return text;
        }

        /// <summary>
        /// Удаляет html теги
        /// </summary>
        /// <param name="inPlaintext"></param>
        /// <returns></returns>
        public static string ReplaceHTMLTags(string inPlaintext)
        {
            if (string.IsNullOrEmpty(inPlaintext))
            {
                return string.Empty;
            }

            // The lazy pattern runs to the first '>', so '<br>', '<BR/>' and '<br class=x>' each
            // become one newline. Escaped forms such as '&lt;br/&gt;' get the same treatment next.
            string result = Regex.Replace(inPlaintext, @"<br(.|\n)*?>", Environment.NewLine,
                    RegexOptions.IgnoreCase);

            result = Regex.Replace(result, @"&lt;br(.|\n)*?&gt;", Environment.NewLine,
                    RegexOptions.IgnoreCase);

            // The ampersand entity is decoded first, so a double-escaped entity such as &amp;lt;
            // becomes a literal less-than sign.
            result = result.Replace("&amp;", "&");
            result = result.Replace("&lt;", "<");
            result = result.Replace("&gt;", ">");
            // Only these four entities are unescaped, and <br> is the only tag removed. Null or
            // empty input gives an empty string, which GetHTMLTextWithMaxLength relies on.
            result = result.Replace("&apos;", "'");

            return result;
        }

        /// <summary>
        /// Делает текст HTML безопасный
        /// </summary>
        /// <param name="inText"></param>
        /// <returns></returns>
        public static string GetHTMLText(string inText)
        {
            if (string.IsNullOrWhiteSpace(inText))
            {
                return inText;
            }
            // Text containing '<body' in any case is treated as finished markup and returned
            // unchanged. Blank input is returned as passed, so null stays null.
            if (!inText.ToLower().Contains(@"<body"))
            {
                // Example: "Tom's café" plus a newline becomes 'Tom&#39;s caf&#233;' here, then
                // 'Tom&apos;s caf&eacute;' after the converter, then "Tom's caf&eacute;<br>" after
                // the replacements below.
                inText = WebUtility.HtmlEncode(inText);

                //Добавляем конвертацию спецсимволов
                HtmlCharacterConverter hc = new HtmlCharacterConverter();
                inText = hc.Encode(inText);

                // Конвертируем текст
                inText = inText.Replace(Environment.NewLine, @"<br>");
                inText = inText.Replace("\n", @"<br>");
                inText = inText.Replace("&apos;", @"'");
            }
            return inText;
        }

        /// <summary>
        /// Добавляем размечене HTML
        /// </summary>
        /// <param name="inText"></param>
        /// <param name="inFont"></param>        
        /// <returns></returns>
        public static string ConvertTextToHTML(string inText, Font inFont = null)
        {
            if (string.IsNullOrWhiteSpace(inText))
            {
                return inText;
            }
            if (!inText.ToLower().Contains(@"<body"))
            {
                // ReplaceHTMLTags turns <br> into newlines, and GetHTMLText re-escapes the text.
                // As a result, existing breaks come out as <br>, while other tags such as <b>
                // become visible escaped text.
                inText = ReplaceHTMLTags(inText);
                // Defaults are written into the Font instance the caller passed, so after the call
                // its blank Name or null Size stays filled.
                if (inFont == null) // устанавливаем по умолчанию
                {
                    inFont = new Font();
                }
                if (string.IsNullOrWhiteSpace(inFont.Name))
                {
                    inFont.Name = "Arial";
                }
                if (inFont.Size == null)
                {
                    inFont.Size = 10;
                }
                // Example: 'Hi' with no font gives <html><body><div align="left"><font
                // face="Arial"><span style="font-size:10pt">Hi</span></font></div></body></html>.
                inText = $@"<html><body><div align=""{"left"}""><font face=""{inFont.Name}""><span style=""font-size:{inFont.Size}pt"">{GetHTMLText(inText)}</span></font></div></body></html>";
            }
            return inText;

        }

        /// <summary>
        /// Делает текст HTML безопасный и добавляем размечене HTML
        /// </summary>
        /// <param name="inText"></param>
        /// <param name="inFont"></param>        
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static string GetHTMLTextWithMaxLength(string inText, int maxLength = 0, Font inFont = null)
        {
            var text = ReplaceHTMLTags(inText);
            // Length is counted after unescaping, so with maxLength 5, 'Hello world' becomes
            // 'Hello'. Zero or a negative value means no limit.
            if ((maxLength > 0) && (text.Length > maxLength))
            {
                text = text.Substring(0, maxLength);
            }

            return ConvertTextToHTML(text, inFont);
        }

        /// <summary>
        /// Добавляет текст в HTML
        /// </summary>
        /// <param name="inHTML"></param>
        /// <param name="inTextToAdd"></param>
        public static string AddTextToHTML(string inHTML, string inTextToAdd)
        {
            if (string.IsNullOrWhiteSpace(inHTML))
            {
                return inHTML;
            }

            // Plain text gets wrapped here, while input already containing '<body' passes through
            // unchanged. The check below then finds a </body> for wrapped text.
            inHTML = ConvertTextToHTML(inHTML);
            // преобразовываем данные поля NOTES в разметку HTML
            if (inHTML.ToLower().Contains(@"</body>")) // если размечено
            {
                // The added text is HTML-encoded and placed in a fixed Arial 10pt block. Its line
                // breaks are not turned into <br>.
                inTextToAdd = $@"<div align=""{"left"}""><font face=""{"Arial"}""><span style=""font-size:{"10"}pt"">{WebUtility.HtmlEncode(inTextToAdd)}</span></font></div>";
                // Inserts before the first '</body>' found case-insensitively, so the closing tags
                // stay after the new block.
                inHTML = inHTML.Insert(inHTML.ToLower().IndexOf(@"</body>"), inTextToAdd);
            }
            return inHTML;
        }

        /// <summary>
        /// Добавляет URL текст
        /// </summary>
        /// <param name="inHTML"></param>
        /// <param name="inUrlToAdd"></param>
        /// <returns></returns>
        public static string AddUrlTextToHTML(string inHTML, string inUrlToAdd)
        {
            if (string.IsNullOrWhiteSpace(inHTML))
            {
                return inHTML;
            }

            inHTML = ConvertTextToHTML(inHTML); // преобразовываем данные поля NOTES в разметку HTML
            if (inHTML.ToLower().Contains(@"</body>")) // если размечено
            {
                // The encoded URL serves both as the href and as the visible link text.
                var encodedUrl = WebUtility.HtmlEncode(inUrlToAdd);
                inUrlToAdd = $@"<a href=""{encodedUrl}"">{encodedUrl}</a>";
                inUrlToAdd = $@"<div align=""{"left"}""><font face=""{"Arial"}""><span style=""font-size:{"10"}pt"">{inUrlToAdd}</span></font></div>";
                inHTML = inHTML.Insert(inHTML.ToLower().IndexOf(@"</body>"), inUrlToAdd);
            }
            return inHTML;
        }

        /// <summary>
        /// Добавляет одну HTML разметку в другой
        /// </summary>
        /// <param name="inHTML"></param>
        /// <param name="inHTMLTextToAdd"></param>
        /// <returns></returns>
        public static string ConcatHTML(string inHTML, string inHTMLTextToAdd)
        {
            if (string.IsNullOrWhiteSpace(inHTML))
            {
                return inHTML;
            }
            inHTML = ConvertTextToHTML(inHTML); // преобразовываем данные поля NOTES в разметку HTML
            // A null second part becomes empty, so the searches below do not fail.
            inHTMLTextToAdd = ConvertTextToHTML(inHTMLTextToAdd) ?? string.Empty;
            if (inHTML.ToLower().Contains(@"</body>")) // если размечено
            {
                // Everything from the first </body> onward is cut. The closing tags return at the
                // end of bodyText.
                inHTML = inHTML.Substring(0, inHTML.ToLower().IndexOf(@"</body>")); // добавляем вниз

                int indexBody = inHTMLTextToAdd.ToLower().IndexOf(@"<body");
                // Moves just past the '>' of the <body...> tag. A whitespace-only second part,
                // returned unwrapped, contains neither, so indexBody becomes 0 and it is kept
                // whole.
                indexBody = inHTMLTextToAdd.IndexOf(">", indexBody + 1) + 1;
                var bodyText = inHTMLTextToAdd.Substring(indexBody);

                // Example: joining wrapped 'a' and 'b' gives a's envelope up to its div, then
                // '<br/><br/>', then b's div and b's '</body></html>'.
                inHTML = $"{inHTML}<br/><br/>{bodyText}";
            }
            return inHTML;
        }
    }
}
