/*
 * Converts plain text into a minimal RTF document, and hands the reverse conversion to an injected
 * package. PlainTextToRtf turns line breaks into a temporary "<br>" marker, escapes RTF control
 * characters, swaps the listed accented letters for hex escapes, then wraps the result in a fixed
 * header.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;

namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    public static class RTFHelper
    {
        /// <summary>
        /// Returns "" for null or empty text; otherwise each listed letter becomes a
        /// backslash-apostrophe hex escape.
        /// </summary>
        private static string EncodeCharacters(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }

            return text.Replace("ą", "\\'b9")
                .Replace("ć", "\\'e6")
                .Replace("ę", "\\'ea")
                .Replace("ł", "\\'b3")
                .Replace("ń", "\\'f1")
                .Replace("ó", "\\'f3")
                .Replace("ś", "\\'9c")
                .Replace("ź", "\\'9f")
                .Replace("ż", "\\'bf")
                .Replace("Ą", "\\'a5")
                .Replace("Ć", "\\'c6")
                .Replace("Ę", "\\'ca")
                .Replace("Ł", "\\'a3")
                .Replace("Ń", "\\'d1")
                .Replace("Ó", "\\'d3")
                .Replace("Ś", "\\'8c")
                .Replace("Ź", "\\'8f")
                .Replace("Ż", "\\'af");

        }

        public static string PlainTextToRtf(string plainText)
        {

            if (string.IsNullOrEmpty(plainText))
            {
                return "";
            }

            // Environment.NewLine is replaced first so that pair counts as one break before lone
            // \r and \n are handled. One space directly after a break is then dropped.
            var converted = plainText.Replace(System.Environment.NewLine, "<br>");
            converted = converted.Replace("\r", "<br>");
            converted = converted.Replace("\n", "<br>");
            converted = converted.Replace("<br> ", "<br>");

            // Backslashes are doubled before braces are escaped and letters are encoded, so the
            // backslashes those later steps add stay single.
            converted = converted.Replace("\\", "\\\\")
                        .Replace("{", "\\{")
                        .Replace("}", "\\}");

            converted = EncodeCharacters(converted);

            return (@"{\rtf1\ansi" +
                    @"\ansicpg1250" +
                    @"\deff0" +
                    @"{\fonttbl\f0\fswiss Helvetica;}" +
                    @"\f0" +
                    @"\pard " +
                    converted.Replace("<br>", @"\par\r\n ") +
                    " }");

        }


        public async static Task<string> PlainTextFromRtf(IPackRtf packRtf, DbContext context, string rtfText)
        {
            // The package gets the context, the RTF text and a fixed third argument of 1.
            int x = 1;
            return await packRtf.Gettext_NortfAsync(context, rtfText, x);
        }

    }
}
