/*
 * Converts between a semicolon-separated fax string and a list of Faxnumber value objects. The
 * slot position decides the Faxnumbertyp, and an optional bracketed suffix is the description.
 * ValueToFaxnumberList parses the string. FaxnumberListToString writes it back by position and can
 * reuse an original string when a number or description is null.
 */
namespace CYNOVIK.MasterData.BL.Common.Helpers;

using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

public static class FaxnumberHelper
{
    public static List<Faxnumber> ValueToFaxnumberList(string? value)
    {
        var result = new List<Faxnumber>();

        if (!string.IsNullOrWhiteSpace(value))
        {
            var values = value.Split(';');

            // The type is the index plus one, and blank slots are skipped but keep their position.
            // So ";123" yields a single item of type 2.
            for (int i = 0; i < values.Length; i++)
            {
                var val = values[i];
                if (!string.IsNullOrWhiteSpace(val))
                {
                    var item = new Faxnumber
                    {
                        Type = (Faxnumbertyp)(i + 1),
                        Number = val,
                        Description = ""
                    };

                    // For "123[Office]" this gives Number "123" and Description "Office". If the
                    // text starts with '[', the Number is "" and the bracket-free text becomes the
                    // description.
                    if (val.IndexOf('[') > -1)
                    {
                        item.Number = val.Substring(0, val.IndexOf('['));
                        item.Description = item.Number != "" ? val.Replace(item.Number, "").Replace("[", "").Replace("]", "") : val.Replace("[", "").Replace("]", "");
                    }
                    result.Add(item);
                }
            }
        }

        return result;
    }

    public static string FaxnumberListToString(List<Faxnumber> items, string? original = null)
    {
        // An empty or null list returns the original untouched, or "" when the original is blank.
        if (items == null || items.Count == 0)
        {
            if (string.IsNullOrWhiteSpace(original))
            {
                return "";
            }
            else
            {
                return original;
            }
        }

        var maxFaxnumber = items.MaxBy(q => q.Type);
        if (maxFaxnumber == null)
        {
            return "";
        }

        var result = "";

        var maxNumTyp = (int)maxFaxnumber.Type;
        // Every type from 1 to the highest present gets a slot, and missing types stay empty.
        // Types 2 and 4 give ";a;;b".
        for (var numTyp = 1; numTyp <= maxNumTyp; numTyp++)
        {
            var value = "";
            var faxnumberItem = items.Find(q => (int)q.Type == numTyp);
            if (faxnumberItem != null)
            {
                value = faxnumberItem.Number;
                // Only a null Number, not an empty one, is copied from the same position in the
                // original.
                if (value == null && !string.IsNullOrWhiteSpace(original))
                {
                    var origItem = ValueToFaxnumberList(original)?.Find(q => (int)q.Type == numTyp);
                    if (origItem != null)
                    {
                        value = origItem.Number;
                    }
                }
                // A null Description reuses the original's bracketed description, while an empty
                // one adds no brackets.
                if (faxnumberItem.Description == null)
                {
                    if (!string.IsNullOrWhiteSpace(original))
                    {
                        var origDescr = ValueToFaxnumberList(original)?.Find(q => (int)q.Type == numTyp);
                        if (origDescr != null)
                        {
                            value += $"[{origDescr.Description}]";
                        }
                    }

                }
                else if (!string.IsNullOrWhiteSpace(faxnumberItem.Description))
                {
                    value += $"[{faxnumberItem.Description}]";
                }
            }
            result += $"{value};";
        }
        // Trailing separators are removed, so empty slots at the end are dropped.
        return result.TrimEnd(';');
    }
}
