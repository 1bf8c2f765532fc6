/*
 * Reads order movement lines for the current user's company from a reporting view and turns each
 * row into an OrderMovementDto. The handler first reads company, user and language from the
 * current-user service. It then filters the view and projects only the needed columns, and loads
 * the company's document states once. A single pass over the rows then maps the fixed columns,
 * attaches the matching document state and builds an option-field list from four groups of
 * numbered columns. The database is read twice per request: once for the view and once for the
 * document states, and both loads finish before any mapping starts.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Documentstate;
using CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Order;

/// <summary>
/// MediatR handler for OrderMovementQuery. It answers with a list that is empty, not null, when no
/// row matches.
/// </summary>
public class OrderMovementQueryHandler : IRequestHandler<OrderMovementQuery, List<OrderMovementDto>>
{
    /// <summary>
    /// Read-only master-data context, used only to load the document states that are attached to
    /// each line.
    /// </summary>
    private readonly Infrastructure.MasterData.MasterDataContextReadOnly _Context;
    /// <summary>
    /// View context that supplies the order movement rows, already joined with article, unit and
    /// VAT code columns.
    /// </summary>
    private readonly Infrastructure.Views.ViewContext _ViewContext;
    /// <summary>
    /// Supplies the company, user and language of the caller, so results never cross company
    /// boundaries.
    /// </summary>
    private readonly ICurrentUserResolverService _CurrentUserResolverService;
    
    public OrderMovementQueryHandler(Infrastructure.MasterData.MasterDataContextReadOnly context, Infrastructure.Views.ViewContext viewContext,
        ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _ViewContext = viewContext;
        _CurrentUserResolverService = currentUserResolverService;
    }
    
    /// <summary>
    /// Builds the result in three steps: a filtered, projected load from the view, a single load of
    /// document states, then in-memory mapping of each row. Both loads honour the cancellation
    /// token.
    /// </summary>
    public async Task<List<OrderMovementDto>> Handle(OrderMovementQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var userId = _CurrentUserResolverService.GetUserID();
        var language = _CurrentUserResolverService.GetUserLanguage();

        // Throws before any query runs if the company is null, empty or whitespace, because every
        // later filter depends on it.
        Guard.Against.NullOrWhiteSpace(companyId);

        var result = new List<OrderMovementDto>();
        // Company and language filters always apply. The language filter keeps one row per
        // movement in the language the GetRadixSprId result selects, instead of one row per stored
        // language.
        var query = _ViewContext.ViewAuftraegebew_Reports.Where(q => q.Firmaid == companyId && q.Sprid == Common.Helpers.CommonHelper.GetRadixSprId(language));
        // Optional filters combine with AND; null, empty or whitespace-only values are ignored.
        // For example, OrderId "A" with no Id returns every movement of order A, and adding Id "B"
        // narrows that to movement B within order A.
        if (!string.IsNullOrWhiteSpace(request.Id))
        {
            query = query.Where(q => q.Bewid == request.Id);
        }
        if (!string.IsNullOrWhiteSpace(request.OrderId))
        {
            query = query.Where(q => q.Id == request.OrderId);
        }
        // The anonymous projection reads only the listed columns. Artkode is trimmed only when
        // non-empty, so a whitespace-only code becomes an empty string, while a whitespace-only
        // Mwstkode becomes null. A unit DTO is built only when Massid is non-empty, with
        // Conversation fixed at 1 and type None; an empty Massid leaves the unit null.
        var items = await query
            .Select(q => new
            {
                q.Bewid,
                OrderId = q.Id,
                q.Bewposition,
                q.Artid,
                Artkode = !string.IsNullOrEmpty(q.Artkode) ? q.Artkode.Trim() : null,
                Masseinheit = !string.IsNullOrEmpty(q.Massid) ? new MeasurementUnitDto
                {
                    Id = q.Massid,
                    Code = q.Masskode,
                    Conversation = 1,
                    Type = MeasurementUnittype.None
                } : null,
                q.Bewzeilentextnohtml,
                q.Bewmenge,
                q.Bewpreisow,
                q.Bewzeilenrabatt1,
                q.Bewzeilenrabatt2,
                q.Bewzeilenrabatt3,
                q.Bewzeilenrabatt4,
                q.Bewzeilenrabatt5,
                q.Bewgesamtpreisow,
                q.Bewgesamtpreisinklow,
                q.Bewpreisinklow,
                q.Bewbestaetigttermindatum,
                q.Bewwunschtermindatum,
                q.Bewtermindatum,
                q.Bewbemerkung,
                q.Bewdrucken,
                q.Bewdruckenpreis,
                Mwstkode = !string.IsNullOrWhiteSpace(q.Mwstkode) ? q.Mwstkode.Trim() : null,
                q.Dokzustandid,
                q.Bewstroption1,
                q.Bewstroption2,
                q.Bewstroption3,
                q.Bewstroption4,
                q.Bewstroption5,
                q.Bewstroption6,
                q.Bewstroption7,
                q.Bewstroption8,
                q.Bewstroption9,
                q.Bewstroption10,
                q.Bewoption1,
                q.Bewoption2,
                q.Bewoption3,
                q.Bewoption4,
                q.Bewoption5,
                q.Bewoption6,
                q.Bewoption7,
                q.Bewoption8,
                q.Bewoption9,
                q.Bewoption10,
                q.Bewdatumoption1,
                q.Bewdatumoption2,
                q.Bewdatumoption3,
                q.Bewdatumoption4,
                q.Bewdatumoption5,
                q.Bewdatumoption6,
                q.Bewdatumoption7,
                q.Bewdatumoption8,
                q.Bewdatumoption9,
                q.Bewdatumoption10,
                q.Bewnumoption1,
                q.Bewnumoption2,
                q.Bewnumoption3,
                q.Bewnumoption4,
                q.Bewnumoption5,
                q.Bewnumoption6,
                q.Bewnumoption7,
                q.Bewnumoption8,
                q.Bewnumoption9,
                q.Bewnumoption10,
            })
            .ToListAsync(cancellationToken);
        
        // Loads every document state of the company once, so each row can be matched in memory
        // instead of querying per row. The description comes from Bezeichnung3 for English,
        // Bezeichnung2 for Italian, and Bezeichnung1 for any other language.
        var client = await _Context.DokumenteZustaende.Where(q => q.FirmaID == companyId).Select(q => new DocumentstateDto
        {
            Id = q.ID,
            Code = q.Kode,
            State = q.Status,
            Description = language == UserLanguage.English ? q.Bezeichnung3 : language == UserLanguage.Italian ? q.Bezeichnung2 : q.Bezeichnung1
        }).ToListAsync(cancellationToken);

        // There is no ordering clause, so lines come back in whatever order the database returns
        // them. Callers that need position order must sort by Position.
        foreach (var q in items)
        {
            // IncludingVat is derived by comparing the two totals. For example, a net total of 100
            // with a gross total of 100 gives true, and 100 against 108 gives false. A missing or
            // empty Dokzustandid gives a null state, as does an id with no match in the loaded
            // list. If two states share an id, FirstOrDefault picks the first.
            var resultitem = new OrderMovementDto
            {
                Id = q.Bewid,
                OrderId = q.OrderId,
                Position = q.Bewposition,
                ArticleId = q.Artid,
                ArticleCode = q.Artkode,
                MeasurementUnit = q.Masseinheit,
                Description = q.Bewzeilentextnohtml,
                Quantity = q.Bewmenge,
                Price = q.Bewpreisow,
                Discount1 = q.Bewzeilenrabatt1,
                Discount2 = q.Bewzeilenrabatt2,
                Discount3 = q.Bewzeilenrabatt3,
                Discount4 = q.Bewzeilenrabatt4,
                Discount5 = q.Bewzeilenrabatt5,
                Amount = q.Bewgesamtpreisow,
                AmountIncludingVat = q.Bewgesamtpreisinklow,
                IncludingVat = q.Bewgesamtpreisow == q.Bewgesamtpreisinklow,
                ConfirmationDate = q.Bewbestaetigttermindatum,
                DesiredDate = q.Bewwunschtermindatum,
                DeliveryDate = q.Bewtermindatum,
                Comment = q.Bewbemerkung,
                VatCode = q.Mwstkode,
                Print = q.Bewdrucken,
                PrintPrice = q.Bewdruckenpreis,
                Documentstate = !string.IsNullOrEmpty(q.Dokzustandid) ? client.FirstOrDefault(x => x.Id == q.Dokzustandid) : null,
                Optionfields = new()
            };

            // Option fields are appended in a fixed order: dates 1 to 10, then texts, numbers and
            // booleans. Numbers repeat across types, so a field is identified by its Type and
            // Number together. A date is added only when it is present and later than
            // DateTime.MinValue. That check also makes the cast to DateTime safe.
            if (q.Bewdatumoption1 != null && q.Bewdatumoption1 > DateTime.MinValue)
            {
                resultitem.Optionfields.Add(new()
                {
                    Number = 1, Type = Optionfield.OptionfieldType.Date, Value = (DateTime)q.Bewdatumoption1
                });
            }

            if (q.Bewdatumoption2 != null && q.Bewdatumoption2 > DateTime.MinValue)
            {
                resultitem.Optionfields.Add(new()
                {
                    Number = 2, Type = Optionfield.OptionfieldType.Date, Value = (DateTime)q.Bewdatumoption2
                });
            }

            if (q.Bewdatumoption3 != null && q.Bewdatumoption3 > DateTime.MinValue)
            {
                resultitem.Optionfields.Add(new()
                {
                    Number = 3, Type = Optionfield.OptionfieldType.Date, Value = (DateTime)q.Bewdatumoption3
                });
            }

            // The same presence rule applies to each date option in turn. A date equal to
            // DateTime.MinValue counts as empty and is skipped.
            if (q.Bewdatumoption4 != null && q.Bewdatumoption4 > DateTime.MinValue)
            {
                resultitem.Optionfields.Add(new()
                {
                    Number = 4, Type = Optionfield.OptionfieldType.Date, Value = (DateTime)q.Bewdatumoption4
                });
            }

            if (q.Bewdatumoption5 != null && q.Bewdatumoption5 > DateTime.MinValue)
            {
                resultitem.Optionfields.Add(new()
                {
                    Number = 5, Type = Optionfield.OptionfieldType.Date, Value = (DateTime)q.Bewdatumoption5
                });
            }

            if (q.Bewdatumoption6 != null && q.Bewdatumoption6 > DateTime.MinValue)
            {
                resultitem.Optionfields.Add(new()
                {
                    Number = 6, Type = Optionfield.OptionfieldType.Date, Value = (DateTime)q.Bewdatumoption6
                });
            }

            if (q.Bewdatumoption7 != null && q.Bewdatumoption7 > DateTime.MinValue)
            {
                resultitem.Optionfields.Add(new()
                {
                    Number = 7, Type = Optionfield.OptionfieldType.Date, Value = (DateTime)q.Bewdatumoption7
                });
            }

            if (q.Bewdatumoption8 != null && q.Bewdatumoption8 > DateTime.MinValue)
            {
                resultitem.Optionfields.Add(new()
                {
                    Number = 8, Type = Optionfield.OptionfieldType.Date, Value = (DateTime)q.Bewdatumoption8
                });
            }

            if (q.Bewdatumoption9 != null && q.Bewdatumoption9 > DateTime.MinValue)
            {
                resultitem.Optionfields.Add(new()
                {
                    Number = 9, Type = Optionfield.OptionfieldType.Date, Value = (DateTime)q.Bewdatumoption9
                });
            }

            if (q.Bewdatumoption10 != null && q.Bewdatumoption10 > DateTime.MinValue)
            {
                resultitem.Optionfields.Add(new()
                {
                    Number = 10, Type = Optionfield.OptionfieldType.Date, Value = (DateTime)q.Bewdatumoption10
                });
            }

            // Text options are added only when they contain something other than whitespace. The
            // value is stored untrimmed, so leading or trailing spaces are kept.
            if (!string.IsNullOrWhiteSpace(q.Bewstroption1))
            {
                resultitem.Optionfields.Add(new() { Number = 1, Type = Optionfield.OptionfieldType.Text, Value = q.Bewstroption1 });
            }
            if (!string.IsNullOrWhiteSpace(q.Bewstroption2))
            {
                resultitem.Optionfields.Add(new() { Number = 2, Type = Optionfield.OptionfieldType.Text, Value = q.Bewstroption2 });
            }
            if (!string.IsNullOrWhiteSpace(q.Bewstroption3))
            {
                resultitem.Optionfields.Add(new() { Number = 3, Type = Optionfield.OptionfieldType.Text, Value = q.Bewstroption3 });
            }
            if (!string.IsNullOrWhiteSpace(q.Bewstroption4))
            {
                resultitem.Optionfields.Add(new() { Number = 4, Type = Optionfield.OptionfieldType.Text, Value = q.Bewstroption4 });
            }
            if (!string.IsNullOrWhiteSpace(q.Bewstroption5))
            {
                resultitem.Optionfields.Add(new() { Number = 5, Type = Optionfield.OptionfieldType.Text, Value = q.Bewstroption5 });
            }
            if (!string.IsNullOrWhiteSpace(q.Bewstroption6))
            {
                resultitem.Optionfields.Add(new() { Number = 6, Type = Optionfield.OptionfieldType.Text, Value = q.Bewstroption6 });
            }
            // As above, each text option appears at most once and only when it has content;
            // skipped numbers leave gaps. For example, only text 7 being set yields a single Text
            // entry numbered 7.
            if (!string.IsNullOrWhiteSpace(q.Bewstroption7))
            {
                resultitem.Optionfields.Add(new() { Number = 7, Type = Optionfield.OptionfieldType.Text, Value = q.Bewstroption7 });
            }
            if (!string.IsNullOrWhiteSpace(q.Bewstroption8))
            {
                resultitem.Optionfields.Add(new() { Number = 8, Type = Optionfield.OptionfieldType.Text, Value = q.Bewstroption8 });
            }
            if (!string.IsNullOrWhiteSpace(q.Bewstroption9))
            {
                resultitem.Optionfields.Add(new() { Number = 9, Type = Optionfield.OptionfieldType.Text, Value = q.Bewstroption9 });
            }
            if (!string.IsNullOrWhiteSpace(q.Bewstroption10))
            {
                resultitem.Optionfields.Add(new() { Number = 10, Type = Optionfield.OptionfieldType.Text, Value = q.Bewstroption10 });
            }
            
            // Number options 1 to 5 are always added, whatever their value, so every line carries
            // these five Number entries.
            resultitem.Optionfields.Add(new() { Number = 1, Type = Optionfield.OptionfieldType.Number, Value = q.Bewnumoption1 });
            resultitem.Optionfields.Add(new() { Number = 2, Type = Optionfield.OptionfieldType.Number, Value = q.Bewnumoption2 });
            resultitem.Optionfields.Add(new() { Number = 3, Type = Optionfield.OptionfieldType.Number, Value = q.Bewnumoption3 });
            resultitem.Optionfields.Add(new() { Number = 4, Type = Optionfield.OptionfieldType.Number, Value = q.Bewnumoption4 });
            resultitem.Optionfields.Add(new() { Number = 5, Type = Optionfield.OptionfieldType.Number, Value = q.Bewnumoption5 });
            // Number options 6 to 10 are added only when they hold a value. For example, with 6
            // null and 7 equal to 3, the Number entries are 1, 2, 3, 4, 5 and 7.
            if (q.Bewnumoption6 != null)
            {
                resultitem.Optionfields.Add(new() { Number = 6, Type = Optionfield.OptionfieldType.Number, Value = q.Bewnumoption6.Value });
            }
            if (q.Bewnumoption7 != null)
            {
                resultitem.Optionfields.Add(new() { Number = 7, Type = Optionfield.OptionfieldType.Number, Value = q.Bewnumoption7.Value });
            }
            if (q.Bewnumoption8 != null)
            {
                resultitem.Optionfields.Add(new() { Number = 8, Type = Optionfield.OptionfieldType.Number, Value = q.Bewnumoption8.Value });
            }
            if (q.Bewnumoption9 != null)
            {
                resultitem.Optionfields.Add(new() { Number = 9, Type = Optionfield.OptionfieldType.Number, Value = q.Bewnumoption9.Value });
            }
            if (q.Bewnumoption10 != null)
            {
                resultitem.Optionfields.Add(new() { Number = 10, Type = Optionfield.OptionfieldType.Number, Value = q.Bewnumoption10.Value });
            }
            
            // Boolean options 1 to 5 are likewise always added, giving every line at least five
            // Boolean entries.
            resultitem.Optionfields.Add(new() { Number = 1, Type = Optionfield.OptionfieldType.Boolean, Value = q.Bewoption1 });
            resultitem.Optionfields.Add(new() { Number = 2, Type = Optionfield.OptionfieldType.Boolean, Value = q.Bewoption2 });
            resultitem.Optionfields.Add(new() { Number = 3, Type = Optionfield.OptionfieldType.Boolean, Value = q.Bewoption3 });
            resultitem.Optionfields.Add(new() { Number = 4, Type = Optionfield.OptionfieldType.Boolean, Value = q.Bewoption4 });
            resultitem.Optionfields.Add(new() { Number = 5, Type = Optionfield.OptionfieldType.Boolean, Value = q.Bewoption5 });
            // Boolean options 6 to 10 appear only when not null. A stored false is still added,
            // because only null is skipped.
            if (q.Bewoption6 != null)
            {
                resultitem.Optionfields.Add(new() { Number = 6, Type = Optionfield.OptionfieldType.Boolean, Value = q.Bewoption6.Value });
            }
            if (q.Bewoption7 != null)
            {
                resultitem.Optionfields.Add(new() { Number = 7, Type = Optionfield.OptionfieldType.Boolean, Value = q.Bewoption7.Value });
            }
            if (q.Bewoption8 != null)
            {
                resultitem.Optionfields.Add(new() { Number = 8, Type = Optionfield.OptionfieldType.Boolean, Value = q.Bewoption8.Value });
            }
            if (q.Bewoption9 != null)
            {
                resultitem.Optionfields.Add(new() { Number = 9, Type = Optionfield.OptionfieldType.Boolean, Value = q.Bewoption9.Value });
            }
            if (q.Bewoption10 != null)
            {
                resultitem.Optionfields.Add(new() { Number = 10, Type = Optionfield.OptionfieldType.Boolean, Value = q.Bewoption10.Value });
            }
            
            // Each row yields exactly one DTO, so the result has as many items as the view query
            // returned rows.
            result.Add(resultitem);
        }
        
        // An empty list is returned when the filters match no row. The document-state load still
        // runs in that case.
        return result;
    }
}
