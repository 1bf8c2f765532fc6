/*
 * Resolves a user id or an entered code to the ID of a row in one company's master data. Each
 * method returns an empty string for null or whitespace input without querying, and otherwise
 * takes the ID of the first matching row. If nothing matches, the Ardalis guard throws, so callers
 * get either an ID or an exception.
 */
using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

namespace CYNOVIK.MasterData.BL.Common.Helpers;


public static partial class CommonHelper
{
    /// <summary>
    /// Matches BenID exactly against the user argument, with no trimming or case change, unlike the
    /// code-based lookups below.
    /// </summary>
    public static async Task<string> GetEmployee(string companyId, string user, MasterDataContext context, CancellationToken cancellationToken)
    {
        var employee = string.Empty;

        if (!string.IsNullOrWhiteSpace(user))
        {
            employee = await context.Mitarbeiter.Where(q => q.FirmaID == companyId && q.BenID == user).Select(q => q.ID)
                        .FirstOrDefaultAsync(cancellationToken);

            // FirstOrDefaultAsync yields null when no row matches, and the guard throws on that,
            // so an empty return only ever means the input was blank.
            Guard.Against.NullOrWhiteSpace(employee, "Employee", "Employee not found with userId:" + user);
        }

        return employee;
    }

    public static async Task<string> GetDeliverycondition(string companyId, string kode, MasterDataContext context, CancellationToken cancellationToken)
    {
        var deliverycondition = string.Empty;

        if (!string.IsNullOrWhiteSpace(kode))
        {
            // The input is trimmed and upper-cased, but the stored Kode is only trimmed. For
            // example, an input of " ab " is compared as "AB".
            deliverycondition = await context.Lieferbedingungen.Where(q => q.FirmaID == companyId && q.Kode.Trim() == kode.Trim().ToUpper()).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

            Guard.Against.NullOrWhiteSpace(deliverycondition, "Deliverycondition", "Deliverycondition not found with code:" + kode);
        }

        return deliverycondition;
    }

    public static async Task<string> GetMeasurementUnit(string companyId, string kode, MasterDataContext context, CancellationToken cancellationToken)
    {
        var beardId = string.Empty;

        if (!string.IsNullOrWhiteSpace(kode))
        {
            beardId = await context.Masseinheiten.Where(q => q.FirmaID == companyId && q.Kode.Trim() == kode.Trim().ToUpper()).Select(q => q.ID)
                        .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.NullOrWhiteSpace(beardId, "MeasurementUnit", "MeasurementUnit not found with code:" + kode);
        }

        return beardId;
    }

    public static async Task<string> GetEmployeeCode(string companyId, string kode, MasterDataContext context, CancellationToken cancellationToken)
    {
        var employee = string.Empty;

        if (!string.IsNullOrWhiteSpace(kode))
        {
            // Looks up the same Mitarbeiter set as GetEmployee, but by Kode rather than BenID.
            employee = await context.Mitarbeiter.Where(q => q.FirmaID == companyId && q.Kode.Trim() == kode.Trim().ToUpper()).Select(q => q.ID)
                        .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.NullOrWhiteSpace(employee, "Employee", "Employee not found with code:" + kode);
        }

        return employee;
    }

    public static async Task<string> GetVatCode(string companyId, string kode, MasterDataContext context, CancellationToken cancellationToken)
    {
        var vatcode = string.Empty;

        if (!string.IsNullOrWhiteSpace(kode))
        {
            // There is no ordering before FirstOrDefaultAsync, so if several rows share the
            // trimmed code, which ID comes back is not fixed.
            vatcode = await context.MwStKodes.Where(q => q.FirmaID == companyId && q.Kode.Trim() == kode.Trim().ToUpper()).Select(q => q.ID)
                        .FirstOrDefaultAsync(cancellationToken);

            Guard.Against.NullOrWhiteSpace(vatcode, "Vatcode", "Vatcode not found with code:" + kode);
        }

        return vatcode;
    }
}
