/*
 * Converts between a semicolon-separated email string and a list of Email value objects. A slot's
 * position gives its type: slot 1 is type 1, slot 2 is type 2, and so on. An optional bracketed
 * suffix holds the description. ValueToEmailList parses the string. EmailListToString rebuilds it
 * by position and can fall back to an original string for addresses or descriptions that are null.
 */
namespace CYNOVIK.MasterData.BL.Common.Helpers;

using Enums;
using ValueObjects;

public static class EmailHelper
{
    public static List<Email> ValueToEmailList(string? value)
    {
        var result = new List<Email>();

        if (!string.IsNullOrWhiteSpace(value))
        {
            var values = value.Split(';');

            // The type comes from the index, and empty slots still count. So "a@x;;b@y" yields
            // types 1 and 3.
            for (int i = 0; i < values.Length; i++)
            {
                var val = values[i];
                if (!string.IsNullOrWhiteSpace(val))
                {
                    var item = new Email
                    {
                        Type = (Emailtyp)(i + 1),
                        Address = val,
                        Description = ""
                    };

                    // For "a@x[Work]" this gives Address "a@x" and Description "Work". For
                    // "[Work]" the Address becomes "" and the Description is the whole text with
                    // its brackets removed.
                    if (val.IndexOf('[') > -1)
                    {
                        item.Address = val.Substring(0, val.IndexOf('['));
                        item.Description = item.Address != "" ? val.Replace(item.Address, "").Replace("[", "").Replace("]", "") : val.Replace("[", "").Replace("]", "");
                    }
                    result.Add(item);
                }
            }
        }

        return result;
    }

    public static string EmailListToString(List<Email> items, string? original = null)
    {
        // With no items, the original string is returned unchanged, or "" if it is blank.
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

        var maxEmail = items.MaxBy(q => q.Type);
        if (maxEmail == null)
        {
            return "";
        }

        var result = "";

        var maxNumTyp = (int)maxEmail.Type;
        // One slot is written for each type from 1 up to the highest present, so gaps become empty
        // slots and positions survive a round trip. Types 1 and 3 give "a;;b".
        for (var numTyp = 1; numTyp <= maxNumTyp; numTyp++)
        {
            var value = "";
            var mailItem = items.Find(q => (int)q.Type == numTyp);
            if (mailItem != null)
            {
                value = mailItem.Address;
                // Only a null Address, not an empty one, is taken from the same position in the
                // original.
                if (value == null && !string.IsNullOrWhiteSpace(original))
                {
                    var origItem = ValueToEmailList(original)?.Find(q => (int)q.Type == numTyp);
                    if (origItem != null)
                    {
                        value = origItem.Address;
                    }
                }
                // A null Description keeps the original's description, while an empty one writes
                // no brackets at all.
                if (mailItem.Description == null)
                {
                    if (!string.IsNullOrWhiteSpace(original))
                    {
                        var origDescr = ValueToEmailList(original)?.Find(q => (int)q.Type == numTyp);
                        if (origDescr != null)
                        {
                            value += $"[{origDescr.Description}]";
                        }
                    }

                }
                else if (!string.IsNullOrWhiteSpace(mailItem.Description))
                {
                    value += $"[{mailItem.Description}]";
                }
            }
            result += $"{value};";
        }
        // Trailing separators are trimmed, so empty slots at the end disappear.
        return result.TrimEnd(';');
    }
}
