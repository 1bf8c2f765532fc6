using Ardalis.GuardClauses;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using Microsoft.EntityFrameworkCore;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

/// <summary>
/// Various helper methods
/// </summary>
public static partial class CommonHelper
{
    /// <summary>
    /// Returns the language based on user language
    /// </summary>
    /// <param name="userLanguage"></param>
    /// <param name="bezeichnung1"></param>
    /// <param name="bezeichnung2"></param>
    /// <param name="bezeichnung3"></param>
    /// <returns></returns>
    public static string GetLanguageDescription(UserLanguage? userLanguage, string bezeichnung1, string bezeichnung2, string bezeichnung3)
    {
        string result = null;

        // At most one of these three checks can match, so their order does not matter. A blank
        // text for the chosen language falls through to the fallback below.
        if (userLanguage == UserLanguage.English && !string.IsNullOrWhiteSpace(bezeichnung3))
        {
            result = bezeichnung3;
        }
        if (userLanguage == UserLanguage.Italian && !string.IsNullOrWhiteSpace(bezeichnung2))
        {
            result = bezeichnung2;
        }
        if (userLanguage == UserLanguage.German && !string.IsNullOrWhiteSpace(bezeichnung1))
        {
            result = bezeichnung1;
        }

        // The fallback prefers text 1, then 2, then 3. If all three are blank, text 3 is returned
        // as is, and the result is null when text 3 is null.
        if (string.IsNullOrWhiteSpace(result))
        {
            result = !string.IsNullOrWhiteSpace(bezeichnung1)
                         ? bezeichnung1
                         : !string.IsNullOrWhiteSpace(bezeichnung2)
                             ? bezeichnung2
                             : bezeichnung3;
        }

        return result?.Trim();
    }

    /// <summary>
    /// Converts a radix int not containing Alpha (i.e. 0xffffff) to hex.
    /// </summary>
    /// <param name="rgbColor"></param>
    /// <returns></returns>
    public static string RadixRgbIntToHex(int? rgbColor)
    {
        // Null gives an empty string rather than a colour, so callers must handle "" as "no
        // colour".
        if (rgbColor == null)
            return "";

        // BitConverter follows machine byte order; on little-endian platforms bytes[0] is the
        // lowest byte and becomes red, so the stored value is read as 0x??BBGGRR. For example
        // 0x0000FF gives "#FF0000" and 0xFF0000 gives "#0000FF".
        var bytes = BitConverter.GetBytes(rgbColor.Value);
        // The top byte goes into alpha and is never written to the result, so only the low three
        // bytes affect the hex code.
        var color = System.Drawing.Color.FromArgb(bytes[3], bytes[0], bytes[1], bytes[2]);
        var r = color.R.ToString("X2");
        var g = color.G.ToString("X2");
        var b = color.B.ToString("X2");
        return "#" + r + g + b;
    }

    /// <summary>
    /// Does return the length of an int
    /// </summary>
    /// <param name="i"></param>
    /// <returns></returns>
    public static int IntLength(long i)
    {
        // Negative values are rejected instead of having their sign counted.
        if (i < 0)
            throw new ArgumentOutOfRangeException();
        // Log10(0) is negative infinity, so zero needs its own case and counts as one digit.
        if (i == 0)
            return 1;
        // The digit count is floor(log10(i)) + 1: 999 gives floor(2.9996) + 1 = 3, and 1000 gives
        // 3 + 1 = 4.
        return (int)Math.Floor(Math.Log10(i)) + 1;
    }


    /// <summary>
    /// Combines two strings if they are different
    /// </summary>
    /// <param name="first"></param>
    /// <param name="second"></param>
    /// <returns></returns>
    public static string CombineStringsIfNotSame(string first, string second)
    {
        first = !string.IsNullOrWhiteSpace(first) ? first.Trim() : "";
        second = !string.IsNullOrWhiteSpace(second) ? second.Trim() : "";

        // Inputs are trimmed and compared ignoring case. When they match, or when first is empty,
        // only second is returned; for example " Abc " and "abc" give "abc".
        if (string.IsNullOrWhiteSpace(first) ||
            string.Equals(first.ToLower(), second.ToLower(), StringComparison.OrdinalIgnoreCase))
        {
            return second;
        }

        return $"{first} - {second}";
    }

    /// <summary>
    /// Replaces Ä, Ö, Ü, ß with their ASCII equivalents
    /// </summary>
    /// <param name="input">Input string</param>
    /// <returns>Input string without German special characters</returns>
    public static string ReplaceGermanSpecialCharacters(this string input)
    {
        // The replacements are case-sensitive, so upper and lower forms each need their own
        // mapping. Every other character passes through unchanged.
        return input
            .Replace("Ä", "AE")
            .Replace("Ö", "OE")
            .Replace("Ü", "UE")
            .Replace("ä", "ae")
            .Replace("ö", "oe")
            .Replace("ü", "ue") 
            .Replace("ß", "ss"); 
    }

    /// <summary>
    /// Determines if an object is a number.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static bool IsNumber(this object value)
    {
        // Only boxed numeric primitives count as numbers. A nullable value boxes to its underlying
        // type or to null, while strings, char and enums return false.
        return value is sbyte        
               || value is byte      
               || value is short     
               || value is ushort    
               || value is int       
               || value is uint      
               || value is long      
               || value is ulong     
               || value is float     
               || value is double    
               || value is decimal;  
    }

    /// <summary>
    ///   <para>Gets the article id from the database by comparing the Kode</para>
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="companyId">The company unique identifier.</param>
    /// <param name="kode">The kode.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns></returns>
    public static async Task<string> GetArticleIdFromKode(MasterDataContext context, string companyId, string kode,
        CancellationToken cancellationToken)
    {
        var result = string.Empty;

        // A blank code skips the query and returns an empty string. A non-blank code that has no
        // match throws from the guard, so callers get either "" or a found id.
        if (!string.IsNullOrWhiteSpace(kode))
        {
            // Only the search code is upper-cased, while the stored code is just trimmed. A match
            // therefore depends on the stored code being upper case, or on the database comparison
            // ignoring case. The search is limited to the given company.
            result = await context.Artikel
                .Where(q => q.FirmaID == companyId
                            && q.Kode.Trim() == kode.Trim().ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.NullOrWhiteSpace(result, "Article", "Article not found with code:" + kode);
        }

        return result;
    }

    /// <summary>
    ///   <para>Gets the bank id from the database by comparing the kode</para>
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="companyId">The company unique identifier.</param>
    /// <param name="kode">The kode.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns></returns>
    public static async Task<string> GetBankFromKode(MasterDataContext context, string companyId, string kode,
        CancellationToken cancellationToken)
    {
        var result = string.Empty;

        if (!string.IsNullOrWhiteSpace(kode))
        {
            result = await context.Banken
                .Where(q => q.FirmaID == companyId
                            && q.Kode.Trim() == kode.Trim().ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.NullOrWhiteSpace(result, "Bank", "Bank not found with code:" + kode);
        }

        return result;
    }

    /// <summary>
    ///   <para>Gets the state id from the database by comparing the kode</para>
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="companyId">The company unique identifier.</param>
    /// <param name="kode">The kode.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns></returns>
    public static async Task<string> GetStateFromKode(ServicemanagementContext context, string companyId, string kode,
        CancellationToken cancellationToken)
    {
        var result = string.Empty;

        if (!string.IsNullOrWhiteSpace(kode))
        {
            result = await context.CallStati
                .Where(q => q.FirmaID == companyId
                            && q.Kode.Trim() == kode.Trim().ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.NullOrWhiteSpace(result, "State", "State not found with code:" + kode);
        }
        return result;
    }

    /// <summary>
    ///   <para>Gets the depot id from the database by comparing the kode</para>
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="companyId">The company unique identifier.</param>
    /// <param name="depot">The depot.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns></returns>
    public static async Task<string> GetDepotIdFromKode(MasterDataContext context, string companyId, string depot, CancellationToken cancellationToken)
    {
        var result = string.Empty;

        if (!string.IsNullOrWhiteSpace(depot))
        {
            result = await context.Depots
                .Where(q => q.FirmaID == companyId
                            && q.Kode.Trim() == depot.Trim().ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.NullOrWhiteSpace(result, "Depot", "Deposit not found with code:" + depot);
        }
        return result;
    }
}
