/*
 * Resolves a code that a user enters for a company into the ID of the matching record in
 * master-data, sales or financial-accounting tables. Every method follows the same pattern. A
 * blank code short-circuits to an empty string. Otherwise the method queries the caller-supplied
 * context for a row in that company whose trimmed code equals the trimmed, upper-cased input. If
 * nothing matches, the guard clause throws.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.FinancialAccounting;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static partial class CommonHelper
{
	public static async Task<string> GetProducerIdByCode(string companyId, string kode, MasterDataContext context, CancellationToken cancellationToken = default)
	{
		// When the code is null, empty or whitespace, the method returns this empty string as is.
		// No query runs and nothing throws, so an omitted code yields an empty ID rather than an
		// error.
		var result = string.Empty;
		if (!string.IsNullOrWhiteSpace(kode))
		{
			// For input " ab " the comparison value is "AB". The stored code is trimmed but not
			// upper-cased. With no ordering, duplicate codes return whichever matching ID the
			// database yields first.
			result = await context.Hersteller.Where(q => q.FirmaID == companyId && q.Kode.Trim() == kode.Trim().ToUpper())
				.Select(q => q.ID)
				.FirstOrDefaultAsync(cancellationToken);

			// FirstOrDefaultAsync gives null when no row matches, and the guard then throws with
			// the raw input code in its message.
			Guard.Against.NullOrWhiteSpace(result, nameof(Producer), $"Producer not found with code:{kode}");
		}
		return result;
	}

	public static async Task<string> GetIntrastatGroupByCode(string companyId, string kode, MasterDataContext context, CancellationToken cancellationToken = default)
	{
		var result = string.Empty;
		if (!string.IsNullOrWhiteSpace(kode))
		{
			result = await context.Intrastatgruppen.Where(q => q.FirmaID == companyId && q.Kode.Trim() == kode.Trim().ToUpper())
				.Select(q => q.ID)
				.FirstOrDefaultAsync(cancellationToken);

			Guard.Against.NullOrWhiteSpace(result, nameof(Intrastatgroup), $"Intrastatgroup not found with code:{kode}");
		}
		return result;
	}

	public static async Task<string> GetInvoiceGroupByCode(string companyId, string kode, SalesContext context, CancellationToken cancellationToken = default)
	{
		var result = string.Empty;
		if (!string.IsNullOrWhiteSpace(kode))
		{
			result = await context.VKRechnungsGruppen.Where(q => q.FirmaID == companyId && q.Kode.Trim() == kode.Trim().ToUpper())
				.Select(q => q.ID)
				.FirstOrDefaultAsync(cancellationToken);

			Guard.Against.NullOrWhiteSpace(result, nameof(Invoicegroup), $"Invoicegroup not found with code:{kode}");
		}
		return result;
	}

	public static async Task<string> GetContactTypeByCode(string companyId, string kode, MasterDataContext context, CancellationToken cancellationToken = default)
	{
		var result = string.Empty;
		if (!string.IsNullOrWhiteSpace(kode))
		{
			result = await context.KontaktTypen.Where(q => q.FirmaID == companyId && q.Kode.Trim() == kode.Trim().ToUpper())
				.Select(q => q.ID)
				.FirstOrDefaultAsync(cancellationToken);

			Guard.Against.NullOrWhiteSpace(result, nameof(ContactType), $"ContactType not found with code:{kode}");
		}
		return result;
	}

	public static async Task<string> GetAccountByCode(string companyId, string kode, MasterDataContext context, CancellationToken cancellationToken = default)
	{
		var result = string.Empty;
		if (!string.IsNullOrWhiteSpace(kode))
		{
			// Matches on the account number and returns the linked KontoID, not the key of the
			// number row itself.
			result = await context.KontenNummern.Where(q => q.FirmaID == companyId && q.Nummer.Trim() == kode.Trim().ToUpper())
				.Select(q => q.KontoID)
				.FirstOrDefaultAsync(cancellationToken);

			Guard.Against.NullOrWhiteSpace(result, "Account", $"Account not found with code:{kode}");
		}
		return result;
	}

	public static async Task<string> GetCostCenterByCode(string companyId, string kode, FibuContext context, CancellationToken cancellationToken = default)
    {
        var result = string.Empty;
        if (!string.IsNullOrWhiteSpace(kode))
        {
            // Cost centers are matched on Nummer in the financial-accounting context.
            result = await context.Kostenstellen.Where(q => q.FirmaID == companyId && q.Nummer.Trim() == kode.Trim().ToUpper())
				.Select(q => q.ID)
				.FirstOrDefaultAsync(cancellationToken);

            Guard.Against.NullOrWhiteSpace(result, nameof(CostCenter), $"CostCenter not found with code:{kode}");
        }
        return result;
    }
}
