// Part of the stand-in for the Oracle server (see README, Stand-ins): the project's package
// PackRtf.
using System.Text;

namespace Devart.Data.Oracle.Server.Packages;

internal static class PackRtf
{
    /// <summary>
    /// Groups whose text is no text of the document.
    /// </summary>
    private static readonly HashSet<string> Destinations = ["fonttbl", "colortbl", "stylesheet", "info", "pict", "header", "footer", "listtable", "listoverridetable", "generator"];

    /// <summary>
    /// The plain text of an RTF text: its characters (\'hh in the document's code page, \uN),
    /// without control words and the groups that hold no text; a paragraph or line break is a
    /// line break when p_Nzeilenumbruch is 1, else a blank; cut to p_Nmaximallength characters
    /// when that is given. A text that is no RTF stays as it is; NULL for none.
    /// </summary>
    public static string? Gettext_Nortf(ServerConnection session, string? p_Text, decimal? p_Nzeilenumbruch, decimal? p_Nmaximallength, decimal? p_Debug)
    {
        if (string.IsNullOrEmpty(p_Text) || !p_Text.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal))
        {
            return string.IsNullOrEmpty(p_Text) ? null : p_Text;
        }

        var lineBreak = p_Nzeilenumbruch == 1 ? "\r\n" : " ";
        var encoding = CodePagesEncodingProvider.Instance.GetEncoding(1252) ?? Encoding.Latin1;
        var text = new StringBuilder();
        var bytes = new List<byte>();
        // per open group: whether its text is skipped
        var skip = new Stack<bool>();
        var skipping = false;
        var unicodeSkip = 1;
        var pendingSkip = 0;

        void Flush()
        {
            if (bytes.Count > 0)
            {
                text.Append(encoding.GetString(bytes.ToArray()));
                bytes.Clear();
            }
        }

        void Append(string value)
        {
            if (pendingSkip > 0)
            {
                pendingSkip--;
                return;
            }
            if (!skipping)
            {
                Flush();
                text.Append(value);
            }
        }

        for (var i = 0; i < p_Text.Length; i++)
        {
            var c = p_Text[i];
            if (c == '{')
            {
                skip.Push(skipping);
                if (i + 2 < p_Text.Length && p_Text[i + 1] == '\\' && p_Text[i + 2] == '*')
                {
                    skipping = true;
                }
            }
            else if (c == '}')
            {
                skipping = skip.Count > 0 && skip.Pop();
            }
            else if (c == '\\' && i + 1 < p_Text.Length)
            {
                var next = p_Text[++i];
                if (next == '\'' && i + 2 < p_Text.Length)
                {
                    if (pendingSkip > 0)
                    {
                        pendingSkip--;
                    }
                    else if (!skipping)
                    {
                        bytes.Add(Convert.ToByte(p_Text.Substring(i + 1, 2), 16));
                    }
                    i += 2;
                }
                else if (!char.IsAsciiLetter(next))
                {
                    // \\ \{ \} and the other control symbols; \~ is a hard blank
                    if (next is '\\' or '{' or '}')
                    {
                        Append(next.ToString());
                    }
                    else if (next == '~')
                    {
                        Append(" ");
                    }
                    else if (next is '\r' or '\n')
                    {
                        Append(lineBreak);
                    }
                }
                else
                {
                    var start = i;
                    while (i < p_Text.Length && char.IsAsciiLetter(p_Text[i]))
                    {
                        i++;
                    }
                    var word = p_Text[start..i];
                    var numberStart = i;
                    if (i < p_Text.Length && (p_Text[i] == '-' || char.IsAsciiDigit(p_Text[i])))
                    {
                        i++;
                        while (i < p_Text.Length && char.IsAsciiDigit(p_Text[i]))
                        {
                            i++;
                        }
                    }
                    int? number = i > numberStart ? int.Parse(p_Text[numberStart..i]) : null;
                    // a blank ends the control word and belongs to it
                    if (i >= p_Text.Length || p_Text[i] != ' ')
                    {
                        i--;
                    }

                    switch (word)
                    {
                        case "par" or "line":
                            Append(lineBreak);
                            break;
                        case "tab":
                            Append("\t");
                            break;
                        case "ansicpg" when number != null:
                            encoding = CodePagesEncodingProvider.Instance.GetEncoding(number.Value) ?? encoding;
                            break;
                        case "uc" when number != null:
                            unicodeSkip = number.Value;
                            break;
                        case "u" when number != null:
                            Append(((char)(number.Value < 0 ? number.Value + 65536 : number.Value)).ToString());
                            pendingSkip = unicodeSkip;
                            break;
                        default:
                            if (Destinations.Contains(word))
                            {
                                skipping = true;
                            }
                            break;
                    }
                }
            }
            else if (c is not ('\r' or '\n'))
            {
                Append(c.ToString());
            }
        }
        Flush();

        var result = text.ToString().Trim();
        if (p_Nmaximallength > 0 && result.Length > p_Nmaximallength)
        {
            result = result[..(int)p_Nmaximallength.Value];
        }
        // Oracle knows no empty string: it is NULL.
        return result.Length == 0 ? null : result;
    }
}
