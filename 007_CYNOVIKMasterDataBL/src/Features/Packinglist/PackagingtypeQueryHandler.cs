/*
 * Answers a PackagingtypeQuery with the packaging types of the current user's company, read from
 * the read-only sales context. Company id and language come from ICurrentUserResolverService; rows
 * are narrowed by WhereOnlyActive and the company, then optionally by Id and Code, and projected
 * into PackagingtypeDto with a language-dependent description.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Filters;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Packinglist;

public class PackagingtypeQueryHandler : IRequestHandler<PackagingtypeQuery, List<PackagingtypeDto>>
{
    private readonly SalesContextReadOnly _Context;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public PackagingtypeQueryHandler(SalesContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<PackagingtypeDto>> Handle(PackagingtypeQuery request, CancellationToken cancellationToken)
    {
        string companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();

        // A missing or blank company id throws here before any query runs, so results never span
        // companies.
        Guard.Against.NullOrWhiteSpace(companyId);

        var query = _Context.Verpackungen.WhereOnlyActive().Where(q => q.FirmaID == companyId);

        // The Id and Code filters are each applied only when given and combine with AND; with
        // neither, all company rows passing WhereOnlyActive are returned.
        if (string.IsNullOrWhiteSpace(request.Id) == false)
            query = query.Where(q => q.ID == request.Id);

        if (string.IsNullOrWhiteSpace(request.Code) == false)
            query = query.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());

        // The user's language and all three description columns go to
        // CommonHelper.GetLanguageDescription, which yields the single Description.
        return await query.Select(q => new PackagingtypeDto
        {
            Id = q.ID,
            Code = q.Kode,
            Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
            Height = q.Hoehe,
            Length = q.Laenge,
            Width = q.Breite,
            Tareweight= q.TaraGewicht,
        }).ToListAsync(cancellationToken);               
    }
}
