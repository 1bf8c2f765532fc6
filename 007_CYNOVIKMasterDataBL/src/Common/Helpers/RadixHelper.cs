/*
 * Static helpers for the master-data layer. They cover year-code lookup and cleanup, register
 * lookup, language resolution, reading user-defined property values, a reversible hex password
 * encoding, and staging text rows. GetJahr picks the year row type from the company's
 * VerschobenesJahr flag. GetUserProperty tries a preloaded list first, as produced by
 * GetUserProperties, then packUty, and then GetUserPropertyInternal, which falls back from the
 * user to the user's group. Stored property values carry a type prefix or a WHERE marker, and
 * GetUserProperties and GetUserPropertyInternal strip them the same way. SetTextWithoutSave only
 * adds or changes tracked entities, so the caller must save the context.
 */
using System.Text;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Dtos;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public class RadixHelper
{
    /// <summary>
    /// Collapses a dash-separated segment whose two 4-character halves match, so "AB-12341234-7"
    /// becomes "AB-1234-7". Only the first such segment is used. The replacement searches for
    /// "-segment-", so a doubled segment at the very start or end of the code has no dash on one
    /// side and is left unchanged.
    /// </summary>
    public static string GetCodeWithoutDoubleYear(string code)
    {
        var result = code;

        var doubleCode = "";
        var correctCode = "";
        var split = code.Split('-');
        try
        {
            foreach (var item in split)
            {
                if (item.Length == 8 && item.Substring(0, 4) == item.Substring(4, 4))
                {
                    doubleCode = $"-{item}-";
                    correctCode = $"-{item.Substring(0, 4)}-";
                    break;
                }
            }
        }
        catch { }

        if (!String.IsNullOrWhiteSpace(doubleCode) && !String.IsNullOrWhiteSpace(correctCode))
        {
            result = result.Replace(doubleCode, correctCode);
        }

        return result;
    }
    public static async Task<string> GetCurrentRadixYear(MasterDataContextReadOnly context, string companyId, CancellationToken cancellationToken)
    {
        var currentYear = DateTime.Today.Year;

        // First looks for the current calendar year written twice. If the company has no such row,
        // the next query falls back to the highest Kode by descending string order.
        var year = await context.Jahre.Where(q => q.FirmaID == companyId && q.Kode == $"{currentYear}{currentYear}").Select(q => new { q.ID, Kode = q.Kode.Trim() }).FirstOrDefaultAsync(cancellationToken);
        if (year == null)
        {
            year = await context.Jahre.Where(q => q.FirmaID == companyId).OrderByDescending(q => q.Kode).Select(q => new { q.ID, Kode = q.Kode.Trim() }).FirstOrDefaultAsync(cancellationToken);
        }

        // Returns the trimmed Kode, or an empty string when the company has no Jahre rows at all.
        return year != null ? year.Kode : "";
    }

    public static async Task<RegisterDb> GetRegister(MasterDataContext context, int art, List<string> registerIds, List<string> registerCodes, ICurrentUserResolverService currentUserResolverService, CancellationToken cancellationToken)
    {
        var companyId = currentUserResolverService.GetCompanyID();

        List<RegisterDb> list = null;
        // Codes take priority: when codes are given, registerIds is ignored. Codes are matched
        // against the trimmed Kode. If neither list has entries, no query runs and the guard below
        // throws.
        if (registerCodes?.Count > 0)
        {
            list = await context.Register.Where(q => q.FirmaID == companyId && q.Art == art && registerCodes.Contains(q.Kode.Trim())).ToListAsync(cancellationToken);
        }
        else if (registerIds?.Count > 0)
        {
            list = await context.Register.Where(q => q.FirmaID == companyId && q.Art == art && registerIds.Contains(q.ID)).ToListAsync(cancellationToken);
        }

        RegisterDb obj = null;
        if (list != null)
        {
            // When several rows match, the first one returned is used; the query sets no ordering.
            obj = list.FirstOrDefault();
        }
        Ardalis.GuardClauses.Guard.Against.Null(obj, "Register", "Register not found");

        return obj;
    }
    /// <summary>
    /// Gibt den Radixjahreskode zur datum zurück.
    /// Es wird das verschobene Jahr berücksichtigt
    /// </summary>
    /// <param name="context"></param>
    /// <param name="date"></param>
    /// <param name="currentUserResolverService"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    /// <exception cref="Exception"></exception>
    public static async Task<string> GetJahr(MasterDataContextReadOnly context, DateTime date, ICurrentUserResolverService currentUserResolverService, CancellationToken cancellationToken)
    {
        var jahr = "";
        var companyId = currentUserResolverService.GetCompanyID();
        var firm = await context.Firmen.Where(q => q.FirmaID == companyId).Select(q => new { q.FirmaID, q.VerschobenesJahr }).FirstOrDefaultAsync(cancellationToken);
        if (firm != null)
        {
            // Companies with VerschobenesJahr use Typ 2 year rows, the others Typ 1. The row whose
            // DatumBeginn..DatumEnde range includes the date, both ends inclusive, supplies the
            // Kode.
            var typ = firm.VerschobenesJahr ? 2 : 1;
            jahr = await context.Jahre.Where(q => q.FirmaID == companyId && q.Typ == typ && q.DatumBeginn <= date && q.DatumEnde >= date).Select(q => q.Kode).FirstOrDefaultAsync(cancellationToken);
        }
        // A missing company or no covering year range leaves jahr empty or null, so this guard
        // throws "Year not found".
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(jahr, "Year", "Year not found");
        return jahr;
    }
    /// <summary>
    /// Wandelt ein Datum im Format yyyymmdd in ein DateTime um.
    /// Ist es leer, wird das Belegdatum zurückgegeben
    /// </summary>
    /// <param name="dateAsString"></param>
    /// <param name="documentdate"></param>
    /// <returns></returns>
    public static DateTime yyyymmddToDateTime(string dateAsString, DateTime documentdate)
    {
        // Characters 0-3 are read as the year, 4-5 as the month and 6-7 as the day. Input shorter
        // than 8 characters or containing non-digits throws, and an impossible date makes the
        // DateTime constructor throw. A whitespace-only string returns documentdate.
        if (!String.IsNullOrWhiteSpace(dateAsString))
        {
            var year = Convert.ToInt32(dateAsString.Substring(0, 4));
            var month = Convert.ToInt32(dateAsString.Substring(4, 2));
            var day = Convert.ToInt32(dateAsString.Substring(6, 2));

            return new DateTime(year, month, day);
        }
        return documentdate;
    }
    public static async Task<UserLanguage> GetUserLanguage(UserContextReadOnly context, UserLanguage language, string userId, CancellationToken cancellationToken)
    {
        // An explicitly passed language always wins; only Undefined triggers the database lookup.
        if (language != UserLanguage.Undefined)
        {
            return language;
        }

        if (!String.IsNullOrWhiteSpace(userId))
        {
            var langid = await context.Benutzer.Where(q => q.ID == userId).Select(q => q.SprID).FirstOrDefaultAsync(cancellationToken);
            // SprID is compared as a 3-character value with a trailing space. An unpadded "DE", an
            // unknown ID, a missing user or a blank userId all end in the German default.
            // ConvertLanguage below defaults to English instead.
            if (langid == "DE ")
            {
                return UserLanguage.German;
            }
            else if (langid == "IT ")
            {
                return UserLanguage.Italian;
            }
            else if (langid == "EN ")
            {
                return UserLanguage.English;
            }
        }

        return UserLanguage.German;
    }

    /// <summary>
    /// Gibt die Userdefinedpropertywerte zurück
    /// </summary>
    /// <param name="userContext"></param>
    /// <param name="viewContext"></param>
    /// <param name="packUty"></param>
    /// <param name="firmaId"></param>
    /// <param name="userId"></param>
    /// <param name="userDefCode"></param>
    /// <param name="idField"></param>
    /// <param name="properties"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public static async Task<string> GetUserProperty(UserContext userContext, ViewContext viewContext, IPackUty packUty, string firmaId, string userId, string userDefCode, string idField, List<UserPropertyDto> properties = null, CancellationToken cancellationToken = default)
    {
        // Codes are matched case-insensitively after trimming. A hit returns its value even when
        // that value is empty, so the database is not consulted.
        var property = properties?.FirstOrDefault(q => q.Code.Trim().ToUpper() == userDefCode.Trim().ToUpper());
        if (property != null)
        {
            var result = (!String.IsNullOrEmpty(property.PropertyValue)) ? property.PropertyValue : "";
            // With idField given, a value of "C" plus exactly 14 characters becomes a condition,
            // e.g. "CABCDEFGHIJKLMN" with idField "ID" gives "ID = 'ABCDEFGHIJKLMN'".
            if (!String.IsNullOrWhiteSpace(idField) && result.StartsWith("C") && result.Substring(1).Length == 14)
            {
                result = $"{idField} = '{result.Substring(1)}'";
            }
            return result;
        }

        string benutzerwhere = "";
        if (!string.IsNullOrWhiteSpace(idField))
        {
            benutzerwhere = await packUty.Getbenpropwhere1Async(userContext, firmaId, userId, userDefCode, idField);
        }
        else
        {
            benutzerwhere = await packUty.Getbenpropwhere2Async(userContext, firmaId, userId, userDefCode);
        }
        // The view-based lookup runs only when packUty returns blank. It reads the user's own
        // value first (readFromGroup false) and may fall back to the user's group.
        if (string.IsNullOrWhiteSpace(benutzerwhere))
        {
            benutzerwhere = await GetUserPropertyInternal(userContext, viewContext, firmaId, false, userId, userDefCode, cancellationToken);
        }
        return benutzerwhere;
    }

    public static async Task<List<UserPropertyDto>> GetUserProperties(UserContext userContext, string companyId, string userId, string userGroupId, string sqlFiltering, CancellationToken cancellationToken)
    {
        // Property metadata rows start with empty UserId, GroupId and PropertyValue, which the
        // loops below fill in. sqlFiltering is appended as written as the WHERE clause.
        var sql = "select Benutzerdefproperties.Bendefid as Id, ";
        sql += "Benutzerdefproperties.Bendefkode as Code, ";
        sql += "Benutzerdefproperties.Bendeffieldtyp as FieldType,   ";
        sql += "Benutzerdefproperties.Bendeffieldlaenge as FieldLength, ";
        sql += "Benutzerdefproperties.Bendeffielddezimal as FieldDecimal,  ";
        sql += "Benutzerdefproperties.Bendeffieldspecinfo as FieldSpecInfo, ";
        sql += "Benutzerdefproperties.Bendeffieldwerttyp as ValueType,  ";
        sql += "'' as UserId, '' as GroupId, '' as PropertyValue  ";
        sql += "from Benutzerdefproperties ";
        if (!string.IsNullOrWhiteSpace(sqlFiltering))
        {
            sql += $" where {sqlFiltering} ";
        }

        var properties = await userContext.Database.SqlQueryRaw<UserPropertyDto>(sql).ToListAsync(cancellationToken);

        // With no matching definitions, an empty list is returned and BenutzerProperties is not
        // queried.
        if (!properties.Any())
        {
            return new List<UserPropertyDto>();
        }
        var propertyIds = properties.Select(q => q.Id).ToList();

        // Loads the stored values for this company that belong to either this user or this user
        // group, limited to the definitions found above.
        var benutzerproperties = await userContext.BenutzerProperties.Where(q => propertyIds.Contains(q.BenDefID) && q.FirmaID == companyId && (q.BenID == userId || q.BenGrpID == userGroupId)).Select(q => new { Id = q.BenDefID, q.BenID, q.BenGrpID, PropertyValue = q.Wert }).ToListAsync(cancellationToken);

        // User-specific values are applied before group values. setValue only fills a still-empty
        // PropertyValue, so a user's value wins over the group's. Blank stored values are skipped
        // and never block the group value.
        foreach (var item in benutzerproperties.Where(q => !String.IsNullOrWhiteSpace(q.BenID)))
        {
            if (!String.IsNullOrWhiteSpace(item.PropertyValue))
            {
                setValue(item.Id, item.BenID, "", item.PropertyValue);
            }
        }
        foreach (var item in benutzerproperties.Where(q => !String.IsNullOrWhiteSpace(q.BenGrpID)))
        {
            if (!String.IsNullOrWhiteSpace(item.PropertyValue))
            {
                // Group values record the requesting userId together with the group ID.
                setValue(item.Id, userId, item.BenGrpID, item.PropertyValue);
            }
        }

        return properties;

        void setValue(string id, string userIdToSet, string userGroupIdToSet, string propertyValue)
        {
            var property = properties.FirstOrDefault(q => q.Id == id);
            if (property != null && String.IsNullOrWhiteSpace(property.PropertyValue))
            {
                var value = propertyValue;
                // When the value contains the "CWHERE§~2C" marker, it is reduced to the text after
                // the marker, up to the next "§~1" or to the end if there is none.
                var firstIndex = value.IndexOf("CWHERE§~2C");
                if (firstIndex != -1)
                {
                    firstIndex += "CWHERE§~2C".Length;
                    value = value.Substring(firstIndex);

                    var lastIndex = value.IndexOf("§~1");
                    if (lastIndex != -1)
                    {
                        value = value.Substring(0, lastIndex);
                    }
                }
                else if (value.StartsWith("C"))
                {
                    // A leading C is dropped. This test comes before the field-spec test, so a
                    // C-prefixed value is never mapped to TRUE or FALSE.
                    value = value.Substring(1);
                }
                else if (property.FieldSpecInfo == "FSARRAYYESNOUNDEFINED")
                {
                    // For FSARRAYYESNOUNDEFINED the first character is dropped whatever it is.
                    // Then "1" becomes TRUE, "2" becomes FALSE, and any other value, such as "0",
                    // stays as the digit.
                    value = value.Substring(1);
                    if (value == "1")
                    {
                        value = "TRUE";
                    }
                    else if (value == "2")
                    {
                        value = "FALSE";
                    }
                }
                else if (value.StartsWith("N"))
                {
                    value = value.Substring(1);
                }
                else if (value.StartsWith("L"))
                {
                    // L values are booleans. Under FieldSpecInfo starting with FSDEFAULTYESNO the
                    // sense is inverted: "0" gives TRUE and anything else FALSE. Other L fields
                    // give TRUE only for "1".
                    value = value.Substring(1);
                    if (property.FieldSpecInfo.StartsWith("FSDEFAULTYESNO"))
                    {
                        if (value == "0")
                        {
                            value = "TRUE";
                        }
                        else
                        {
                            value = "FALSE";
                        }
                    }
                    else if (value == "1")
                    {
                        value = "TRUE";
                    }
                    else
                    {
                        value = "FALSE";
                    }
                }
                // Values with none of the recognised prefixes or markers are stored unchanged.
                property.PropertyValue = value;
                property.UserId = userIdToSet;
                property.GroupId = userGroupIdToSet;
            }
        }
    }


    public static async Task<string> GetUserPropertyInternal(UserContext userContext, ViewContext viewContext, string firmaId, bool readFromGroup, string fkId, string benDefCode, CancellationToken cancellationToken)
    {
        var benutzerwhere = "";

        // The code match is trimmed and case-insensitive, like the list match in GetUserProperty.
        var query = viewContext.ViewBenutzerproperties
            .Where(q =>
            q.Firmaid == firmaId
            && q.Bendefkode.Trim().ToUpper() == benDefCode.Trim().ToUpper());
        if (readFromGroup)
        {
            query = query.Where(q => q.Bengrpid == fkId);
        }
        else
        {
            query = query.Where(q => q.Benid == fkId);
        }
        var property = await query.Select(q => new { Value = q.Benpropwert, Fieldspecinfo = q.Bendeffieldspecinfo }).FirstOrDefaultAsync(cancellationToken);
        // A row that exists with a blank value is returned as it is and does not fall back to the
        // group; only a missing row does.
        if (property != null)
        {
            benutzerwhere = property.Value;
            if (!string.IsNullOrWhiteSpace(benutzerwhere))
            {
                var pos = benutzerwhere.IndexOf("CWHERE§~2C");
                if (pos != -1)
                {
                    pos += ("CWHERE§~2C").Length;
                    benutzerwhere = benutzerwhere.Substring(pos);
                    var endpos = benutzerwhere.IndexOf("§~1");
                    if (endpos != -1)
                    {
                        // Uses the same decoding as setValue in GetUserProperties; see there for
                        // each prefix.
                        benutzerwhere = benutzerwhere.Substring(0, endpos);
                    }
                }
                else if (benutzerwhere.StartsWith("C"))
                {
                    benutzerwhere = benutzerwhere.Substring(1);
                }
                else if (property.Fieldspecinfo == "FSARRAYYESNOUNDEFINED")
                {
                    benutzerwhere = benutzerwhere.Substring(1);
                    if (benutzerwhere == "1")
                    {
                        benutzerwhere = "TRUE";
                    }
                    else if (benutzerwhere == "2")
                    {
                        benutzerwhere = "FALSE";
                    }
                }
                else if (benutzerwhere.StartsWith("N"))
                {
                    benutzerwhere = benutzerwhere.Substring(1);
                }
                else if (benutzerwhere.StartsWith("L"))
                {
                    benutzerwhere = benutzerwhere.Substring(1);
                    if (property.Fieldspecinfo.StartsWith("FSDEFAULTYESNO"))
                    {
                        if (benutzerwhere == "0")
                        {
                            benutzerwhere = "TRUE";
                        }
                        else
                        {
                            benutzerwhere = "FALSE";
                        }
                    }
                    else if (benutzerwhere == "1")
                    {
                        benutzerwhere = "TRUE";
                    }
                    else
                    {
                        benutzerwhere = "FALSE";
                    }
                }
            }
        }
        else
        {
            // A user without a row retries once with the user's BenGrpID and readFromGroup true.
            // The group call never recurses again, so there are at most two view lookups plus one
            // Benutzer query.
            if (!readFromGroup)
            {
                var benutzer = await userContext.Benutzer.Where(q => q.ID == fkId).Select(q => new { q.ID, q.BenGrpID }).FirstOrDefaultAsync(cancellationToken);
                if (benutzer != null && !String.IsNullOrWhiteSpace(benutzer.BenGrpID))
                {
                    benutzerwhere = await GetUserPropertyInternal(userContext, viewContext, firmaId, true, benutzer.BenGrpID, benDefCode, cancellationToken);
                }
            }
        }

        return benutzerwhere;
    }

    public static string DecryptPassword(string password)
    {
        if (String.IsNullOrEmpty(password))
        {
            return "";
        }
        var result = new StringBuilder();

        // Each pair of hex digits is one encoded value. Odd values get 255 added before halving,
        // which undoes the encoder's subtract-255 step. For example, "91" is 145, which is odd, so
        // it becomes 400 and then 200, while "82" is 130, which halves to 65. An odd-length string
        // throws at Substring.
        for (var i = 0; i < password.Length; i += 2)
        {
            var x = Convert.ToInt32(password.Substring(i, 2), 16);
            if ((x % 2) != 0)
            {
                x += 255;
            }
            x >>= 1;
            result.Append(Encoding.GetEncoding("windows-1252").GetString(new byte[] { (byte)x }));
        }

        // Bytes are decoded as windows-1252, and trailing spaces from the encoder's 25-character
        // padding are trimmed.
        return result.ToString().TrimEnd();
    }

    public static string EncryptPassword(string password)
    {
        // Shorter passwords are padded with spaces to 25 characters; longer ones keep their full
        // length, since length is reset to the padded length.
        int length = 25;
        string result = "";
        if (password.Length < length)
        {
            password = password.PadRight(length);
        }
        length = password.Length;
        if (password.Length < length)
        {
            length = password.Length;
        }

        char[] passwordArray = password.ToCharArray();

        int i = 0;
        do
        {
            // Each code is doubled, and 255 is subtracted when the result exceeds 255. 'A' (65)
            // becomes 130, written "82"; code 200 becomes 400, then 145, written "91". Codes under
            // 128 give even values and codes 128-255 give odd ones, which is how DecryptPassword
            // tells them apart.
            var y = Asc(passwordArray[i]) << 1;
            if (y > 255)
            {
                y = y - 255;
            }
            var hex = y.ToString("X");
            if (hex.Length > 2)
            {
                // A code of 256 or more that Asc does not bring into byte range gives three hex
                // digits (256 gives 257, "101") and raises this exception.
                throw new Exception("Ratio error");
            }
            // Values below 16 are left-padded with zero so every character takes exactly two hex
            // digits.
            while (hex.Length < 2)
            {
                hex = "0" + hex;
            }
            result = result + hex;
            i++;
        } while (i != length);

        return result;
    }

    static int Asc(char c)
    {
        int uc = c;
        // Codes below 128 are used as they are. Higher characters are mapped to their windows-1252
        // byte, keeping most of them in the 128-255 range the encoding expects.
        if (uc >= 128)
        {
            byte[] bytes = new byte[2];
            if (Encoding.GetEncoding("windows-1252").GetBytes(new char[] { c }, 0, 1, bytes, 0) == 1)
            {
                uc = bytes[0];
            }
            else
            {
                uc = (bytes[0] << 16) | bytes[1];
            }
        }
        return uc;
    }

    public static UserLanguage ConvertLanguage(string sprIdRadix)
    {
        if (String.IsNullOrWhiteSpace(sprIdRadix))
        {
            return UserLanguage.English;
        }

        // The match is trimmed and case-insensitive, so "DE " and "de" both give German. Blank or
        // unknown codes give English, unlike the German default in GetUserLanguage.
        switch (sprIdRadix.Trim().ToLower())
        {
            case "de":
                return UserLanguage.German;
            case "it":
                return UserLanguage.Italian;
            default:
                return UserLanguage.English;
        }
    }

    public static async Task<string> SetTextWithoutSave(MasterDataContext context, string companyId, string textId, string sprId, int typ, string text, CancellationToken cancellationToken)
    {
        // Rows are keyed by ID plus the SprID padded to 3 characters, matching the padded language
        // codes used elsewhere.
        var texte = await context.Texte.Where(q => q.ID == textId && q.SprID == sprId.PadRight(3)).FirstOrDefaultAsync(cancellationToken);
        if (texte == null)
        {
            // A missing row with a blank textId gets a new ID: companyId followed by the next
            // value read from TEXTE_SEQ_VO through raw SQL. A missing row with a given textId is
            // created under that ID.
            if (String.IsNullOrWhiteSpace(textId))
            {
                var prefix = companyId;
                var sequence = await context.Database.SqlQueryRaw<string>("Select TEXTE_SEQ_VO() as value from dual").FirstOrDefaultAsync(cancellationToken);
                textId = prefix + sequence;
            }
            texte = new TexteDb { ID = textId, FirmaID = companyId, Typ = typ, SprID = sprId.PadRight(3) };
            // The row is only added to the change tracker. Nothing is saved here, so the caller
            // must save the context for the new row or the changed Text to persist.
            context.Texte.Add(texte);
        }
        texte.Text = text;
        // Returns the existing, given or generated ID so that callers can link the text before
        // saving.
        return texte.ID;
    }
}
