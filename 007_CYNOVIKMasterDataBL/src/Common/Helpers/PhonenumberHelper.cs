/*
 * Converts between a semicolon-separated phone number string and a list of Phonenumber objects,
 * where a segment's position sets its type and an optional bracketed suffix holds its description.
 * ValueToPhonenumberList parses the string, and PhonenumberListToString rebuilds it, re-parsing
 * the original string to fill numbers or descriptions left null in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static class PhonenumberHelper
{
    public static List<Phonenumber> ValueToPhonenumberList(string value)
    {
        List<Phonenumber> result = new List<Phonenumber>();
        if (!string.IsNullOrWhiteSpace(value))
        {
            // Position i in the split becomes type i + 1, so blank segments add no entry but still
            // use up their type: "111;;333" gives types 1 and 3.
            string[] array = value.Split(';');
            for (int i = 0; i < array.Length; i++)
            {
                string text = array[i];
                if (!string.IsNullOrWhiteSpace(text))
                {
                    Phonenumber phonenumber = new Phonenumber
                    {
                        Type = (Phonenumbertyp)(i + 1),
                        Number = text,
                        Description = ""
                    };
                    // Number is the text before the first '[' and Description is the rest with its
                    // brackets removed, so "0123[Office]" gives "0123" and "Office"; without a
                    // bracket Description stays "".
                    if (text.IndexOf('[') > -1)
                    {
                        phonenumber.Number = text[..text.IndexOf('[')];
                        phonenumber.Description = ((phonenumber.Number != "")
                            ? text.Replace(phonenumber.Number, "").Replace("[", "").Replace("]", "")
                            : text.Replace("[", "").Replace("]", ""));
                    }

                    result.Add(phonenumber);
                }
            }
        }

        return result;
    }

    public static string PhonenumberListToString(List<Phonenumber> items, string original = null)
    {
        // With no items, the original string is returned unchanged if it is not blank.
        if (items == null || items.Count == 0)
        {
            if (string.IsNullOrWhiteSpace(original))
            {
                return "";
            }

            return original;
        }

        Phonenumber phonenumber = items.MaxBy((Phonenumber q) => q.Type);
        if (phonenumber == null)
        {
            return "";
        }

        string text = "";
        int type = (int)phonenumber.Type;
        // Every type from 1 up to the highest one present gets a slot, left empty when no item has
        // that type, so items of types 1 and 3 give "a;;c".
        for (int i = 1; i <= type; i++)
        {
            string text2 = "";
            Phonenumber phonenumber2 = items.Find((Phonenumber q) => (int)q.Type == i);
            if (phonenumber2 != null)
            {
                text2 = phonenumber2.Number;
                // A null Number is taken from the original string's entry of the same type; a null
                // Description likewise takes the original's, while an empty one writes no
                // brackets.
                if (text2 == null && !string.IsNullOrWhiteSpace(original))
                {
                    Phonenumber phonenumber3 = ValueToPhonenumberList(original)?.Find((Phonenumber q) => (int)q.Type == i);
                    if (phonenumber3 != null)
                    {
                        text2 = phonenumber3.Number;
                    }
                }

                if (phonenumber2.Description == null)
                {
                    if (!string.IsNullOrWhiteSpace(original))
                    {
                        Phonenumber phonenumber4 = ValueToPhonenumberList(original)?.Find((Phonenumber q) => (int)q.Type == i);
                        if (phonenumber4 != null)
                        {
                            text2 = text2 + "[" + phonenumber4.Description + "]";
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(phonenumber2.Description))
                {
                    text2 = text2 + "[" + phonenumber2.Description + "]";
                }
            }

            text = text + text2 + ";";
        }

        return text.TrimEnd(';');
    }
}
