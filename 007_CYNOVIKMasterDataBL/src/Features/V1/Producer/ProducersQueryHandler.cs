/*
 * Answers the three producer queries against the Hersteller table, each limited to the current
 * user's company. All three handlers start from one shared filter builder, so a given request
 * matches the same rows whether it is counted, listed or fetched in full. The full query takes two
 * database round trips: first the matching producers, then their rows from Texte, which are
 * attached to each producer in memory.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Serilog;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V1.Producer
{
    public class ProducersQueryHandler :
        IRequestHandler<ProducerQuery, List<ProducerDto>>,
        IRequestHandler<ProducerCountQuery, long>,
        IRequestHandler<ProducerListQuery, List<IdCodeDescription>>
    {
        private readonly MasterDataContext _context;
        private readonly ICurrentUserResolverService _currentUserResolverService;

        public ProducersQueryHandler(MasterDataContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _context = context;
            _currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Builds, without running it, a query on Hersteller for the company, then narrows it by
        /// each filter the request sets; the filters combine with AND, and unset ones are skipped.
        /// </summary>
        private IQueryable<Infrastructure.MasterData.HerstellerDb> GetProducerQueryWithFilters(ProducerBaseQuery request, string companyId)
        {
            var prodQuery = _context
                .Hersteller
                .Where(q => q.FirmaID == companyId);

            if (request.IsActive.HasValue)
            {
                // Inaktiv is compared against the negation of IsActive: IsActive true keeps rows
                // with Inaktiv false, and IsActive false keeps rows with Inaktiv true.
                prodQuery = prodQuery.Where(q => q.Inaktiv != request.IsActive.Value);
            }

            if (!string.IsNullOrEmpty(request.Id))
            {
                prodQuery = prodQuery.Where(q => q.ID == request.Id);
            }

            if (!string.IsNullOrEmpty(request.Code))
            {
                // Both sides are trimmed and upper-cased, so a request Code of " ab " matches a
                // stored Kode of "AB"; this is an exact match, unlike the substring search below.
                prodQuery = prodQuery.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
            }

            if (!string.IsNullOrEmpty(request.SearchText))
            {
                request.SearchText = request.SearchText.ToUpper();

                // SearchText is upper-cased but not trimmed, and it must appear as a substring of
                // the trimmed, upper-cased Kode or Bezeichnung; for example "ME" matches a
                // Bezeichnung of "Homeware".
                prodQuery = prodQuery
                    .Where(q =>
                    q.Kode.Trim().ToUpper().Contains(request.SearchText) ||
                    q.Bezeichnung.Trim().ToUpper().Contains(request.SearchText));
            }


            return prodQuery;
        }

        public async Task<List<ProducerDto>> Handle(ProducerQuery request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();

            // Projects only the five needed columns and materializes them, because the text lookup
            // below needs the TxtID values in memory.
            var producerResult = await GetProducerQueryWithFilters(request, companyId)
               .Select(q => new
               {
                   q.ID,
                   q.Kode,
                   q.Bezeichnung,
                   q.Inaktiv,
                   q.TxtID
               })
               .ToListAsync(cancellationToken);

            // Blank or missing TxtID values are dropped, so the lookup asks only for real text
            // keys; producers without one end up with an empty DetailDescriptions list.
            var textIds = producerResult
              .Where(q => !string.IsNullOrWhiteSpace(q.TxtID))
              .Select(q => q.TxtID)
              .ToList();

            // A single query fetches the text rows of all matched producers at once, restricted to
            // Typ 38, instead of one query per producer.
            var texte = await _context.Texte
                .Where(q => textIds.Contains(q.ID) && q.Typ == 38)
                .Select(q => new { q.ID, q.SprID, q.Text })
                .ToListAsync(cancellationToken);

            // Sorting happens in memory on the raw Kode, so leading spaces affect the order here:
            // " B" comes before "A", whereas the list handler sorts on the trimmed code.
            var producerDtoResult = producerResult
               .OrderBy(q => q.Kode)
               .Select(q => new ProducerDto
               {
                   Id = q.ID,
                   Code = q.Kode,
                   Description = q.Bezeichnung,
                   Inactive = q.Inaktiv,
                   DetailDescriptions = texte
                            .Where(x => x.ID == q.TxtID)
                            .Select(s =>
                            {
                                // Each matching text row becomes one Description, with SprID as
                                // its Language and its Text passed through
                                // HtmlHelper.GetPlainTextFromHTML.
                                return new Common.ValueObjects.Description()
                                {
                                    Language = s.SprID,
                                    Text = HtmlHelper.GetPlainTextFromHTML(s.Text)
                                };
                            }).ToList()

               }).ToList();


            return producerDtoResult;
        }

        /// <summary>
        /// Reuses the same filters and lets the database count the rows; the int from CountAsync is
        /// widened to the long that the request declares.
        /// </summary>
        public async Task<long> Handle(ProducerCountQuery request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();

            var producerResult = await GetProducerQueryWithFilters(request, companyId)
               .CountAsync(cancellationToken);

            return producerResult;
        }

        /// <summary>
        /// Trims Kode in the projection and orders by that trimmed value in the database, so this
        /// list and the full query can order codes with leading spaces differently.
        /// </summary>
        public async Task<List<IdCodeDescription>> Handle(ProducerListQuery request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();

            var producerResult = await GetProducerQueryWithFilters(request, companyId)
               .Select(q => new IdCodeDescription()
               {
                   Id = q.ID,
                   Code = q.Kode.Trim(),
                   Description = q.Bezeichnung
               })
               .OrderBy(q => q.Code)
               .ToListAsync(cancellationToken);

            return producerResult;
        }
    }
}
