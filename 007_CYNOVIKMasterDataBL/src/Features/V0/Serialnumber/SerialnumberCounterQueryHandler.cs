/*
 * Returns the active counters of serial numbers. They are picked by explicit counter ids, by the
 * serial numbers on a ticket's articles, or by a single serial number id. Handle first decides
 * which filter applies. It then loads each counter with its serial number, article and
 * counter-type fields, and fetches descriptions in the user's language in one batch query. Each
 * counter then gets two more queries: one for its latest movement and one that checks whether an
 * open contract covers its counter type. The list is sorted by serial number, position and id.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    public class SerialnumberCounterQueryHandler : IRequestHandler<SerialnumberCounterQuery, List<SerialnumberCounterDto>>
    {
        private readonly ServicemanagementContextReadOnly _ContextReadOnly;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public SerialnumberCounterQueryHandler(ServicemanagementContextReadOnly contextReadOnly,
            ICurrentUserResolverService currentUserResolverService)
        {
            _ContextReadOnly = contextReadOnly;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Returns an empty list when no counter matches. Otherwise it returns one DTO per counter;
        /// every DTO starts with Contract false and MovementRadingType Activity until the
        /// per-counter queries overwrite them.
        /// </summary>
        public async Task<List<SerialnumberCounterDto>> Handle(SerialnumberCounterQuery request, CancellationToken cancellationToken)
        {
            var language = _CurrentUserResolverService.GetUserLanguage();
            var sprId = CommonHelper.GetRadixSprId(language);
            var serialnumberIds = new List<string>();
            var countersDto = new List<SerialnumberCounterDto>();

            // A single Id replaces whatever was in Ids. Because the request object itself is
            // changed, that one-element list also blocks the ticket lookup below and takes
            // precedence in the counter filter.
            if (!string.IsNullOrWhiteSpace(request.Id))
                request.Ids = new List<string>(1) { request.Id };

            // The ticket is only consulted when no counter ids were given. Only ticket articles
            // whose serial number navigation is present are taken into account.
            if ((request.Ids == null || request.Ids.Count == 0) && !string.IsNullOrWhiteSpace(request.TicketId))
            {
                var ticketArticles = _ContextReadOnly.TicketsArtikel.Where(q => q.TckID == request.TicketId && q.Seriennummern != null);

                // SerialnumberId narrows the ticket's articles down to that one serial number.
                if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
                    ticketArticles = ticketArticles.Where(q => q.Snid == request.SerialnumberId);

                var serialnumberIdsDb = await ticketArticles.Select(q => q.Snid).ToListAsync(cancellationToken);
                // When the ticket yields no serial number ids, a placeholder is added so the list
                // is not empty. This keeps the counter query filtered by Snid; an empty list would
                // let it return every active counter.
                if (serialnumberIdsDb.Any())
                    serialnumberIds.AddRange(serialnumberIdsDb);
                else
                    serialnumberIds.Add("EmptySerialNumberId");
            }
            else if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
                serialnumberIds.Add(request.SerialnumberId);

            // Counters need both a serial number and a counter type, and must not be inactive. If
            // the request carries none of Id, Ids, TicketId or SerialnumberId, no further filter
            // is added and all such counters are returned.
            var counters = _ContextReadOnly.SeriennummernZaehler.Where(q => q.Seriennummern != null && q.ZaehlerTypen != null && q.Inaktiv == false);

            // Explicit ids win over serial number ids. For example, a request with Id "A" and
            // TicketId "T" filters only on ID == "A".
            if (request.Ids != null && request.Ids.Count > 0)
                counters = counters.Where(q => request.Ids.Contains(q.ID));
            else if (serialnumberIds.Any())
                counters = counters.Where(q => serialnumberIds.Contains(q.Snid));

            // The projection flattens the navigations into one query. A counter's own calculation
            // formula is used when it is not blank; otherwise the counter type's formula is used.
            // For example, a blank or whitespace BerechnungFormel falls back to the ZaehlerTypen
            // formula.
            var counterDb = await counters.Select(q => new
                                                       {
                                                           q.ID,
                                                           q.Snid,
                                                           q.Seriennummern.Seriennummer,
                                                           q.Seriennummern.ArtID,
                                                           q.Seriennummern.Standort,
                                                           q.Seriennummern.HerstellerSeriennummer,
                                                           Artkode = q.Seriennummern.Artikel.Kode,
                                                           ArtSuchtext = q.Seriennummern.Artikel.SuchText,
                                                           q.Bemerkung,
                                                           q.ACV,
                                                           q.Position,
                                                           TextId = q.ZaehlerTypen.TxtID,
                                                           CounterTypeId = q.ZaehlerTypen.ID,
                                                           CounterType = q.ZaehlerTypen.Kode.Trim(),
                                                           CounterTypeDecimalPlaces = q.ZaehlerTypen.Dezimalstellen,
                                                           CounterTypeKind = q.ZaehlerTypen.Art,
                                                           CounterTypeNote = q.ZaehlerTypen.Bemerkung,
                                                           CounterTypeSequence = q.ZaehlerTypen.Folge,
                                                           q.Seriennummern.Monitoring,
                                                           CalculationFormula = !string.IsNullOrWhiteSpace(q.BerechnungFormel) ? q.BerechnungFormel : q.ZaehlerTypen.BerechnungFormel
                                                       }).ToListAsync(cancellationToken);

            // Returning early here skips the text query and the per-counter loop.
            if (!counterDb.Any())
                return countersDto;

            // Distinct text ids let every description be fetched with a single query instead of
            // one query per counter.
            var textIds = counterDb.Select(q => q.TextId).ToList().Distinct();

            // Only texts in the user's language are loaded. A counter type with no text in that
            // language ends up with a null Description.
            var texte = await _ContextReadOnly.Texte.Where(q => textIds.Contains(q.ID) && q.SprID == sprId).Select(q => new { q.ID, q.Text }).ToListAsync(cancellationToken);
            // The counter type's numeric Art is cast directly to CounterKindType. Location,
            // manufacturer number and article fields are trimmed with null propagation, while
            // Seriennummer is trimmed without it.
            countersDto = counterDb.Select(q => new SerialnumberCounterDto
                                                {
                                                    Id = q.ID,
                                                    SerialnumberId = q.Snid,
                                                    Serialnumber = q.Seriennummer.Trim(),
                                                    SerialnumberLocation = q.Standort?.Trim(),
                                                    SerialnumberNumberManufactor = q.HerstellerSeriennummer?.Trim(),
                                                    ArticleId = q.ArtID,
                                                    ArticleCode = q.Artkode?.Trim(),
                                                    ArticleSearchtext = q.ArtSuchtext?.Trim(),
                                                    Acv = q.ACV,
                                                    Position = q.Position,
                                                    Description = texte.FirstOrDefault(x => x.ID == q.TextId)?.Text,
                                                    CounterTypeId = q.CounterTypeId,
                                                    CounterKindType = (CounterKindType)q.CounterTypeKind,
                                                    CounterType = q.CounterType,
                                                    CounterTypeDecimalPlaces = q.CounterTypeDecimalPlaces,
                                                    CounterTypeNote = q.CounterTypeNote,
                                                    CounterTypeSequence = q.CounterTypeSequence,
                                                    Monitoring = q.Monitoring,
                                                    Note = q.Bemerkung,
                                                    CalculationFormula = q.CalculationFormula,
                                                    Contract = false,
                                                    MovementRadingType = CounterRateType.Activity
                                                }).ToList();

            // Each counter costs two extra database round trips, so 20 counters lead to 40 further
            // queries.
            foreach (var counter in countersDto)
            {
                // The latest movement is the one with the newest Datum. When two movements share a
                // date, the higher ID wins.
                var lastMovementDb = await _ContextReadOnly.SeriennummernZaehlerBew.Where(q => q.SNZaehlID == counter.Id).OrderByDescending(q => q.Datum).ThenByDescending(q => q.ID)
                                                           .Select(q => new
                                                                        {
                                                                            TicketId = q.TckID,
                                                                            ActivityId = q.AktID,
                                                                            Date = q.Datum,
                                                                            Value = q.ZaehlerStand,
                                                                            Note = q.Bemerkung,
                                                                            RadingType = (CounterRateType)q.Typ
                                                                        }).FirstOrDefaultAsync(cancellationToken);


                if (lastMovementDb != null)
                {
                    counter.TicketId = lastMovementDb.TicketId;
                    counter.MovementActivityId = lastMovementDb.ActivityId;
                    // A DateTime.MinValue date becomes null. A reading that is not above zero also
                    // becomes null, so a stored value of 0 yields a null MovementValue.
                    counter.MovementDate = lastMovementDb.Date > DateTime.MinValue ? lastMovementDb.Date : null;
                    counter.MovementValue = lastMovementDb.Value > 0 ? lastMovementDb.Value : null;
                    counter.MovementNote = lastMovementDb.Note;
                    counter.MovementRadingType = lastMovementDb.RadingType;
                }

                // An open contract counts when three things hold: its serial number id equals
                // request.SerialnumberId, it lists this counter's type, and that assignment is not
                // inactive. The contract itself must not be marked done. Only the first contract
                // id is read, because existence is all that matters.
                var contractCounter = await _ContextReadOnly.SMVertraegeZaehlerTypen.Where(q => q.SMVertraege.Snid == request.SerialnumberId && q.ZaehlTypID == counter.CounterTypeId && q.Inaktiv == false && q.SMVertraege.Erledigt == false)
                                                            .Select(q => q.SMVertrID).FirstOrDefaultAsync(cancellationToken);

                if (!string.IsNullOrWhiteSpace(contractCounter))
                    counter.Contract = true;
            }

            // Results are ordered by trimmed serial number, then by position, then by counter id,
            // which makes the order deterministic.
            return countersDto.OrderBy(q => q.Serialnumber).ThenBy(q => q.Position).ThenBy(q => q.Id).ToList() ;
        }
    }
}
