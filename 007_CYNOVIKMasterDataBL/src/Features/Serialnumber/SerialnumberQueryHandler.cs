/*
 * Returns the active serial-number records of the caller's company, with optional filters, paging
 * and article details added. One query over the serial numbers is built step by step, with each
 * filled request field adding a condition. That query runs through SerialnumberHelper.Gets. The
 * distinct articles of the returned rows then get their measurement units and texts from two batch
 * queries, and these are attached to each item in memory. The search text first looks up article
 * ids by keyword and falls back to substring matching on the article itself.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Filters;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.Serialnumber;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.Serialnumber
{    
    public class SerialnumberQueryHandler : IRequestHandler<SerialnumberQuery, List<SerialnumberDto>>
    {
        private readonly ArticleContextReadOnly _ContextReadOnly;
        private readonly ViewContext _ViewContext;
        private readonly UserContextReadOnly _UserContext;
        /// <summary>
        /// Supplies the company id that limits every serial-number and keyword query in Handle.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public SerialnumberQueryHandler(ArticleContextReadOnly contextReadOnly, ViewContext viewContext, UserContextReadOnly userContext, ICurrentUserResolverService currentUserResolverService)
        {
            _ContextReadOnly = contextReadOnly;
            _ViewContext = viewContext;
            _UserContext = userContext;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<SerialnumberDto>> Handle(SerialnumberQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();            
            _ = _CurrentUserResolverService.GetUserID();
            _ = _CurrentUserResolverService.GetUserLanguage();
            // Throws before any query runs if the company id is null or whitespace.
            Guard.Against.NullOrWhiteSpace(companyId);
            
            // Sorting by serial number and then article code is set before paging, so Skip and
            // Take cut pages in a stable order. Filters added later still keep this order.
            IQueryable<SeriennummernDb> query = _ContextReadOnly.Seriennummern
                            .WhereOnlyActive()
                            .Where(q => q.FirmaID == companyId)
                            .OrderBy(q => q.Seriennummer)
                            .ThenBy(q => q.Artikel.Kode);

            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                query = query.Where(q => q.ID == request.Id);
            }

            if (!string.IsNullOrWhiteSpace(request.ArticleId))
            {
                query = query.Where(q => q.ArtID == request.ArticleId);
            }

            if (!string.IsNullOrWhiteSpace(request.Searchtext))
            {
                // Trimming comes before splitting and upper-casing. For example, " ab 12 " gives
                // the keywords ["ab","12"] and the search text "AB 12".
                var keywords = request.Searchtext.Trim().Split(" ").ToList();
                var searchtext = request.Searchtext.Trim().ToUpper();
                var artIds = await KeywordSearchHelper.KeywordSearch(_ContextReadOnly, _UserContext, companyId, keywords, KeywordOrigin.Article, cancellationToken);

                // The fallback runs only when the keyword search finds nothing. It matches the
                // whole upper-cased phrase as a substring of the article code, barcode or search
                // text.
                if (artIds == null || artIds.Count == 0)
                {
                    artIds = await _ContextReadOnly.Artikel.Where(q => q.Kode.Trim().ToUpper().Contains(searchtext) || q.Barcode.Trim().ToUpper().Contains(searchtext) || q.SuchText.Trim().ToUpper().Contains(searchtext)).Select(q => q.ID).ToListAsync(cancellationToken);
                }
                // When articles were found, a serial number matches if its article is among them,
                // or if its own or the manufacturer's serial equals the search text. Without
                // articles, only that exact serial match is left.
                if (artIds?.Count > 0)
                {
                    query = query.Where(q => artIds.Contains(q.ArtID) || q.Seriennummer.ToUpper().Trim() == searchtext || q.HerstellerSeriennummer.ToUpper().Trim() == searchtext);
                }
                else
                {
                    query = query.Where(q => q.Seriennummer.ToUpper().Trim() == searchtext || q.HerstellerSeriennummer.ToUpper().Trim() == searchtext);
                }
            }

            if (!string.IsNullOrWhiteSpace(request.CustomerId))
            {
                query = query.Where(q => q.KunID == request.CustomerId);
            }

            if (!string.IsNullOrWhiteSpace(request.ShippingAddressId))
            {
                query = query.Where(q => q.KZusAdrID == request.ShippingAddressId);
            }

            if (!string.IsNullOrWhiteSpace(request.Number))
            {
                // Unlike the search text, Number needs an exact match of the serial or
                // manufacturer serial. The match is case-insensitive and ignores surrounding
                // spaces.
                query = query.Where(q => q.Seriennummer.ToUpper().Trim() == request.Number.ToUpper().Trim() || q.HerstellerSeriennummer.ToUpper().Trim() == request.Number.ToUpper().Trim());
            }

            // Paging runs after all filters, so it counts filtered rows. A Skip or Take of zero or
            // less means that step is not applied.
            if (request.Skip > 0)
            {
                query = query.Skip(request.Skip);
            }

            if (request.Take > 0)
            {
                query = query.Take(request.Take);
            }

            var result = await SerialnumberHelper.Gets(query, cancellationToken);

            // An empty result skips both detail queries and is returned as it is.
            if (result.Count > 0)
            {
                var artIds = result.Select(q => q.Article.Id).Distinct().ToList();
                // Contains compares exactly, so the trailing space in each language id is part of
                // the match against Sprid.
                var sprIds = new List<string> { "DE ", "IT ", "EN " };

                var artMus = await _ContextReadOnly.ArtikelMasseinheiten.Where(q => artIds.Contains(q.ArtID)).Select(q => new
                {
                    Artid = q.ArtID,
                    MeasurementUnits = new
                    {
                        Id = q.Masseinheiten.ID,
                        Kode = q.Masseinheiten.Kode.Trim(),
                        q.Umrechnung,
                        q.Verkauf,
                        q.Einkauf,
                    },
                }).ToListAsync(cancellationToken);

                var artTexts = await _ViewContext.ViewArtikeltexte_Ws.Where(q => artIds.Contains(q.Artid) && sprIds.Contains(q.Sprid)).Select(q => new
                {
                    q.Artid,
                    Descriptions = new Common.ValueObjects.Description
                    {
                        Language = q.Sprid,
                        Number = q.Arttxtnummer,
                        Text = q.Arttxttextnohtml,
                    },
                }).ToListAsync(cancellationToken);

                foreach (var item in result)
                {
                    // Verkauf and Einkauf both set gives Both, only Verkauf gives Sales, only
                    // Einkauf gives Purchase, and neither gives Unknown. An article without unit
                    // rows gets an empty list.
                    item.Article.MeasurementUnits = artMus.Where(q => q.Artid == item.Article.Id).Select(q => new MeasurementUnitDto
                    {
                        Id = q.MeasurementUnits.Id,
                        Code = q.MeasurementUnits.Kode,
                        Conversation = q.MeasurementUnits.Umrechnung,
                        Type = q.MeasurementUnits.Verkauf && q.MeasurementUnits.Einkauf ? Common.Enums.MeasurementUnittype.Both :
                               q.MeasurementUnits.Verkauf ? Common.Enums.MeasurementUnittype.Sales :
                               q.MeasurementUnits.Einkauf ? Common.Enums.MeasurementUnittype.Purchase : Common.Enums.MeasurementUnittype.Unknown,
                    }).ToList();
                    // Each item gets the texts of its article in every requested language that has
                    // a row, or an empty list if there are none.
                    item.Article.Descriptions = artTexts.Where(q => q.Artid == item.Article.Id).Select(q => q.Descriptions).ToList();
                }
            }

            return result;
        }
    }
}
