/*
 * Rewrites decimal character references into named HTML entities, for example "&#228;" into
 * "&auml;". The constructor fills a lookup table once per instance. Encode applies every entry to
 * the text as a plain, case-sensitive string replacement; nothing is parsed, so only exact key
 * matches change. HtmlHelper.GetHTMLText creates an instance on each call and feeds it the output
 * of WebUtility.HtmlEncode.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace JalraRo.Common
{
    /// <summary>
    /// Has no access modifier, so it is internal to this assembly; its only state is the table,
    /// which is not changed after the constructor.
    /// </summary>
    class HtmlCharacterConverter
    {
        /// <summary>
        /// Maps each key, written as "&amp;#" plus decimal digits plus ";", to a named entity.
        /// Dictionary.Add throws ArgumentException on a repeated key, so each numeric form can be
        /// listed only once.
        /// </summary>
        private Dictionary<string, string> criticals = new Dictionary<string, string>();

        public HtmlCharacterConverter()
        {
            // Keys are exact numeric forms as HtmlEncode writes them. Decimal only, so hex
            // references such as "&#xA0;" are left as they are.
            criticals.Add("&#39;", "&apos;");
            // Keys 160 through 255 cover the Latin-1 range that WebUtility.HtmlEncode writes as
            // decimal references, so accented letters and symbols in encoded text end up in named
            // form.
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
            // Entries from here on lie above the Latin-1 range. They are matched the same way, so
            // they change only text that already holds these exact decimal references.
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
        /// Entry order does not matter: each key is a complete reference ending in ";", so no key
        /// lies inside another, and no value contains "&amp;#", so one replacement cannot create a
        /// new match. For example, "&amp;#169; &amp;#233;" becomes "&amp;copy; &amp;eacute;", while
        /// "&amp;#0233;" stays as it is.
        /// </summary>
        public string Encode(string text)
        {
            // A null text gives an empty builder, so Encode returns "" rather than null.
            var textSB = new StringBuilder(text);

            foreach(var item in criticals)
            {
                // StringBuilder.Replace works in place and returns the same builder, so the
                // assignment only keeps the reference.
                textSB = textSB.Replace(item.Key, item.Value);
            }


            return textSB.ToString();
        }
    }
}
