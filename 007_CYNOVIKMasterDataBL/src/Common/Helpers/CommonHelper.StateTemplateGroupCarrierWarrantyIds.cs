/*
 * Resolves a short code to the ID of a state, invoice template, company group, carrier or warranty
 * group belonging to one company. Each method follows the same path: a blank code returns an empty
 * string without querying. Otherwise one EF Core query, filtered by company and code, selects the
 * first matching ID, and no match throws through Guard. State IDs come from the sales context and
 * all the others from the master data context.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static partial class CommonHelper
{
    /// <summary>
    /// An empty result means no code was given, because a failed lookup throws instead of returning
    /// empty.
    /// </summary>
    public static async Task<string> GetStateId(string kode,string companyId,
        SalesContext context,
        CancellationToken cancellationToken)
    {
        var result = string.Empty;
        if (string.IsNullOrWhiteSpace(kode) == false)
        {
            // The input is trimmed and upper-cased but the stored code is only trimmed, so " ab1 "
            // matches a stored "AB1 ". No order is applied, so with several matching rows the one
            // the database returns first is used.
            result = await context.DokumenteZustaende
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == kode.Trim().ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            // FirstOrDefaultAsync yields null when no row matches, and Guard then throws with this
            // message.
            Guard.Against.NullOrWhiteSpace(result, "State",
                $"State not found with code:{kode}");
        }
        return result;
    }
    
    /// <summary>
    /// Same lookup against invoice templates.
    /// </summary>
    public static async Task<string> GetInvoceTemplateId(string kode,string companyId,
        MasterDataContext context,
        CancellationToken cancellationToken)
    {
        var result = string.Empty;
        if (string.IsNullOrWhiteSpace(kode) == false)
        {
            result = await context.FakturierSchablonen
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == kode.Trim().ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(result, "Fakturierschablone",
                $"Invoice template not found with code:{kode}");
        }
        return result;
    }
    /// <summary>
    /// Same lookup against company groups.
    /// </summary>
    public static async Task<string> GetFirmengruppeId(string kode,string companyId,
        MasterDataContext context,
        CancellationToken cancellationToken)
    {
        var result = string.Empty;
        if (string.IsNullOrWhiteSpace(kode) == false)
        {
            result = await context.FirmenGruppen
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == kode.Trim().ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(result, "Firmengruppe",
                $"Firmengruppe not found with code:{kode}");
        }
        return result;
    }
    /// <summary>
    /// Same lookup against carriers, whose Guard message calls them freighters.
    /// </summary>
    public static async Task<string> GetCarrierId(string kode,string companyId,
        MasterDataContext context,
        CancellationToken cancellationToken)
    {
        var result = string.Empty;
        if (string.IsNullOrWhiteSpace(kode) == false)
        {
            result = await context.Fraechter
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == kode.Trim().ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(result, "Freighter",
                $"Freighter not found with code:{kode}");
        }
        return result;
    }
    public static async Task<string> GetWarrantyGroupId(string kode,string companyId,
        MasterDataContext context,
        CancellationToken cancellationToken)
    {
        var result = string.Empty;
        if (string.IsNullOrWhiteSpace(kode) == false)
        {
            result = await context.GarantieGruppen
                .Where(q => q.FirmaID == companyId && q.Kode!.Trim() == kode.Trim().ToUpper())
                .Select(q => q.ID)
                .FirstOrDefaultAsync(cancellationToken);
            // Guard throws here, so a non-blank code never comes back as an empty ID.
            Guard.Against.NullOrWhiteSpace(result, "Warranty",
                $"Warranty not found with code:{kode}");
        }
        return result;
    }
}
