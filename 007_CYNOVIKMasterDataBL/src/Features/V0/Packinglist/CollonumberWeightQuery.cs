/*
 * Computes a weight for the current user's company from its packing units ("KolloNummern"). It
 * starts from the tare weight of the unit matching Number. It then adds, for each article and
 * measure pair among the matching units, the master-data unit weight times the summed quantity.
 * Units are optionally filtered by Number and CollaboratorId. Sales data is read from the
 * read-only context and unit weights from the master data context.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist
{

    public class CollonumberWeightQuery : IRequest<double>
    {
        public string Number {  get; set; }

        public string CollaboratorId { get; set; }
    }

    public class CollonumberWeightQueryHandler : IRequestHandler<CollonumberWeightQuery, double>
    {
        private readonly SalesContextReadOnly _ContextReadOnly;
        private readonly MasterDataContext _MasterDataContext;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public CollonumberWeightQueryHandler(
            SalesContextReadOnly contextReadOnly,
            MasterDataContext masterDataContext,
            ICurrentUserResolverService currentUserResolverService)
        {

            _ContextReadOnly = contextReadOnly;
            _MasterDataContext = masterDataContext;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<double> Handle(CollonumberWeightQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            // Throws when the resolved company ID is null, empty or whitespace, so each query
            // below is scoped to one company.
            Guard.Against.NullOrWhiteSpace(companyId);

            // Matching ignores case and surrounding spaces. A null Number or no match leaves the
            // starting weight at 0, while a whitespace Number still runs this query.
            var weight = request.Number == null ? default : await _ContextReadOnly.KolloNummern
                .Where(q => q.FirmaID == companyId
                    && q.KolloNr.ToUpper().Trim() == request.Number.ToUpper().Trim())
                .Select(q => q.TaraGewicht)
                .FirstOrDefaultAsync(cancellationToken);

            var collonumbers = _ContextReadOnly.KolloNummern
                .Where(q => q.FirmaID == companyId);
            // A blank Number adds no number filter, so every unit of the company (or of the
            // collaborator) is summed.
            if (!string.IsNullOrWhiteSpace(request.Number))
                collonumbers = collonumbers.Where(q => q.KolloNr.ToUpper().Trim() == request.Number.ToUpper().Trim());

            if (!string.IsNullOrWhiteSpace(request.CollaboratorId))
                collonumbers = collonumbers.Where(q => q.MitArbID == request.CollaboratorId);

            var backup = await collonumbers.Select(q => new
            {
                q.ArtID,
                MassID = q.VKLieferscheineBewegungen.MassID,
                Menge = q.Menge,
            }).ToListAsync(cancellationToken);

            // Grouping in memory sums the quantities, so each article and measure pair costs one
            // lookup below. For example, two rows of the same pair with 2 and 3 become one entry
            // with 5.
            var temp = backup.GroupBy(q => new { q.ArtID, q.MassID })
                .Select(g => new
                {
                    g.Key.ArtID,
                    g.Key.MassID,
                    Menge = g.Sum(q => q.Menge)
                }).ToList();

            if (temp.Any())
            {
                foreach (var collonumber in temp)
                {
                    var q = await _MasterDataContext.ArtikelMasseinheiten
                        .Where(q => q.ArtID == collonumber.ArtID && q.MassID == collonumber.MassID)
                        .Select(q => new
                        {
                            q.GewichtEinheit,
                            q.GewichtBrutto,
                            q.GewichtNetto
                        })
                        .FirstOrDefaultAsync(cancellationToken);

                    // A pair with no unit row in master data adds nothing.
                    if (q != null)
                    {
                        var testWeight = q.GewichtNetto;
                        // Gross is used only when it is above zero after rounding to five places.
                        // A gross of 0.000004 rounds to 0, so net is kept.
                        if (Math.Round(q.GewichtBrutto, 5) > 0)
                            testWeight = q.GewichtBrutto;

                        // Codes 1 and 3 scale by 1000 in opposite directions, and any other code
                        // is left unscaled. For example, net 500 with code 1 and quantity 3 adds
                        // 0.5 × 3 = 1.5.
                        if (q.GewichtEinheit == 1)
                            testWeight /= 1000;
                        else if (q.GewichtEinheit == 3)
                            testWeight *= 1000;

                        weight += (testWeight * collonumber.Menge);
                    }
                }
            }

            return weight;
        }
    }

}
