/*
 * Turns codes or customer numbers into entity IDs within one company, reading from the
 * MasterDataContext. Each method returns an empty string for blank input, or for a customer number
 * that is not positive, and makes no query in that case. Otherwise it takes the first matching ID,
 * and the Ardalis guard throws if there is none. Calling code therefore gets either a valid ID, an
 * empty string for no reference, or an exception.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static partial class CommonHelper
{
    public static async Task<string> GetKundenMahngruppenIdFromKodeAsync(string companyId, string kode, MasterDataContext context, CancellationToken cancellationToken)
    {
        var defaultValue = string.Empty;
        // A blank code means no reference, so the method returns empty instead of throwing.
        if (!string.IsNullOrWhiteSpace(kode))
        {
            // Only the input is upper-cased. The stored Kode is trimmed but keeps its case, so a
            // stored lower-case code never matches.
            defaultValue = await context.KundenMahngruppen
            .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == kode.Trim().ToUpper())
            .Select(q => q.ID)
            .FirstOrDefaultAsync(cancellationToken);
            // FirstOrDefaultAsync gives null when no row matches, and this guard then throws with
            // the unmatched code in its message.
            Guard.Against.NullOrWhiteSpace(defaultValue, "Dunninggroup", $"Dunninggroup not found with code:{kode}");
        }
        return defaultValue;
    }
    public static async Task<string> GetKostenartenIdFromKodeAsync(string companyId, string kode, MasterDataContext context, CancellationToken cancellationToken)
    {
        var defaultValue = string.Empty;
        if (!string.IsNullOrWhiteSpace(kode))
        {
            defaultValue = await context.Kostenarten
            .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == kode.Trim().ToUpper())
            .Select(q => q.ID)
            .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(defaultValue, "Costtype", $"Costtype not found with code:{kode}");
        }
        return defaultValue;
    }
    public static async Task<string> GetKostenebenenIdFromKodeAsync(string companyId, string kode, MasterDataContext context, CancellationToken cancellationToken)
    {
        var defaultValue = string.Empty;
        if (!string.IsNullOrWhiteSpace(kode))
        {
            defaultValue = await context.Kostenebenen
            .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == kode.Trim().ToUpper())
            .Select(q => q.ID)
            .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(defaultValue, "Costlevel", $"Costlevel not found with code:{kode}");
        }
        return defaultValue;
    }
    public static async Task<string> GetKundeIdFromNummerAsync(string companyId, long nummer, MasterDataContext context, CancellationToken cancellationToken)
    {
        var defaultValue = string.Empty;
        // A number of zero or below returns empty without a lookup, the numeric form of a blank
        // code.
        if (nummer > 0)
        {
            defaultValue = await context.Kunden
            .Where(q => q.FirmaID == companyId && q.Nummer == nummer)
            .Select(q => q.ID)
            .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(defaultValue, "Customer", $"Customer not found with number:{nummer}");
        }
        return defaultValue;
    }
    public static async Task<string> GetLandesbezeichnungIdFromLandAsync(string companyId, string country, MasterDataContext context, CancellationToken cancellationToken)
    {
        var defaultValue = string.Empty;
        if (!string.IsNullOrWhiteSpace(country))
        {
            // A 14-character value that starts with companyId counts as an ID already. It is
            // returned as it is, without any database check.
            if(country.Length == 14 && country.StartsWith(companyId))
            {
                return country;
            }
            defaultValue = await context.Landesbezeichnungen
            .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == country.Trim().ToUpper())
            .Select(q => q.ID)
            .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(defaultValue, "Country", $"Country not found with code:{country}");
        }
        return defaultValue;
    }
}
