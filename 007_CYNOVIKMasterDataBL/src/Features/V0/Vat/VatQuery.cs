/*
 * Answers a MediatR request for the VAT codes of the current user's company. VatQuery carries
 * optional Id and Code filters. The handler reads the company and language from the current-user
 * service and keeps only that company's active rows. It narrows those rows by each filter that is
 * not blank and projects each one to a VatDto. No ordering is applied, so the list comes back in
 * database order.
 */
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.V0.Vat
{
    public class VatQuery : IRequest<List<VatDto>>
    {
        public string Id { get; set; }
        
        public string Code { get; set; }
    }

    public class VatQueryHandler : IRequestHandler<VatQuery, List<VatDto>>
    {
        private readonly MasterDataContextReadOnly _context;
        private readonly ICurrentUserResolverService _currentUserResolverService;

        public VatQueryHandler(MasterDataContextReadOnly context,
            ICurrentUserResolverService currentUserResolverService)
        {
            this._context = context;
            this._currentUserResolverService = currentUserResolverService;
        }

        public async Task<List<VatDto>> Handle(VatQuery request, CancellationToken cancellationToken)
        {
            var companyId = this._currentUserResolverService.GetCompanyID();
            var language = this._currentUserResolverService.GetUserLanguage();
            
            // Throws before any database access when no company is resolved, so results are never
            // drawn across companies.
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            var query = this._context.MwStKodes
                .Where(q => q.FirmaID == companyId && q.Inaktiv == false);
            
            // Null or whitespace filters are skipped; filters that are given combine with AND, so
            // an Id plus a Code must both match.
            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                query = query.Where(q => q.ID == request.Id);                
            }
            
             if (!string.IsNullOrWhiteSpace(request.Code))
             {
                 // Both sides are trimmed and upper-cased, so a Code of " s1" matches a stored "S1
                 // ".
                 query = query.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());                
             }

            // CommonHelper picks the description from the three Bezeichnung texts by the user's
            // language; when no row matches, the result is an empty list.
            var res = await query
                .Select(q => new VatDto
                {
                    Id = q.ID,
                    Code = q.Kode,
                    Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                    Percent = q.Prozent,
                    Natura = q.Natura,
                    CodeAdmissibleForSales = q.InVerkauf,
                    CodeAdmissibleForPurchase = q.InEinkauf,
                    CodeAdmissibleForDailyIncomes = q.InTageseinnahmen,
                    CashGroup = q.Kassengruppe

                }).ToListAsync(cancellationToken);
            
            return res;
        }
    }
}
