/*
 * Reads price rows for the current user's company and returns them as flat DTOs through MediatR.
 * The handler always limits rows to the company supplied by the current-user service. It then adds
 * an equality filter for each non-empty value among Id, ArtId and CustomerId, so these filters
 * combine with AND. The filtered query is projected straight into ArticlePriceDto, which turns
 * related currency and price-key records into their codes. The query runs once, with ToListAsync.
 */
using MediatR;

using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

using Microsoft.EntityFrameworkCore;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.ArticlePrice
{
    /// <summary>
    /// One price row, flattened; codes of related records come as strings and are empty when the
    /// related record is missing.
    /// </summary>
    public class ArticlePriceDto
    {
        public string? Id { get; set; }
        public string? ArticleId { get; set; }
        public string? CustomerId { get; set; }
        public string? Currency { get; set; }
        public string? CompanyId { get; set; }
        public string? Pricekey { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidUntil { get; set; }
        public decimal Amount { get; set; }
        public decimal SurchargeDebit { get; set; }
        public int Unit { get; set; }
        public double Rounding { get; set; }
        public string? Option1 { get; set; }
        public bool? Option1Logic { get; set; }
        public DateTime? Option1Date { get; set; }
        public PriceDependancytype? Dependancytype { get; set; }
        public string? DependancyPricekey { get; set; }


    }

    /// <summary>
    /// Optional filters, where a null or empty value leaves that column unfiltered. For example,
    /// setting only ArtId "A1" returns prices for A1 for every customer in the company.
    /// </summary>
    public class ArticlePriceQuery : IRequest<List<ArticlePriceDto>>
    {
        public string? Id { get; set; }
        public string? ArtId { get; set; }
        public string? CustomerId { get; set; }


    }

    public class ArticlePriceQueryHandler : IRequestHandler<ArticlePriceQuery, List<ArticlePriceDto>>
    {

        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;


        public ArticlePriceQueryHandler(MasterDataContextReadOnly context,
            ICurrentUserResolverService currentUserResolverService
            )
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<ArticlePriceDto>> Handle(ArticlePriceQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userid = _CurrentUserResolverService.GetUserID();
            var languageId = _CurrentUserResolverService.GetUserLanguage();


            // Fails before any query runs if the request is missing or the user has no company,
            // since every row is scoped by FirmaID.
            Guard.Against.Null(request, "Request");
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

            IQueryable<PreiseDb> query = _Context.Preise.Where(q => q.FirmaID == companyId);

            if (!string.IsNullOrEmpty(request.Id))
            {
                query = query.Where(q => q.ID == request.Id);
            }
            if (!string.IsNullOrEmpty(request.ArtId))
            {
                query = query.Where(q => q.ArtID == request.ArtId);
            }

            if (!string.IsNullOrEmpty(request.CustomerId))
            {
                query = query.Where(q => q.KunID == request.CustomerId);
            }

           // The projection is part of the EF Core query, so only the mapped values are fetched.
           // Price-key codes are trimmed, but the currency code is not. VonArt is cast to the enum
           // before being wrapped as nullable, so a stored number without a named member still
           // passes through.
           var queryResult = await query.Select(q => new ArticlePriceDto
            {
                Id = q.ID,
                CompanyId = q.FirmaID,
                ArticleId = q.ArtID,
                CustomerId = q.KunID,
                Currency = q.Waehrungen != null ? q.Waehrungen.Kode : "",
                Amount = q.Betrag,
                Dependancytype = (PriceDependancytype?)(PriceDependancytype)q.VonArt,
                Pricekey = (q.PreisSchluessel != null ? q.PreisSchluessel.Kode.Trim() : "" ) ,
                DependancyPricekey = (q.PreisSchluessel_PreisVonPreisSchlID != null ? q.PreisSchluessel_PreisVonPreisSchlID.Kode.Trim() : ""),
                SurchargeDebit = (decimal)q.Prozent1,
                Unit = q.PreisEinheit,
                ValidFrom = q.DatumVon,
                ValidUntil = q.DatumBis,
                Rounding = q.Rundung,
                Option1 = q.StrOption1,
                Option1Date = q.DatumOption1,
                Option1Logic = (bool?)q.Option1,



            }).ToListAsync(cancellationToken);

            // An empty list comes back when nothing matches; a missing row is not treated as an
            // error.
            return queryResult;



        }

    }
}
