/*
 * Rewrites numeric HTML character references into their named equivalents for
 * HtmlHelper.GetHTMLText, which calls it after WebUtility.HtmlEncode. The constructor fills a
 * fixed table that maps each numeric reference to a named reference. Encode then makes one
 * replacement pass over the whole string for each table entry. GetHTMLText creates a new instance
 * on every call, so the table is rebuilt each time and no state is shared between calls. Nothing
 * here decodes; HtmlHelper handles the reverse direction with WebUtility.HtmlDecode.
 */
using System.Collections.Generic;
using System.Text;

namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    /// <summary>
    /// Класс превращения спецсимволов в мнемоники и в обратную сторону для расширенных символов через коды
    /// </summary>
    internal class HtmlCharacterConverter
    {
        /// <summary>
        /// The key is the exact numeric reference text to find, including '&amp;#' and the closing
        /// ';'. The value is the named reference that replaces it. Dictionary.Add throws
        /// ArgumentException on a repeated key, so a duplicate key in the constructor would make
        /// every construction fail. Repeated values are allowed.
        /// </summary>
        private Dictionary<string, string> criticals = new Dictionary<string, string>();

        /// <summary>
        /// Инициализирует класс
        /// </summary>
        public HtmlCharacterConverter()
        {
            //http://www.w3.org/TR/REC-html32
            //http://www.w3.org/MarkUp/html3/latinextraa.html
            //http://htmlhelp.com/reference/html40/entities/latin1.html
            criticals.Add("&#39;", "&apos;");
            // WebUtility.HtmlEncode writes characters 160 to 255 as decimal references, so in
            // GetHTMLText these entries turn its output into named form, e.g. &#233; becomes
            // &eacute;. The apostrophe entry above pairs with HtmlEncode writing ' as &#39;.
            // GetHTMLText later turns the resulting &apos; back into a plain apostrophe.
            criticals.Add("&#160;", "&nbsp;");
            criticals.Add("&#161;", "&iexcl;");
            criticals.Add("&#162;", "&cent;");
            criticals.Add("&#163;", "&pound;");
            criticals.Add("&#164;", "&curren;");
            criticals.Add("&#165;", "&yen;");
            criticals.Add("&#166;", "&brvbar;");
            criticals.Add("&#167;", "&sect;");
            criticals.Add("&#168;", "&uml;");
            criticals.Add("&#169;", "&copy;");
            criticals.Add("&#170;", "&ordf;");
            criticals.Add("&#171;", "&laquo;");
            criticals.Add("&#172;", "&not;");
            criticals.Add("&#173;", "&shy;");
            criticals.Add("&#174;", "&reg;");
            criticals.Add("&#175;", "&macr;");
            criticals.Add("&#176;", "&deg;");
            criticals.Add("&#177;", "&plusmn;");
            criticals.Add("&#178;", "&sup2;");
            criticals.Add("&#179;", "&sup3;");
            criticals.Add("&#180;", "&acute;");
            criticals.Add("&#181;", "&micro;");
            criticals.Add("&#182;", "&para;");
            criticals.Add("&#183;", "&middot;");
            criticals.Add("&#184;", "&cedil;");
            criticals.Add("&#185;", "&sup1;");
            criticals.Add("&#186;", "&ordm;");
            criticals.Add("&#187;", "&raquo;");
            criticals.Add("&#188;", "&frac14;");
            criticals.Add("&#189;", "&frac12;");
            criticals.Add("&#190;", "&frac34;");
            criticals.Add("&#191;", "&iquest;");
            criticals.Add("&#192;", "&Agrave;");
            criticals.Add("&#193;", "&Aacute;");
            criticals.Add("&#194;", "&Acirc;");
            criticals.Add("&#195;", "&Atilde;");
            criticals.Add("&#196;", "&Auml;");
            criticals.Add("&#197;", "&Aring;");
            criticals.Add("&#198;", "&AElig;");
            criticals.Add("&#199;", "&Ccedil;");
            criticals.Add("&#200;", "&Egrave;");
            criticals.Add("&#201;", "&Eacute;");
            criticals.Add("&#202;", "&Ecirc;");
            criticals.Add("&#203;", "&Euml;");
            criticals.Add("&#204;", "&Igrave;");
            criticals.Add("&#205;", "&Iacute;");
            criticals.Add("&#206;", "&Icirc;");
            criticals.Add("&#207;", "&Iuml;");
            criticals.Add("&#208;", "&ETH;");
            criticals.Add("&#209;", "&Ntilde;");
            criticals.Add("&#210;", "&Ograve;");
            criticals.Add("&#211;", "&Oacute;");
            criticals.Add("&#212;", "&Ocirc;");
            criticals.Add("&#213;", "&Otilde;");
            criticals.Add("&#214;", "&Ouml;");
            criticals.Add("&#215;", "&times;");
            criticals.Add("&#216;", "&Oslash;");
            criticals.Add("&#217;", "&Ugrave;");
            criticals.Add("&#218;", "&Uacute;");
            criticals.Add("&#219;", "&Ucirc;");
            criticals.Add("&#220;", "&Uuml;");
            criticals.Add("&#221;", "&Yacute;");
            criticals.Add("&#222;", "&THORN;");
            criticals.Add("&#223;", "&szlig;");
            criticals.Add("&#224;", "&agrave;");
            criticals.Add("&#225;", "&aacute;");
            criticals.Add("&#226;", "&acirc;");
            criticals.Add("&#227;", "&atilde;");
            criticals.Add("&#228;", "&auml;");
            criticals.Add("&#229;", "&aring;");
            criticals.Add("&#230;", "&aelig;");
            criticals.Add("&#231;", "&ccedil;");
            criticals.Add("&#232;", "&egrave;");
            criticals.Add("&#233;", "&eacute;");
            criticals.Add("&#234;", "&ecirc;");
            criticals.Add("&#235;", "&euml;");
            criticals.Add("&#236;", "&igrave;");
            criticals.Add("&#237;", "&iacute;");
            criticals.Add("&#238;", "&icirc;");
            criticals.Add("&#239;", "&iuml;");
            criticals.Add("&#240;", "&eth;");
            criticals.Add("&#241;", "&ntilde;");
            criticals.Add("&#242;", "&ograve;");
            criticals.Add("&#243;", "&oacute;");
            criticals.Add("&#244;", "&ocirc;");
            criticals.Add("&#245;", "&otilde;");
            criticals.Add("&#246;", "&ouml;");
            criticals.Add("&#247;", "&divide;");
            criticals.Add("&#248;", "&oslash;");
            criticals.Add("&#249;", "&ugrave;");
            criticals.Add("&#250;", "&uacute;");
            criticals.Add("&#251;", "&ucirc;");
            criticals.Add("&#252;", "&uuml;");
            criticals.Add("&#253;", "&yacute;");
            criticals.Add("&#254;", "&thorn;");
            criticals.Add("&#255;", "&yuml;");
            // Entries from here cover code points above 255. Like all entries, they match only the
            // exact reference text with the semicolon included, so '&#8226' without ';', or any
            // hexadecimal form, is left unchanged.
            criticals.Add("&#8226;", "&bull;");
            criticals.Add("&#8242;", "&prime;");
            criticals.Add("&#8243;", "&Prime;");
            criticals.Add("&#8254;", "&oline;");
            criticals.Add("&#8260;", "&frasl;");
            criticals.Add("&#8472;", "&weierp;");
            criticals.Add("&#8465;", "&image;");
            criticals.Add("&#8476;", "&real;");
            criticals.Add("&#8482;", "&trade;");
            criticals.Add("&#8364;", "&euro;");
            criticals.Add("&#8501;", "&alefsym;");
            criticals.Add("&#9824;", "&spades;");
            criticals.Add("&#9827;", "&clubs;");
            criticals.Add("&#9829;", "&hearts;");
            criticals.Add("&#9830;", "&diams;");
            criticals.Add("&#8592;", "&larr;");
            criticals.Add("&#8593;", "&uarr;");
            criticals.Add("&#8594;", "&rarr;");
            criticals.Add("&#8595;", "&darr;");
            criticals.Add("&#8596;", "&harr;");
            criticals.Add("&#8629;", "&crarr;");
            criticals.Add("&#8656;", "&lArr;");
            criticals.Add("&#8657;", "&uArr;");
            criticals.Add("&#8658;", "&rArr;");
            criticals.Add("&#8659;", "&dArr;");
            criticals.Add("&#8660;", "&dArr;");
        }

        /// <summary>
        /// Возвращает мнемоники 
        /// </summary>
        /// <param name="text">Строка для перекодировки</param>
        /// <returns></returns>
        public string Encode(string text)
        {

            // A null text gives an empty builder, so Encode(null) returns an empty string rather
            // than null. The only caller in this document passes non-blank text.
            StringBuilder s = new StringBuilder(text);

            // Each entry scans the whole string once, so the cost grows with table size times text
            // length. The order of entries does not change the result: every value is a named
            // reference containing no '#', so no replacement can create a key that a later pass
            // would rewrite. Example: 'caf&#233; &#169;' becomes 'caf&eacute; &copy;'.
            foreach (KeyValuePair<string, string> keyValuePair in criticals)
            {
                // StringBuilder.Replace edits in place and returns the same builder, so s keeps
                // pointing at one builder throughout.
                s = s.Replace(keyValuePair.Key, keyValuePair.Value);
            }

            // Text with no matching reference comes back as an equal string.
            return s.ToString();

        }
    }
}
