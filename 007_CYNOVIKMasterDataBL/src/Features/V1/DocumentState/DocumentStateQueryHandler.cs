/*
 * Answers DocumentStateQuery with the active document states of the current user's company, read
 * from the read-only master data context. Company id and language come from the current user
 * resolver, and a blank company id throws before any query runs. Optional Id and Code filters
 * narrow the query, which is ordered by Reihenfolge then Kode and projected with a description
 * picked for the user's language.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Data;

namespace CYNOVIK.MasterData.BL.Features.V1.DocumentState
{
    public class DocumentStateQueryHandler : IRequestHandler<DocumentStateQuery, List<DocumentStateDto>>
    {
        private MasterDataContextReadOnly _context;
        private ICurrentUserResolverService _currentUserResolverService;

        public DocumentStateQueryHandler(
            MasterDataContextReadOnly context,
            ICurrentUserResolverService currentUserResolverService)
        {
            _context = context;
            _currentUserResolverService = currentUserResolverService;
        }

        public async Task<List<DocumentStateDto>> Handle(DocumentStateQuery request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();
            var language = _currentUserResolverService.GetUserLanguage();
            Guard.Against.NullOrWhiteSpace(companyId);

            var query = _context.DokumenteZustaende
                .WhereOnlyActive()
                .Where(q => q.FirmaID == companyId);

            if (!string.IsNullOrWhiteSpace(request.Id))
                query = query.Where(q => q.ID == request.Id);

            if (!string.IsNullOrWhiteSpace(request.Code))
                query = query.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());

            return await query.OrderBy(x => x.Reihenfolge).ThenBy(x => x.Kode)
                .Select(q => new DocumentStateDto
                {
                    Id = q.ID,
                    Code = q.Kode.Trim(),
                    Description = CommonHelper.GetLanguageDescription(
                        language,
                        q.Bezeichnung1,
                        q.Bezeichnung2,
                        q.Bezeichnung3),
                    State = (Common.Enums.DocumentStateType)q.Status
                })
            .ToListAsync(cancellationToken);
        }
    }
}
