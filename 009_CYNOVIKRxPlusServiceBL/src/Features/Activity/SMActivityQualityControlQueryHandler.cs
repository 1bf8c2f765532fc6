/*
 * Builds quality-control rows for one or more activities, one row per serial-numbered ticket
 * article whose article has quality characteristics. The handler resolves activities to tickets,
 * loads their serial numbers and any configured numeric sort keys, then asks the mediator for each
 * activity's characteristics. For each serial number it reuses the stored quality-control record
 * or creates a new DTO from the serial data. Saved values are then copied onto the characteristics
 * and formatted by field type. The result is sorted by activity and serial number.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.QualityControl;
using CYNOVIK.MasterData.BL.Infrastructure.QualityControl;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.RxPlusService.BL.Config;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using System.Globalization;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    /// <summary>
    /// Handles the query through MediatR. It reads from the read-only quality-control context and
    /// the view context, and never writes.
    /// </summary>
    public class SMActivityQualityControlQueryHandler : IRequestHandler<SMActivityQualityControlQuery, List<SMActivityQualityControlDto>>
    {
        #region Fields

        /// <summary>
        /// The source for activities, ticket articles, stored quality-control records and their
        /// saved characteristic values.
        /// </summary>
        private readonly QualityControlContextReadOnly qualityControlContext;
        /// <summary>
        /// Used only to read the numeric additional field that supplies each serial number's sort
        /// key.
        /// </summary>
        private readonly ViewContext viewContext;
        /// <summary>
        /// Read through Value on each access. It supplies the additional-field definition id for
        /// sort keys; when that id is blank, sort keys are skipped.
        /// </summary>
        private readonly IOptionsSnapshot<RxPlusServiceConfig> config;
        /// <summary>
        /// Sends one QualityCharacteristicQuery per activity to get that activity's characteristic
        /// definitions.
        /// </summary>
        private readonly IMediator mediator;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the dependencies. The current-user resolver is accepted but not kept.
        /// </summary>
        public SMActivityQualityControlQueryHandler(QualityControlContextReadOnly qualityControlContextReadOnly, ViewContext viewContext, IOptionsSnapshot<RxPlusServiceConfig> config, IMediator mediator, ICurrentUserResolverService currentUserResolverService)
        {
            this.qualityControlContext = qualityControlContextReadOnly;
            this.viewContext = viewContext;
            this.config = config;
            this.mediator = mediator;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns an empty list when none of the activity tickets has an article with a serial
        /// number. It throws when no activity ids are given or when none of them resolves to a
        /// ticket.
        /// </summary>
        public async Task<List<SMActivityQualityControlDto>> Handle(SMActivityQualityControlQuery request, CancellationToken cancellationToken)
        {
            // A non-blank single ActivityId replaces the whole ActivityIds list on the request
            // object itself.
            if (!string.IsNullOrWhiteSpace(request.ActivityId))
            {
                request.ActivityIds = new List<string>() { request.ActivityId };
            }

            // Throws when neither ActivityId nor ActivityIds was supplied.
            Guard.Against.Null(request.ActivityIds, nameof(request.ActivityIds));

            if (request.ActivityIds.Count == 0)
            {
                throw new InvalidOperationException("No activities submitted");
            }

            // Unknown activity ids are silently dropped here. The exception below only fires when
            // none of them matches.
            var ticketIds = await qualityControlContext.Aktivitaeten.Where(q => request.ActivityIds.Contains(q.ID)).Select(q => q.TckID).ToListAsync(cancellationToken);

            if (ticketIds.Count == 0)
            {
                throw new InvalidOperationException("No tickets found");
            }

            List<SMActivityQualityControlDto> items = new List<SMActivityQualityControlDto>();

            // Still an unexecuted query, so the optional serial-number filter below is added to
            // the same database query. Articles without a serial-number record are excluded.
            var tickets = this.qualityControlContext.TicketsArtikel.Where(q => ticketIds.Contains(q.TckID) && q.Seriennummern != null);

            if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
            {
                tickets = tickets.Where(q => q.Snid == request.SerialnumberId);
            }

#pragma warning disable CA1862
            // Materialises the serial data once. It is reused in memory for every activity and
            // also fills DTOs that have no stored record.
            var serialNumbers = await tickets.Select(q => new
            {
                TicketId = q.TckID,
                Snid = q.Snid,
                Serialnumber = q.Seriennummern.Seriennummer.Trim(),
                SerialnumberManufactor = !string.IsNullOrEmpty(q.Seriennummern.HerstellerSeriennummer) ? q.Seriennummern.HerstellerSeriennummer.Trim() : null,
                ArtId = q.ArtID,
                ArticleDescription = q.Artikel.SuchText.Trim()
            }).ToListAsync(cancellationToken);
#pragma warning restore CA1862

            // An empty serial list skips all remaining work, and the method returns an empty list.
            if (serialNumbers.Any())
            {
                // Get serial number sortkeys

                Dictionary<string, decimal>? serialnumberSortkeys = null;
                // Distinct, so the same serial number on several tickets is looked up once.
                var snIds = serialNumbers.Select(q => q.Snid).Distinct().ToList();

                if (snIds.Count > 0 && !string.IsNullOrWhiteSpace(config.Value.AdditionalfieldDefinitionIdOfSerialnumberForSortkeyIntoTicketArticleQualityControlView))
                {
                    // Filters by the configured definition id, the fixed Sprid literal (compared
                    // with its trailing space) and numeric field type. ToDictionaryAsync throws if
                    // two matching rows share one Snid.
                    serialnumberSortkeys = await viewContext.ViewZusatzfelder.Where(q => q.Zusfelddefid == config.Value.AdditionalfieldDefinitionIdOfSerialnumberForSortkeyIntoTicketArticleQualityControlView &&
                                                                                q.Sprid == "DE " &&
                                                                                snIds.Contains(q.Snid) &&
                                                                                q.Zusfelddeffeldtyp == (int)AdditionalfieldFieldType.Numeric).
                                                                    Select(q => new
                                                                    {
                                                                        q.Snid,
                                                                        q.Zusfeldzahl
                                                                    }).ToDictionaryAsync(q => q.Snid,
                                                                                         q => q.Zusfeldzahl,
                                                                                         cancellationToken);
                }

                // Get characteristics and values

                foreach (var activityId in request.ActivityIds)
                {
                    // If the query returns null, this activity adds no rows.
                    var qualitycontrolsRx = await this.mediator.Send(new QualityCharacteristicQuery() { ActivityId = activityId }, cancellationToken);

                    if (qualitycontrolsRx is not null)
                    {
                        // Looks the ticket up again for this single activity so that its serial
                        // numbers can be matched to it.
                        var ticketId = await this.qualityControlContext.Aktivitaeten.Where(q => q.ID == activityId).Select(q => q.TckID).FirstOrDefaultAsync(cancellationToken);

                        if (!string.IsNullOrWhiteSpace(ticketId))
                        {
                            // Filters the already-loaded serial list in memory, with no extra
                            // database call.
                            var serialNumbersOfTicketWithEntriesOfQualitycontrol = serialNumbers.Where(q => q.TicketId == ticketId);

                            foreach (var serialnumber in serialNumbersOfTicketWithEntriesOfQualitycontrol)
                            {
                                // Builds a fresh list of value DTOs for each serial number, so the
                                // Note and Value set below stay separate per row. Details gets a
                                // new list, but its elements are the same objects.
                                var characteristics = qualitycontrolsRx.Where(q => q.ActivityId == activityId && q.ArticleId == serialnumber.ArtId).Select(q => new SMActivityQualityControlValueDto()
                                {
                                    QualityCharacteristicId = q.Id,
                                    QualityCharacteristicCode = q.Code,
                                    QualityCharacteristicDescription = q.Description,
                                    QualityCharacteristicFieldTyp = q.FieldTyp,
                                    QualityCharacteristicOrder = q.Order,
                                    QualityCharacteristicDecimal = q.Decimal,
                                    QualityCharacteristicLength = q.Length,
                                    QualityCharacteristicCheck = q.Check,
                                    QualityCharacteristicDetails = q.Details?.ToList()
                                }).ToList();

                                // Serial numbers whose article has no characteristic for this
                                // activity produce no row.
                                if (characteristics.Any())
                                {
                                    // Get activity values

                                    var item = await this.qualityControlContext.Qualitaetskontrollen.Where(q => q.AktID == activityId && q.Snid == serialnumber.Snid).Select(q => new SMActivityQualityControlDto()
                                    {
                                        Id = q.ID,
                                        ActivityId = q.AktID,
                                        SerialnumberId = q.Snid,
                                        Serialnumber = q.Seriennummern != null ? q.Seriennummern.Seriennummer.Trim() : null,
                                        SerialnumberManufactor = q.Seriennummern != null && !string.IsNullOrEmpty(q.Seriennummern.HerstellerSeriennummer) ? q.Seriennummern.HerstellerSeriennummer.Trim() : null,
                                        ArticleDescription = q.Artikel.SuchText
                                    }).FirstOrDefaultAsync(cancellationToken);

                                    // When no record is stored yet, Id stays unset. The
                                    // saved-value loading below is then skipped, and every
                                    // characteristic keeps a null Value and Note.
                                    if (item is null)
                                    {
                                        item = new SMActivityQualityControlDto() 
                                        {
                                            ActivityId = activityId,
                                            SerialnumberId = serialnumber.Snid,
                                            Serialnumber = serialnumber.Serialnumber,
                                            SerialnumberManufactor = serialnumber.SerialnumberManufactor,
                                            ArticleDescription = serialnumber.ArticleDescription
                                        };
                                    }

                                    // Get characteristics and values

                                    item.Characteristics = characteristics;

                                    // A blank SerialnumberId leaves the sort key at its default.
                                    // The lookup scans the dictionary linearly by key.
                                    if (!string.IsNullOrWhiteSpace(item.SerialnumberId))
                                    {
                                        // When no sort key is configured or none exists for this
                                        // serial number, the sort key is null.
                                        item.SerialnumberSortkey = serialnumberSortkeys?.Where(q => q.Key == item.SerialnumberId).Select(q => (decimal?)q.Value).FirstOrDefault();
                                    }

                                    // Only a stored record can have saved values.
                                    if (!string.IsNullOrWhiteSpace(item.Id))
                                    {
                                        // Loads all saved values of the record in one query and
                                        // matches them to characteristics in memory.
                                        var characteristicValuesSaved = await this.qualityControlContext.QualitaetskWerte.Where(q => q.QkID == item.Id).Select(q => new { q.ID, q.Bemerkung, q.QualMerkID, q.IstZeichen, q.IstLogisch, q.IstZahl }).ToListAsync(cancellationToken);

                                        foreach (var characteristic in item.Characteristics)
                                        {
                                            // A characteristic with no saved value keeps a null
                                            // Value and Note. If several rows share a
                                            // characteristic id, the first one returned is used.
                                            var characteristicValueSaved = characteristicValuesSaved.FirstOrDefault(q => q.QualMerkID == characteristic.QualityCharacteristicId);

                                            if (characteristicValueSaved != null)
                                            {
                                                // The note is copied for every field type. Only
                                                // Value depends on the type.
                                                characteristic.Note = characteristicValueSaved.Bemerkung;

                                                // Default value as a descriptive value
                                                characteristic.Value = characteristicValueSaved.IstZeichen;

                                                // Adapted values depending on type

                                                if (characteristic.QualityCharacteristicFieldTyp == QualityCharacteristicFieldType.Decimal)
                                                {
                                                    // Uses en-US with N formatting, so digit grouping
                                                    // and a dot decimal separator appear regardless of
                                                    // server culture. For example, 1234.5 with two
                                                    // decimals becomes "1,234.50".
                                                    characteristic.Value = characteristicValueSaved.IstZahl.ToString($"N{characteristic.QualityCharacteristicDecimal}", CultureInfo.CreateSpecificCulture("en-US"));
                                                }
                                                else if (characteristic.QualityCharacteristicFieldTyp == QualityCharacteristicFieldType.YesNo)
                                                {
                                                    // bool.ToString gives "True" or "False".
                                                    characteristic.Value = characteristicValueSaved.IstLogisch.ToString();
                                                }
                                                else if (characteristic.QualityCharacteristicFieldTyp == QualityCharacteristicFieldType.List)
                                                {
                                                    // With a blank stored code, Value stays at the
                                                    // descriptive IstZeichen text.
                                                    if (!string.IsNullOrWhiteSpace(characteristicValueSaved.IstZeichen))
                                                    {
                                                        // Matches the stored code against the detail codes
                                                        // after trimming and upper-casing, so " ok" matches
                                                        // "OK ". The Value becomes the detail Id rather than
                                                        // the code.
                                                        var detailId = characteristic.QualityCharacteristicDetails?.FirstOrDefault(q => q.Code.Trim().ToUpper() == characteristicValueSaved.IstZeichen.Trim().ToUpper())?.Id;

                                                        // When no detail matches, Value keeps the raw stored
                                                        // text.
                                                        if (!string.IsNullOrWhiteSpace(detailId))
                                                        {
                                                            characteristic.Value = detailId;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }

                                    // Items are added in activity and serial order, then re-sorted
                                    // on return.
                                    items.Add(item);
                                }
                            }
                        }
                    }
                }
            }

            // Uses the default string comparison, and null serial numbers sort first within an
            // activity. SerialnumberSortkey is filled but not used for this ordering.
            return items.OrderBy(q => q.ActivityId).ThenBy(q => q.Serialnumber).ToList();
        }

        #endregion
    }
}
