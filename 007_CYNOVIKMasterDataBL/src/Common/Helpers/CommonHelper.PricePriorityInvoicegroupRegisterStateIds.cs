/*
 * Resolves a short code into a record ID for price keys, priorities, invoice groups, registers and
 * states, always scoped to one company. Price keys, invoice groups and registers are read from
 * MasterDataContext, and priorities and states from ServicemanagementContext. All five methods
 * follow the same pattern: a blank code gives an empty ID, and a code with no matching record
 * throws.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static partial class CommonHelper
{
    
    /// <summary>
    /// Looks up the price key ID for the given company and code, or returns an empty string when
    /// the code is blank.
    /// </summary>
    public static async Task<string> GetPriceCodeId(string companyId, string kode, MasterDataContext context,
        CancellationToken cancellationToken)
    {
        // The empty default is returned unchanged when kode is null, empty or whitespace, so
        // callers can pass an optional code without checking it first.
        string id = string.Empty;
        if (!string.IsNullOrWhiteSpace(kode))
        {
            // The input is trimmed and uppercased, while the stored code is only trimmed; for
            // example " ab1 " is compared as "AB1". If several rows match, the first one returned
            // is used.
            id = await context.PreisSchluessel.Where(q =>
                q.FirmaID == companyId &&
                q.Kode.Trim() == kode.Trim().ToUpper()
            ).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            // FirstOrDefaultAsync yields null when nothing matches, so this guard throws rather
            // than returning an empty ID for a code that was supplied.
            Guard.Against.NullOrWhiteSpace(id, "Price key", $"Price key not found with code:{kode}");
        }

        return id;
    }

    public static async Task<string> GetPriorityId(string companyId, string kode, ServicemanagementContext context,
        CancellationToken cancellationToken)
    {
        string id = string.Empty;
        if (!string.IsNullOrWhiteSpace(kode))
        {
            // Uses the same matching rules as the price key lookup, but reads the priority table
            // from the service management context.
            id = await context.Prioritaeten.Where(q =>
                q.FirmaID == companyId &&
                q.Kode.Trim() == kode.Trim().ToUpper()
            ).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(id, "Priority", $"Priority not found with code:{kode}");
        }

        return id;
    }

    public static async Task<string> GetInvoicegroupId(string companyId, string kode,
        MasterDataContext context, CancellationToken cancellationToken)
    {
        string id = string.Empty;
        if (!string.IsNullOrWhiteSpace(kode))
        {
            // Same trimmed, uppercased match, run against the invoice group table in the master
            // data context.
            id = await context.VKRechnungsGruppen.Where(q =>
                q.FirmaID == companyId &&
                q.Kode.Trim() == kode.Trim().ToUpper()
            ).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(id, "Invoicegroup", $"Invoicegroup not found with code:{kode}");
        }

        return id;
    }

    public static async Task<string> GetRegisterId(string companyId, string kode, MasterDataContext context,
        CancellationToken cancellationToken)
    {
        string id = string.Empty;
        if (!string.IsNullOrWhiteSpace(kode))
        {
            // Same trimmed, uppercased match, run against the register table in the master data
            // context.
            id = await context.Register.Where(q =>
                q.FirmaID == companyId &&
                q.Kode.Trim() == kode.Trim().ToUpper()
            ).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(id, "Register", $"Register not found with code:{kode}");
        }

        return id;
    }

    public static async Task<string> GetStateId(string companyId, string kode, ServicemanagementContext context,
        CancellationToken cancellationToken)
    {
        string id = string.Empty;
        if (!string.IsNullOrWhiteSpace(kode))
        {
            // Same trimmed, uppercased match, run against the state table in the service
            // management context.
            id = await context.SMZustaende.Where(q =>
                q.FirmaID == companyId &&
                q.Kode.Trim() == kode.Trim().ToUpper()
            ).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            Guard.Against.NullOrWhiteSpace(id, "State", $"State not found with code:{kode}");
        }

        return id;
    }
}
