/*
 * Reads the current company's delivery note lines, optionally narrowed to one line id and to a set
 * of note ids. The lines are loaded in one ordered query that also gathers the ten date, text,
 * number and yes/no option columns into arrays. Parent serial numbers are then read in batches and
 * joined into the lines in memory. Each line becomes a DTO whose option fields list holds only the
 * slots that carry a value.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

/// <summary>
/// Builds the lines of the current company's delivery notes, in the same way as the order
/// movement query.
/// </summary>
public class DeliveryNoteMovementQueryHandler : IRequestHandler<DeliveryNoteMovementQuery, List<DeliveryNoteMovementDto>>
{
    /// <summary>
    /// Read only for the serial numbers of parent lines.
    /// </summary>
    private readonly MasterDataContextReadOnly _masterDataDb;
    private readonly SalesContextReadOnly _salesDb;
    /// <summary>
    /// Supplies the company id that scopes every line read.
    /// </summary>
    private readonly ICurrentUserResolverService _client;

    public DeliveryNoteMovementQueryHandler(MasterDataContextReadOnly masterDataDb, SalesContextReadOnly salesDb, ICurrentUserResolverService client)
    {
        _masterDataDb = masterDataDb;
        _salesDb = salesDb;
        _client = client;
    }

    public async Task<List<DeliveryNoteMovementDto>> Handle(DeliveryNoteMovementQuery request, CancellationToken cancellationToken)
    {
        string companyId = _client.GetCompanyID();
        // Throws when no company is set, so no unscoped read is possible.
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        var deliveryNoteMovements = _salesDb.VKLieferscheineBewegungen
            .Where(q => q.FirmaID == companyId);

        // An Id narrows the result to one line, and it can be combined with the note ids.
        if (!string.IsNullOrWhiteSpace(request.Id))
            deliveryNoteMovements = deliveryNoteMovements.Where(q => q.ID == request.Id);

        // A null or empty id list applies no note filter.
        if (request.DeliveryNoteIds != null && request.DeliveryNoteIds.Any())
            deliveryNoteMovements = deliveryNoteMovements.Where(q => request.DeliveryNoteIds.Contains(q.VKLfsID));

        // Sorting by note, then position, then id keeps each note's lines together and in a fixed
        // order, even when positions repeat.
        var deliveryNoteMovementsList = await deliveryNoteMovements
            .OrderBy(q => q.VKLfsID)
            .ThenBy(q => q.Position)
            .ThenBy(q => q.ID)
            .Select(q => new
            {
                q.ID,
                DeliveryNoteId = q.VKLfsID,
                q.Position,
                Article = q.Artikel != null ? new IdCode
                {
                    Id = q.ArtID,
                    Code = q.Artikel.Kode.Trim()
                } : null,
                Masseinheit = q.Masseinheiten != null ? new IdCode
                {
                    Id = q.MassID,
                    Code = q.Masseinheiten.Kode.Trim()
                } : null,
                q.ZeilenTextNoHTML,
                q.Menge,
                q.PreisOW,
                q.PreisEinheit,
                q.ZeilenRabatt1,
                q.ZeilenRabatt2,
                q.ZeilenRabatt3,
                q.ZeilenRabatt4,
                q.ZeilenRabatt5,
                q.GesamtPreisOW,
                q.GesamtPreisInklOW,
                Mwst = q.MwStKodes != null ? new IdCode
                {
                    Id = q.MwStID,
                    Code = q.MwStKodes.Kode.Trim()
                } : null,
                q.Bemerkung,
                q.Drucken,
                q.DruckenPreis,
                q.Gewicht,
                q.GewichtEinheit,
                q.WarenRabatt,
                q.KontoID,
                q.KoeID,
                q.KoaID,
                q.ZktrID,
                q.Summe,
                q.AbgrenzDatumVon,
                q.AbgrenzDatumBis,
                q.VaterSNID,
                Dates = new DateTime?[] { q.DatumOption1, q.DatumOption2, q.DatumOption3, q.DatumOption4, q.DatumOption5, q.DatumOption6, q.DatumOption7, q.DatumOption8, q.DatumOption9, q.DatumOption10 },
                Texts = new string[] { q.StrOption1, q.StrOption2, q.StrOption3, q.StrOption4, q.StrOption5, q.StrOption6, q.StrOption7, q.StrOption8, q.StrOption9, q.StrOption10 },
                Numbers = new decimal?[] { q.NumOption1, q.NumOption2, q.NumOption3, q.NumOption4, q.NumOption5, q.NumOption6, q.NumOption7, q.NumOption8, q.NumOption9, q.NumOption10 },
                Booleans = new bool?[] { q.Option1, q.Option2, q.Option3, q.Option4, q.Option5, q.Option6, q.Option7, q.Option8, q.Option9, q.Option10 }
            })
            .ToListAsync(cancellationToken);

        // As with the order lines, callers get null rather than an empty list when no line
        // matches.
        if (!deliveryNoteMovementsList.Any())
            return null;

        // Parent serial numbers, in chunks of at most 500 ids.
        var idsParent = deliveryNoteMovementsList
            .Where(q => !string.IsNullOrWhiteSpace(q.VaterSNID))
            .Select(q => q.VaterSNID)
            .Distinct()
            .ToList();

        // Collects the results of all chunks; assigning by key means a repeated id overwrites
        // instead of throwing.
        Dictionary<string, IdCode> parentSerialNumberDict = new();
        foreach (var idsSplitted in CommonHelper.SplitStringList(idsParent, 500))
        {
            // The serial number text is taken untrimmed as the Code.
            var parentSerialNumberDictLocal = await _masterDataDb.Seriennummern
                .Where(q => idsSplitted.Contains(q.ID))
                .Select(q => new
                {
                    q.ID,
                    data = new IdCode
                    {
                        Id = q.ID,
                        Code = q.Seriennummer
                    }
                })
                .ToDictionaryAsync(q => q.ID, q => q.data, cancellationToken);
            foreach (var item in parentSerialNumberDictLocal)
                parentSerialNumberDict[item.Key] = item.Value;
        }

        // Built in the same order as the loaded lines.
        var retVal = new List<DeliveryNoteMovementDto>();

        foreach (var q in deliveryNoteMovementsList)
        {
            // WarenRabatt is cast straight to the enum, so any stored number passes through, even
            // one with no named member.
            var deliveryNoteMovement = new DeliveryNoteMovementDto
            {
                Id = q.ID,
                DeliveryNoteId = q.DeliveryNoteId,
                Position = q.Position,
                Article = q.Article,
                MeasurementUnit = q.Masseinheit,
                Description = q.ZeilenTextNoHTML,
                Quantity = q.Menge,
                Price = q.PreisOW,
                PriceUnit = q.PreisEinheit,
                Discount1 = q.ZeilenRabatt1,
                Discount2 = q.ZeilenRabatt2,
                Discount3 = q.ZeilenRabatt3,
                Discount4 = q.ZeilenRabatt4,
                Discount5 = q.ZeilenRabatt5,
                Amount = q.GesamtPreisOW,
                AmountIncludingVat = q.GesamtPreisInklOW,
                Vat = q.Mwst,
                Comment = q.Bemerkung,
                Print = q.Drucken,
                PrintPrice = q.DruckenPreis,
                Weight = q.Gewicht,
                WeightUnit = q.GewichtEinheit,
                MaterialDiscountType = (MaterialDiscountType)q.WarenRabatt,
                AccountId = q.KontoID,
                CostLevelId = q.KoeID,
                CostTypeId = q.KoaID,
                CostUnitId = q.ZktrID,
                SumRow = q.Summe,
                LimitAccrualDateFrom = q.AbgrenzDatumVon,
                LimitAccrualDateUntil = q.AbgrenzDatumBis,
                OptionFields = new List<OptionfieldDto>()
            };

            // With no parent id, or an id with no serial number row, ParentSerialNumber stays
            // unset.
            if (!string.IsNullOrWhiteSpace(q.VaterSNID) && parentSerialNumberDict.TryGetValue(q.VaterSNID, out var vaterSN))
            {
                deliveryNoteMovement.ParentSerialNumber = vaterSN;
            }

            // Option fields in the order of the order lines: date, text, number, yes/no, each 1
            // to 10. Empty dates and texts are left out, as are unset numbers and flags.
            for (var i = 0; i < 10; i++)
            {
                // Array index i holds option i + 1, for example Dates[2] becomes date option 3.
                // DateTime.MinValue counts as empty.
                if (q.Dates[i] != null && q.Dates[i] > DateTime.MinValue)
                    deliveryNoteMovement.OptionFields.Add(new OptionfieldDto { Number = i + 1, Type = OptionfieldType.Date, Value = q.Dates[i].Value });
            }
            for (var i = 0; i < 10; i++)
            {
                if (!string.IsNullOrWhiteSpace(q.Texts[i]))
                    deliveryNoteMovement.OptionFields.Add(new OptionfieldDto { Number = i + 1, Type = OptionfieldType.Text, Value = q.Texts[i] });
            }
            for (var i = 0; i < 10; i++)
            {
                // Only null is skipped, so a stored 0 is still listed.
                if (q.Numbers[i] != null)
                    deliveryNoteMovement.OptionFields.Add(new OptionfieldDto { Number = i + 1, Type = OptionfieldType.Number, Value = q.Numbers[i].Value });
            }
            for (var i = 0; i < 10; i++)
            {
                // A stored false is listed; only null is skipped.
                if (q.Booleans[i] != null)
                    deliveryNoteMovement.OptionFields.Add(new OptionfieldDto { Number = i + 1, Type = OptionfieldType.Boolean, Value = q.Booleans[i].Value });
            }

            retVal.Add(deliveryNoteMovement);
        }

        // Non-empty whenever lines were found, since every loaded line adds one entry.
        return retVal;
    }
}
