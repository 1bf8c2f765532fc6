/*
 * Creates delivery note lines and writes request values onto them. AddDeliveryNoteMovement
 * resolves the article, works out the price origin and the price, and has the IPackVerkauflfs
 * package create the line. It then reads the line back by its id and writes the request values
 * through SetMovementDbBaseValues, followed by its own order link, price unit, material discount
 * and line discount steps. SetMovementDbBaseValues takes the base command and any line entity, and
 * passes each option field to SetMovementOptionfield. The SalesContext serves lines, order lines
 * and cost units; the MasterDataContext serves articles, VAT codes, accounts, cost types, cost
 * levels and serial numbers.
 */
using System.Globalization;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

/// <summary>
/// Delivery note lines, the same way OrderHelper handles order lines. Nothing is saved here; the
/// caller saves and recalculates the document.
/// </summary>
public static class DeliveryNoteHelper
{
    /// <summary>
    /// Adds a line through the delivery note package, then writes the request's values onto it.
    /// An Id in the request always wins over a Code; a Code that cannot be resolved is ignored.
    /// </summary>
    public static async Task<DeliveryNoteMovementResponse> AddDeliveryNoteMovement(SalesContext context,
        MasterDataContext masterDataContext, IPackVerkauflfs packVerkauflfs,
        DeliveryNoteMovementPostCommand movementRequest, CancellationToken cancellationToken, string companyId,
        string deliveryNoteId)
    {
        // The warning is never filled in here. If the package returns no id, this response goes
        // back with an empty id and nothing else is written.
        var result = new DeliveryNoteMovementResponse
        {
            DeliveryNoteMovementId = string.Empty,
            Warning = string.Empty
        };
        var articleId = movementRequest.Article?.Id;

        // The stored code is trimmed but the request code is not. A stored "A100  " therefore
        // matches "A100" but not " A100".
        if (string.IsNullOrWhiteSpace(articleId) && !string.IsNullOrWhiteSpace(movementRequest.Article?.Code))
        {
            var article = await masterDataContext.Artikel.Where(q =>
                    q.FirmaID == companyId && q.Kode.Trim() == movementRequest.Article.Code)
                .Select(q => new { q.ID, q.Kode })
                .FirstOrDefaultAsync(cancellationToken);

            if (article != null)
            {
                articleId = article.ID;
            }
        }

        // An unresolved article is handed to the package as an empty string rather than null.
        articleId ??= "";

        // Sending any explicit price or any discount marks the price as entered by hand (-1).
        var priceOrigin = movementRequest.PriceOrigin ?? 0;
        // For example, a request that carries only Discount2 = 5 and no price still sets the
        // origin to -1.
        if (movementRequest.Price is not null ||
            movementRequest.Discount1 is not null ||
            movementRequest.Discount2 is not null ||
            movementRequest.Discount3 is not null ||
            movementRequest.Discount4 is not null ||
            movementRequest.Discount5 is not null)
        {
            priceOrigin = -1;
        }

        // A price is handed to the package only when it is nonzero after rounding to 5 places.
        decimal? price = null;
        // A price of 0.000004 rounds to 0, so the package gets null. A price of 12.345678 is
        // handed on as 12.34568.
        if (movementRequest.Price is not null && Math.Round(movementRequest.Price ?? 0, 5) != 0)
        {
            price = Math.Round(movementRequest.Price ?? 0, 5);
        }

        // No commit: the caller's save commits the line with its other changes.
        var movementId = await packVerkauflfs.Addvklfsbewegung3Async(context, companyId, deliveryNoteId, articleId, "",
            movementRequest.Quantity ?? 0, 0, movementRequest.Description, price,
            (movementRequest.PriceIncludingVat ?? true) ? 1 : 0);

        // The id is stored before the line is read back, so it is returned even when the read-back
        // finds no row.
        result.DeliveryNoteMovementId = movementId;

        // The line is read back by the id the package returned, so the request's values can be
        // written onto the tracked entity.
        if (!string.IsNullOrWhiteSpace(result.DeliveryNoteMovementId))
        {
            VKLieferscheineBewegungenDb? deliveryNoteMovementDb = await context.VKLieferscheineBewegungen
                .FirstOrDefaultAsync(q => q.ID == movementId, cancellationToken);

            // If the line is not found, the request's other values are dropped and only the id is
            // returned.
            if (deliveryNoteMovementDb != null)
            {
                // The base values go first; the order link, price unit and discounts below can
                // then overwrite what they set.
                await SetMovementDbBaseValues(context, masterDataContext, movementRequest, cancellationToken,
                    deliveryNoteMovementDb, companyId);

                // The order line wins over the order; an unknown order line is ignored.
                if (!string.IsNullOrWhiteSpace(movementRequest.OrderMovementId))
                {
                    var orderMovement = await context.AuftraegeBewegungen
                        .Where(q => q.ID == movementRequest.OrderMovementId)
                        .Select(q => new { q.ID, q.AufID })
                        .FirstOrDefaultAsync(cancellationToken);

                    if (orderMovement != null)
                    {
                        // Both ids are taken from the order line, so AufID always matches that
                        // line's order, even when the request also sends a different OrderId.
                        deliveryNoteMovementDb.AufID = orderMovement.AufID;
                        deliveryNoteMovementDb.AufBewID = orderMovement.ID;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(movementRequest.OrderId))
                {
                    deliveryNoteMovementDb.AufID = movementRequest.OrderId;
                }

                // A price unit of zero or less is ignored and the line keeps its current value.
                if (movementRequest.PriceUnit is not null && movementRequest.PriceUnit > 0)
                {
                    deliveryNoteMovementDb.PreisEinheit = movementRequest.PriceUnit.Value;
                }

                if (movementRequest.MaterialDiscountType is not null)
                {
                    // The enum's number is stored as it is.
                    deliveryNoteMovementDb.WarenRabatt = (int)movementRequest.MaterialDiscountType.Value;
                }

                // Only -1 is ever written here. Any other origin, including one sent in the
                // request without a price or discount, leaves HerkunftPreis unchanged on the line.
                if (priceOrigin == -1)
                {
                    deliveryNoteMovementDb.HerkunftPreis = priceOrigin;

                    // A price that was sent but rounds to zero clears every price field and all
                    // line discounts.
                    if (movementRequest.Price is not null && Math.Round(movementRequest.Price ?? 0, 5) == 0)
                    {
                        // For example, a price of 0.000001 sent together with Discount1 = 10 still
                        // ends with every price field and every discount at 0; the discounts sent
                        // are not applied.
                        deliveryNoteMovementDb.PreisOW = 0;
                        deliveryNoteMovementDb.PreisHW = 0;
                        deliveryNoteMovementDb.PreisInklOW = 0;
                        deliveryNoteMovementDb.PreisInklHW = 0;
                        deliveryNoteMovementDb.ZeilenRabatt1 = 0;
                        deliveryNoteMovementDb.ZeilenRabatt2 = 0;
                        deliveryNoteMovementDb.ZeilenRabatt3 = 0;
                        deliveryNoteMovementDb.ZeilenRabatt4 = 0;
                        deliveryNoteMovementDb.ZeilenRabatt5 = 0;
                        deliveryNoteMovementDb.ZeilenRabattAbsOW = 0;
                    }
                    else
                    {
                        // Only discounts above zero after rounding are written.
                        if (Math.Round(movementRequest.Discount1 ?? 0, 5) > 0)
                        {
                            // For example, 10.123456 is stored as 10.12346. A discount of 0 or
                            // less, or one that is missing, keeps the value already on the line.
                            deliveryNoteMovementDb.ZeilenRabatt1 = Math.Round((double)(movementRequest.Discount1 ?? 0), 5);
                        }

                        if (Math.Round(movementRequest.Discount2 ?? 0, 5) > 0)
                        {
                            deliveryNoteMovementDb.ZeilenRabatt2 = Math.Round((double)(movementRequest.Discount2 ?? 0), 5);
                        }

                        if (Math.Round(movementRequest.Discount3 ?? 0, 5) > 0)
                        {
                            deliveryNoteMovementDb.ZeilenRabatt3 = Math.Round((double)(movementRequest.Discount3 ?? 0), 5);
                        }

                        if (Math.Round(movementRequest.Discount4 ?? 0, 5) > 0)
                        {
                            deliveryNoteMovementDb.ZeilenRabatt4 = Math.Round((double)(movementRequest.Discount4 ?? 0), 5);
                        }

                        if (Math.Round(movementRequest.Discount5 ?? 0, 5) > 0)
                        {
                            // Each of the five discounts is written only when it is above zero
                            // after rounding.
                            deliveryNoteMovementDb.ZeilenRabatt5 = Math.Round((double)(movementRequest.Discount5 ?? 0), 5);
                        }
                    }
                }
            }
        }

        // When the package returned an id, the changes made to the line are tracked in the context
        // but not saved.
        return result;
    }

    /// <summary>
    /// Every field is written only when the request supplies a value, as in
    /// OrderHelper.SetMovementDbBaseValues. For each reference the Id wins over the Code, and a
    /// Code that cannot be resolved leaves the field unchanged.
    /// </summary>
    public static async Task SetMovementDbBaseValues(SalesContext context, MasterDataContext masterDataContext,
        DeliveryNoteMovementBaseCommand movementRequest,
        CancellationToken cancellationToken, VKLieferscheineBewegungenDb deliveryNoteMovementDb, string firmaId)
    {
        // The same text goes into both the plain and the NoHTML column, unchanged. A blank
        // description keeps the existing text.
        if (!string.IsNullOrWhiteSpace(movementRequest.Description))
        {
            deliveryNoteMovementDb.ZeilenText = movementRequest.Description;
            deliveryNoteMovementDb.ZeilenTextNoHTML = movementRequest.Description;
        }

        if (movementRequest.Position is not null && movementRequest.Position > 0)
        {
            // A position of zero or less is ignored.
            deliveryNoteMovementDb.Position = movementRequest.Position ?? 0;
        }

        var mwStId = movementRequest.Vat?.Id;
        if (string.IsNullOrWhiteSpace(mwStId) && !string.IsNullOrWhiteSpace(movementRequest.Vat?.Code))
        {
            // If the lookup yields no id, the VAT code already on the line stays.
            mwStId = await CommonHelper.GetMwStKodeId(masterDataContext, firmaId, movementRequest.Vat.Code, cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(mwStId))
        {
            deliveryNoteMovementDb.MwStID = mwStId;
        }

        var accountId = movementRequest.Account?.Id;
        if (string.IsNullOrWhiteSpace(accountId) && !string.IsNullOrWhiteSpace(movementRequest.Account?.Code))
        {
            accountId = await CommonHelper.GetKontoId(masterDataContext, firmaId, movementRequest.Account.Code, cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(accountId))
        {
            deliveryNoteMovementDb.KontoID = accountId;
        }

        var costTypeId = movementRequest.CostType?.Id;
        if (string.IsNullOrWhiteSpace(costTypeId) && !string.IsNullOrWhiteSpace(movementRequest.CostType?.Code))
        {
            costTypeId = await CommonHelper.GetKostenartId(masterDataContext, firmaId, movementRequest.CostType.Code, cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(costTypeId))
        {
            deliveryNoteMovementDb.KoaID = costTypeId;
        }

        var costLevelId = movementRequest.CostLevel?.Id;
        if (string.IsNullOrWhiteSpace(costLevelId) && !string.IsNullOrWhiteSpace(movementRequest.CostLevel?.Code))
        {
            costLevelId = await CommonHelper.GetKostenebeneId(masterDataContext, firmaId, movementRequest.CostLevel.Code, cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(costLevelId))
        {
            deliveryNoteMovementDb.KoeID = costLevelId;
        }

        // The cost unit is looked up through the sales context, the other references through the
        // master data context.
        var costUnitId = movementRequest.CostUnit?.Id;
        if (string.IsNullOrWhiteSpace(costUnitId) && !string.IsNullOrWhiteSpace(movementRequest.CostUnit?.Code))
        {
            // This lookup runs against the sales context.
            costUnitId = await CommonHelper.GetZusatzkostentraegerId(context, firmaId, movementRequest.CostUnit.Code, cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(costUnitId))
        {
            deliveryNoteMovementDb.ZktrID = costUnitId;
        }

        var parentSerialNumberId = movementRequest.ParentSerialNumber?.Id;
        if (string.IsNullOrWhiteSpace(parentSerialNumberId) && !string.IsNullOrWhiteSpace(movementRequest.ParentSerialNumber?.Code))
        {
            parentSerialNumberId = await CommonHelper.GetSerialNumberId(masterDataContext, firmaId, movementRequest.ParentSerialNumber.Code, cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(parentSerialNumberId))
        {
            deliveryNoteMovementDb.VaterSNID = parentSerialNumberId;
        }

        if (movementRequest.Print is not null)
        {
            // Nullable flags are written whenever they are sent, so false clears a flag that was
            // set.
            deliveryNoteMovementDb.Drucken = movementRequest.Print.Value;
        }

        if (movementRequest.PrintPrice is not null)
        {
            deliveryNoteMovementDb.DruckenPreis = movementRequest.PrintPrice.Value;
        }

        if (movementRequest.Weight is not null)
        {
            deliveryNoteMovementDb.Gewicht = movementRequest.Weight.Value;
        }

        if (movementRequest.WeightUnit is not null)
        {
            deliveryNoteMovementDb.GewichtEinheit = movementRequest.WeightUnit.Value;
        }

        if (movementRequest.SumRow is not null)
        {
            deliveryNoteMovementDb.Summe = movementRequest.SumRow.Value;
        }

        if (movementRequest.LimitAccrualDateFrom is not null)
        {
            // The two accrual dates are set independently; nothing checks that the start date
            // comes before the end date.
            deliveryNoteMovementDb.AbgrenzDatumVon = movementRequest.LimitAccrualDateFrom.Value;
        }

        if (movementRequest.LimitAccrualDateUntil is not null)
        {
            deliveryNoteMovementDb.AbgrenzDatumBis = movementRequest.LimitAccrualDateUntil.Value;
        }

        if (!string.IsNullOrWhiteSpace(movementRequest.Note))
        {
            // A blank note is ignored, so a note cannot be cleared through this method.
            deliveryNoteMovementDb.Bemerkung = movementRequest.Note;
        }

        if (movementRequest.OptionFields is not null)
        {
            // The fields are applied in list order, so when the same type and number appear twice,
            // the later value wins.
            foreach (OptionfieldDto optionfield in movementRequest.OptionFields)
            {
                SetMovementOptionfield(deliveryNoteMovementDb, optionfield);
            }
        }
    }

    /// <summary>
    /// Null values, numbers outside 1 to 10 and values that do not parse are ignored, as in
    /// OrderHelper.SetMovementOptionfield.
    /// </summary>
    private static void SetMovementOptionfield(VKLieferscheineBewegungenDb bewegung, OptionfieldDto optionfield)
    {
        if (optionfield.Value is null)
        {
            return;
        }

        // The value is turned into text first, so every type is parsed from its string form.
        var value = optionfield.Value.ToString();

        // Text values are stored as they are, including empty strings.
        if (optionfield.Type == OptionfieldType.Text)
        {
            switch (optionfield.Number)
            {
                case 1: bewegung.StrOption1 = value; break;
                case 2: bewegung.StrOption2 = value; break;
                case 3: bewegung.StrOption3 = value; break;
                case 4: bewegung.StrOption4 = value; break;
                case 5: bewegung.StrOption5 = value; break;
                case 6: bewegung.StrOption6 = value; break;
                case 7: bewegung.StrOption7 = value; break;
                case 8: bewegung.StrOption8 = value; break;
                case 9: bewegung.StrOption9 = value; break;
                case 10: bewegung.StrOption10 = value; break;
            }
        }
        else if (optionfield.Type == OptionfieldType.Number)
        {
            // Numbers are parsed with en-US formatting regardless of the server culture.
            if (!decimal.TryParse(value, new CultureInfo("en-US"), out var number))
            {
                // A value that does not parse, such as "abc", is skipped. "1234.5" parses to
                // 1234.5.
                return;
            }

            switch (optionfield.Number)
            {
                case 1: bewegung.NumOption1 = number; break;
                case 2: bewegung.NumOption2 = number; break;
                case 3: bewegung.NumOption3 = number; break;
                case 4: bewegung.NumOption4 = number; break;
                case 5: bewegung.NumOption5 = number; break;
                case 6: bewegung.NumOption6 = number; break;
                case 7: bewegung.NumOption7 = number; break;
                case 8: bewegung.NumOption8 = number; break;
                case 9: bewegung.NumOption9 = number; break;
                case 10: bewegung.NumOption10 = number; break;
            }
        }
        else if (optionfield.Type == OptionfieldType.Date)
        {
            // Unlike numbers, dates are parsed with the server's current culture, so the same text
            // can give a different date or fail on another server.
            if (!DateTime.TryParse(value, out var dateValue))
            {
                return;
            }

            switch (optionfield.Number)
            {
                case 1: bewegung.DatumOption1 = dateValue; break;
                case 2: bewegung.DatumOption2 = dateValue; break;
                case 3: bewegung.DatumOption3 = dateValue; break;
                case 4: bewegung.DatumOption4 = dateValue; break;
                case 5: bewegung.DatumOption5 = dateValue; break;
                case 6: bewegung.DatumOption6 = dateValue; break;
                case 7: bewegung.DatumOption7 = dateValue; break;
                case 8: bewegung.DatumOption8 = dateValue; break;
                case 9: bewegung.DatumOption9 = dateValue; break;
                case 10: bewegung.DatumOption10 = dateValue; break;
            }
        }
        else if (optionfield.Type == OptionfieldType.Boolean)
        {
            // Only "true" or "false", in any letter case, is accepted.
            if (!bool.TryParse(value, out var boolValue))
            {
                // For example, "1" or "yes" is skipped.
                return;
            }

            switch (optionfield.Number)
            {
                // Boolean fields go to the Option1 to Option10 columns, which have no type prefix.
                case 1: bewegung.Option1 = boolValue; break;
                case 2: bewegung.Option2 = boolValue; break;
                case 3: bewegung.Option3 = boolValue; break;
                case 4: bewegung.Option4 = boolValue; break;
                case 5: bewegung.Option5 = boolValue; break;
                case 6: bewegung.Option6 = boolValue; break;
                case 7: bewegung.Option7 = boolValue; break;
                case 8: bewegung.Option8 = boolValue; break;
                case 9: bewegung.Option9 = boolValue; break;
                case 10: bewegung.Option10 = boolValue; break;
            }
        }
    }
}
