/*
 * Reads price rows scoped to the current user's company and returns them in one of three shapes. A
 * shared filter method builds a raw SQL query over Preise, keeping only rows whose price key
 * appears in ViewPreisschluessel for that company. It then stacks an equality filter on top for
 * each request field that is set. The three MediatR handlers all start from that unexecuted query.
 * One projects it into full PriceDto records, one into id/code/amount triples, and one counts it.
 * The handler keeps no state of its own beyond the injected context and user service.
 */
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.Price
{
    // Base Query
    public class PriceBaseQuery
    {
        /// <summary>
        /// Each of these string criteria adds an equality filter only when it is non-empty; null or
        /// empty means no restriction on that column.
        /// </summary>
        public string Id { get; set; }
        public string ArtId { get; set; }
        public string CustomerId { get; set; }
        public string SupplierId { get; set; }
        public string PriceKeyId { get; set; }
        public string PromotionId { get; set; }
        public string ShippingAddressId { get; set; }
        public string? AdditionalWhere { get; set; }
    }

    /// <summary>
    /// The request types share one set of criteria and differ only in result shape: full DTOs, a
    /// short id/code/value list, or a row count.
    /// </summary>
    public class PriceQuery : PriceBaseQuery, IRequest<List<PriceDto>> { }
    public class PriceListQuery : PriceBaseQuery, IRequest<List<IdCodeDecimal>> { }

    // Count Query
    public class PriceCountQuery : PriceBaseQuery, IRequest<long> { }

    // Handlers    
    public class PriceQueryHandler : IRequestHandler<PriceQuery, List<PriceDto>>, IRequestHandler<PriceListQuery, List<IdCodeDecimal>>, IRequestHandler<PriceCountQuery, long>
    {
        private readonly ArticleContext _context;
        private readonly ICurrentUserResolverService _currentUserResolverService;

        public PriceQueryHandler(ArticleContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _context = context;
            _currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Returns a composable query without touching the database, so each handler can append
        /// ordering, projection or counting before it executes.
        /// </summary>
        public IQueryable<PreiseDb> GetPriceQueryWithFilters(PriceBaseQuery request, CancellationToken cancellationToken)
        {
            string company = _currentUserResolverService.GetCompanyID();
            // The {0} placeholder is not formatted into the text; FromSqlRaw sends the company id
            // as a database parameter.
            string q = "Select * from Preise where Preisschlid in (Select Preisschlid from ViewPreisschluessel where ViewPreisschluessel.firmaid = {0}";
            if (!string.IsNullOrWhiteSpace(request.AdditionalWhere)) { q += $" and ({request.AdditionalWhere.Replace("{", "{{").Replace("}", "}}")})"; }
            q += ")";
            // Because the raw SQL is a plain SELECT, EF Core can compose the Where clauses below
            // on top of it, so filtering runs in the database rather than in memory.
            var query = _context.Preise.FromSqlRaw(q, company).AsQueryable();

            // IsNullOrEmpty lets a whitespace-only id through, so such a value still filters and
            // normally matches nothing.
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

            if (!string.IsNullOrEmpty(request.PriceKeyId))
            {
                query = query.Where(q => q.PreisSchlID == request.PriceKeyId);
            }

            if (!string.IsNullOrEmpty(request.SupplierId))
            {
                query = query.Where(q => q.LiefID == request.SupplierId);
            }

            if (!string.IsNullOrEmpty(request.PromotionId))
            {
                query = query.Where(q => q.AktID == request.PromotionId);
            }

            if (!string.IsNullOrEmpty(request.ShippingAddressId))
            {
                query = query.Where(q => q.KzusAdrID == request.ShippingAddressId);
            }

            return query;
        }

        /// <summary>
        /// The user's language is read once here and picks which of the three price key
        /// descriptions goes into PriceKeyDescription.
        /// </summary>
        public async Task<List<PriceDto>> Handle(PriceQuery request, CancellationToken cancellationToken)
        {
            var language = _currentUserResolverService.GetUserLanguage();
            // Rows are sorted by the price key's Folge, so keys with a lower sequence value come
            // first. A missing currency or price key yields an empty string rather than null,
            // except for PriceKeyDescription, which stays null.
            return await GetPriceQueryWithFilters(request, cancellationToken)
                .OrderBy(q => q.PreisSchluessel.Folge)
                .Select(q => new PriceDto
                {
                    Id = q.ID,
                    CompanyId = q.FirmaID,
                    ArticleId = q.ArtID,
                    CustomerId = q.KunID,
                    SupplierId = q.LiefID,
                    PromotionId = q.AktID,
                    Currency = q.Waehrungen != null ? q.Waehrungen.Kode : "",
                    Amount = q.Betrag,
                    Discount1 = q.Rabatt1,
                    Discount2 = q.Rabatt2,
                    Discount3 = q.Rabatt3,
                    Discount4 = q.Rabatt4,
                    Discount5 = q.Rabatt5,
                    FromQuantity = q.AbMenge,
                    DependancyType = (PriceDependancytype)q.VonArt,
                    PriceKey = q.PreisSchluessel != null ? q.PreisSchluessel.Kode.Trim() : "",
                    PriceKeyDescription = q.PreisSchluessel != null ? CommonHelper.GetLanguageDescription(language, q.PreisSchluessel.Bezeichnung1, q.PreisSchluessel.Bezeichnung2, q.PreisSchluessel.Bezeichnung3) : null,
                    DependancyPriceKey = q.PreisSchluessel_PreisVonPreisSchlID != null ? q.PreisSchluessel_PreisVonPreisSchlID.Kode.Trim() : "",
                    SurchargeDebit = (decimal)q.Prozent1,
                    Unit = q.PreisEinheit,
                    ValidFrom = q.DatumVon,
                    ValidUntil = q.DatumBis,
                    Rounding = q.Rundung,
                    Option1 = q.StrOption1,
                    Option1Date = q.DatumOption1,
                    Option1Logic = (bool?)q.Option1,
                    VatIncluded = (bool?)q.InklusiveMwSt
                })
                .ToListAsync(cancellationToken);
        }

        /// <summary>
        /// Sorting happens after projection on the trimmed key code. Rows without a price key get
        /// the code "", so they sort ahead of all coded rows.
        /// </summary>
        public async Task<List<IdCodeDecimal>> Handle(PriceListQuery request, CancellationToken cancellationToken)
        {
            return await GetPriceQueryWithFilters(request, cancellationToken).Select(q => new IdCodeDecimal
            {
                Id = q.ID,
                Code = q.PreisSchluessel != null ? q.PreisSchluessel.Kode.Trim() : "",
                Value = q.Betrag
            }).OrderBy(q => q.Code).ToListAsync(cancellationToken);
        }

        /// <summary>
        /// Applies the same company scope and filters, but only the count is computed, in the
        /// database.
        /// </summary>
        public async Task<long> Handle(PriceCountQuery request, CancellationToken cancellationToken)
        {
            return await GetPriceQueryWithFilters(request, cancellationToken).CountAsync(cancellationToken);
        }
    }
}
