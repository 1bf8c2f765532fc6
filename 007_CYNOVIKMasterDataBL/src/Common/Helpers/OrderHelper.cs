/*
 * Adds one sales order line (movement) through a package routine, then fills in the stored row
 * from the request. AddOrderMovement resolves the article, decides whether the request's own price
 * and discounts override the looked-up price, calls Addaufbewegungpreismitrabatte1Async, and turns
 * its error texts into a warning. It then loads the created row from the SalesContext, hands it to
 * SetMovementDbBaseValues, links an optional purchase order movement, and patches price and
 * discount columns. SetMovementDbBaseValues copies only supplied values and resolves references by
 * id or code, and SetMovementOptionfield writes one typed option field into one of ten numbered
 * columns. None of these methods calls SaveChanges itself.
 */
using System.Globalization;
using System.Linq.Expressions;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using CYNOVIK.MasterData.BL.Features.V1.Order;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using DokumenteVerknuepfungenDb = CYNOVIK.MasterData.BL.Infrastructure.Sales.DokumenteVerknuepfungenDb;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

/// <summary>
/// Stateless helpers; every method works only on the contexts, entities and requests passed in.
/// </summary>
public static class OrderHelper
{
    /// <summary>
    /// Returns a response whose OrderMovementId is the id returned by the package call and whose
    /// Warning gathers that call's error texts; errors never throw here. The row is edited only
    /// when that id is non-blank and the row can be found. When the request supplies a price or any
    /// discount, the priceOrigin becomes -1 and the explicit values take over from the package's
    /// price lookup.
    /// </summary>
    public static async Task<OrderMovementResponse> AddOrderMovement(SalesContext context,
        MasterDataContext masterDataContext, PurchaseContextReadOnly purchaseContext, IPackPreise packPreise,
        IPackAuftraege1 packAuftraege1, OrderMovementPostCommand movementRequest,
        CancellationToken cancellationToken, string companyId, string orderId, string documentId, string currencyId,
        string priceKeyId, DateTime documentDate)
    {
        var result = new OrderMovementResponse
        {
            OrderMovementId = string.Empty,
            Warning = string.Empty
        };
        var articleId = movementRequest.Article?.Id;

        // The article code is used only when no id is given. The stored Kode is trimmed before the
        // comparison, but the request code is compared exactly as sent.
        if (string.IsNullOrWhiteSpace(articleId) && !string.IsNullOrWhiteSpace(movementRequest.Article?.Code))
        {
            var article = await masterDataContext.Artikel.Where(q =>
                    q.FirmaID == companyId && q.Kode.Trim() == movementRequest.Article.Code)
                .Select(q => new { q.ID, q.Kode })
                .FirstOrDefaultAsync(cancellationToken);

            // When no article matches, articleId stays blank and becomes "" below, which is still
            // passed on to the price and movement routines.
            if (article != null)
            {
                articleId = article.ID;
            }
        }

        // These locals carry an explicit price and discounts into the package call; they stay 0
        // unless the explicit-price branch below fills them.
        articleId ??= "";
        decimal steuerbareMenge = 0;
        decimal discount1 = 0;
        decimal discount2 = 0;
        decimal discount3 = 0;
        decimal discount4 = 0;
        decimal discount5 = 0;

        // A positive PriceUnit from the request wins; zero, a negative value or no value falls
        // back to the package lookup for this article, currency, price key and document date.
        var preiseinheit =
            movementRequest.PriceUnit > 0
                ? movementRequest.PriceUnit
                : await packPreise.GetpreiseinheitAsync(context, companyId, articleId, currencyId, priceKeyId,
                    documentDate, 1);

        // Any explicit price or discount forces priceOrigin to -1, whatever PriceOrigin the
        // request sent; a request PriceOrigin of -1 leads to the same branches even without them.
        var priceOrigin = movementRequest.PriceOrigin ?? 0;
        if (movementRequest.Price is not null ||
            movementRequest.Discount1 is not null ||
            movementRequest.Discount2 is not null ||
            movementRequest.Discount3 is not null ||
            movementRequest.Discount4 is not null ||
            movementRequest.Discount5 is not null)
        {
            priceOrigin = -1;
        }

        if (priceOrigin == -1)
        {
            // Only a price that is non-zero after rounding to five places goes into the package
            // call. For example, 12.345678 becomes 12.34568 and is sent together with all five
            // request discounts. A price such as 0.000004 rounds to 0, skips this block and is
            // handled by the zero-price branch after the row exists.
            if (movementRequest.Price is not null && Math.Round(movementRequest.Price ?? 0, 5) != 0)
            {
                steuerbareMenge = Math.Round(movementRequest.Price ?? 0, 5);

                discount1 = movementRequest.Discount1 ?? 0;
                discount2 = movementRequest.Discount2 ?? 0;
                discount3 = movementRequest.Discount3 ?? 0;
                discount4 = movementRequest.Discount4 ?? 0;
                discount5 = movementRequest.Discount5 ?? 0;

                // alle Rabatte auf 0 setzen, wollen wir in dieser Position nicht mehr haben
                movementRequest.Discount1 = 0;
                // Zeroing the request discounts here also means the patch block further down finds
                // no discount above 0, so it leaves the discounts the package stored from the
                // locals in place.
                movementRequest.Discount2 = 0;
                movementRequest.Discount3 = 0;
                movementRequest.Discount4 = 0;
                movementRequest.Discount5 = 0;
            }
        }

        // The package creates the movement and returns its id plus two error texts. A missing
        // quantity is sent as 0, PriceIncludingVat defaults to true (sent as 1), and
        // MaterialDiscountType defaults to None and is cast to decimal.
        var (movementId, radixError, priceError) = await packAuftraege1.Addaufbewegungpreismitrabatte1Async(context,
            companyId, orderId, articleId, "",
            movementRequest.Quantity ?? 0,
            movementRequest.Additional,
            "", "", 0, steuerbareMenge, preiseinheit, 0,
            (movementRequest.PriceIncludingVat ?? true) ? 1 : 0,
            (decimal)(movementRequest.MaterialDiscountType ?? MaterialDiscountType.None), discount1, discount2, discount3,
            discount4, discount5, 0, "", 0);

        // Both error texts are collected rather than thrown; the method still goes on to load and
        // edit the row if an id came back.
        if (!string.IsNullOrWhiteSpace(radixError))
        {
            result.Append(radixError);
        }

        if (!string.IsNullOrWhiteSpace(priceError))
        {
            result.Append(priceError);
        }

        result.OrderMovementId = movementId;

        // A blank id means the package created nothing usable, so the response is returned with
        // only the warnings.
        if (!string.IsNullOrWhiteSpace(result.OrderMovementId))
        {
            AuftraegeBewegungenDb? orderMovementDb = await context.AuftraegeBewegungen
                .FirstOrDefaultAsync(q => q.ID == movementId, cancellationToken);

            if (orderMovementDb != null)
            {
                // General line fields are applied first; the purchase link and price patching
                // below only touch columns this call does not set.
                await SetMovementDbBaseValues(context, masterDataContext, movementRequest, cancellationToken,
                    orderMovementDb, companyId);

                // The purchase movement is read together with its parent order's DokID in one
                // projection. If it is not found, the link is skipped without a warning.
                if (!string.IsNullOrWhiteSpace(movementRequest.PurchaseOrderMovementId))
                {
                    var bestellungenBewegungenDb = await purchaseContext.BestellungenBewegungen
                        .Where(q => q.ID == movementRequest.PurchaseOrderMovementId)
                        .Select(q => new { q.ID, q.BestID, q.Bestellungen.DokID })
                        .FirstOrDefaultAsync(cancellationToken);

                    if (bestellungenBewegungenDb != null)
                    {
                        // Records which purchase order and purchase line this sales line comes
                        // from.
                        orderMovementDb.BestID = bestellungenBewegungenDb.BestID;
                        orderMovementDb.BestBewID = bestellungenBewegungenDb.ID;

                        // Adds a link row from this sales document (DokID1) to the purchase
                        // document (DokID2). A new row is added on every call, with no check for
                        // an existing link.
                        DokumenteVerknuepfungenDb dokumenteVerknuepfungenDb = new DokumenteVerknuepfungenDb
                        {
                            FirmaID = companyId,
                            DokID1 = documentId,
                            DokID2 = bestellungenBewegungenDb.DokID
                        };
                        // The link row is only added to the context here; it is saved together
                        // with the rest whenever the context is saved.
                        await context.DokumenteVerknuepfungen.AddAsync(dokumenteVerknuepfungenDb, cancellationToken);
                    }
                }

                if (priceOrigin == -1)
                {
                    // An explicit price of zero after rounding clears every price column, all five
                    // line discounts and the absolute line discount, and marks HerkunftPreis as
                    // -1. This overrides whatever the package computed from its own lookup.
                    if (movementRequest.Price is not null && Math.Round(movementRequest.Price ?? 0, 5) == 0)
                    {
                        orderMovementDb.HerkunftPreis = priceOrigin;
                        orderMovementDb.PreisOW = 0;
                        orderMovementDb.PreisHW = 0;
                        orderMovementDb.PreisInklOW = 0;
                        orderMovementDb.PreisInklHW = 0;
                        orderMovementDb.ZeilenRabatt1 = 0;
                        orderMovementDb.ZeilenRabatt2 = 0;
                        orderMovementDb.ZeilenRabatt3 = 0;
                        orderMovementDb.ZeilenRabatt4 = 0;
                        orderMovementDb.ZeilenRabatt5 = 0;
                        orderMovementDb.ZeilenRabattAbsOW = 0;
                    }
                    else
                    {
                        // This branch runs when only discounts were sent, or when a non-zero price
                        // was sent (then the request discounts were already zeroed and nothing is
                        // written). Only values above 0 after rounding are stored, converted to
                        // double; for example, Discount1 10.123456 becomes 10.12346. Zero or
                        // negative discounts leave the column as the package set it.
                        if (Math.Round(movementRequest.Discount1 ?? 0, 5) > 0)
                        {
                            orderMovementDb.ZeilenRabatt1 = Math.Round((double)(movementRequest.Discount1 ?? 0), 5);
                        }

                        if (Math.Round(movementRequest.Discount2 ?? 0, 5) > 0)
                        {
                            orderMovementDb.ZeilenRabatt2 = Math.Round((double)(movementRequest.Discount2 ?? 0), 5);
                        }

                        if (Math.Round(movementRequest.Discount3 ?? 0, 5) > 0)
                        {
                            orderMovementDb.ZeilenRabatt3 = Math.Round((double)(movementRequest.Discount3 ?? 0), 5);
                        }

                        if (Math.Round(movementRequest.Discount4 ?? 0, 5) > 0)
                        {
                            orderMovementDb.ZeilenRabatt4 = Math.Round((double)(movementRequest.Discount4 ?? 0), 5);
                        }

                        if (Math.Round(movementRequest.Discount5 ?? 0, 5) > 0)
                        {
                            orderMovementDb.ZeilenRabatt5 = Math.Round((double)(movementRequest.Discount5 ?? 0), 5);
                        }
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Joins warnings with a line break. The first text is stored as is, and a Warning that is only
    /// whitespace is replaced rather than extended.
    /// </summary>
    private static void Append(this OrderMovementResponse result, string text)
    {
        if (!string.IsNullOrWhiteSpace(result.Warning))
        {
            result.Warning += Environment.NewLine + text;
        }
        else
        {
            result.Warning = text;
        }
    }

    /// <summary>
    /// Copies the request onto an existing movement row field by field. A null or blank request
    /// value leaves the column unchanged, so repeated calls only overwrite what is supplied. Each
    /// reference uses its Id when given; otherwise its Code is looked up. If the lookup returns a
    /// blank id, the column is also left unchanged. Document state and cost unit are looked up in
    /// the SalesContext, the other references in the master data context.
    /// </summary>
    public static async Task SetMovementDbBaseValues(SalesContext context, MasterDataContext masterDataContext,
        OrderMovementBaseCommand movementRequest,
        CancellationToken cancellationToken, AuftraegeBewegungenDb orderMovementDb, string companyId)
    {
        if (!string.IsNullOrWhiteSpace(movementRequest.Description))
        {
            orderMovementDb.ZeilenText = movementRequest.Description;
            // The same text is written to both columns; it is not stripped of markup first.
            orderMovementDb.ZeilenTextNoHTML = movementRequest.Description;
        }

        // Zero and negative positions are ignored, so the position the package assigned stays.
        if (movementRequest.Position is not null && movementRequest.Position > 0)
        {
            orderMovementDb.Position = movementRequest.Position ?? 0;
        }

        var mwStId = movementRequest.Vat?.Id;
        if (string.IsNullOrWhiteSpace(mwStId) && !string.IsNullOrWhiteSpace(movementRequest.Vat?.Code))
        {
            mwStId = await CommonHelper.GetMwStKodeId(masterDataContext, companyId, movementRequest.Vat?.Code,
                cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(mwStId))
        {
            orderMovementDb.MwStID = mwStId;
        }

        var accountId = movementRequest.Account?.Id;
        if (string.IsNullOrWhiteSpace(accountId) && !string.IsNullOrWhiteSpace(movementRequest.Account?.Code))
        {
            accountId = await CommonHelper.GetKontoId(masterDataContext, companyId, movementRequest.Account.Code,
                cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(accountId))
        {
            orderMovementDb.KontoID = accountId;
        }

        var costTypeId = movementRequest.CostType?.Id;
        if (string.IsNullOrWhiteSpace(costTypeId) && !string.IsNullOrWhiteSpace(movementRequest.CostType?.Code))
        {
            costTypeId =
                await CommonHelper.GetKostenartId(masterDataContext, companyId, movementRequest.CostType.Code,
                    cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(costTypeId))
        {
            orderMovementDb.KoaID = costTypeId;
        }

        var costLevelId = movementRequest.CostLevel?.Id;
        if (string.IsNullOrWhiteSpace(costLevelId) && !string.IsNullOrWhiteSpace(movementRequest.CostLevel?.Code))
        {
            costLevelId = await CommonHelper.GetKostenebeneId(masterDataContext, companyId,
                movementRequest.CostLevel.Code, cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(costLevelId))
        {
            orderMovementDb.KoeID = costLevelId;
        }

        var DocumentStateId = movementRequest.DocumentState?.Id;
        if (string.IsNullOrWhiteSpace(DocumentStateId) && !string.IsNullOrWhiteSpace(movementRequest.DocumentState?.Code))
        {
            DocumentStateId =
                await CommonHelper.GetDokumenteZustaendeId(context, companyId, movementRequest.DocumentState.Code, cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(DocumentStateId))
        {
            orderMovementDb.DokZustandID = DocumentStateId;
        }

        var CostUnit = movementRequest.CostUnit?.Id;
        if (string.IsNullOrWhiteSpace(CostUnit) && !string.IsNullOrWhiteSpace(movementRequest.CostUnit?.Code))
        {
            CostUnit =
                await CommonHelper.GetZusatzkostentraegerId(context, companyId, movementRequest.CostUnit.Code, cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(CostUnit))
        {
            orderMovementDb.ZktrID = CostUnit;
        }

        var ParentSerialNumberId = movementRequest.ParentSerialNumber?.Id;
        if (string.IsNullOrWhiteSpace(ParentSerialNumberId) && !string.IsNullOrWhiteSpace(movementRequest.ParentSerialNumber?.Code))
        {
            ParentSerialNumberId =
                await CommonHelper.GetSerialNumberId(masterDataContext, companyId, movementRequest.ParentSerialNumber.Code, cancellationToken);
        }

        if (!string.IsNullOrWhiteSpace(ParentSerialNumberId))
        {
            orderMovementDb.VaterSNID = ParentSerialNumberId;
        }

        // Nullable flags and values below are written whenever present, so an explicit false or 0
        // does overwrite the column.
        if (movementRequest.Print is not null)
        {
            orderMovementDb.Drucken = movementRequest.Print.Value;
        }

        if (movementRequest.PrintPrice is not null)
        {
            orderMovementDb.DruckenPreis = movementRequest.PrintPrice.Value;
        }

        if (movementRequest.Weight is not null)
        {
            orderMovementDb.Gewicht = movementRequest.Weight.Value;
        }

        if (movementRequest.WeightUnit is not null)
        {
            orderMovementDb.GewichtEinheit = movementRequest.WeightUnit.Value;
        }

        if (movementRequest.SumRow is not null)
        {
            orderMovementDb.Summe = movementRequest.SumRow.Value;
        }

        if (movementRequest.DeliveryDate is not null)
        {
            orderMovementDb.TerminDatum = movementRequest.DeliveryDate.Value;
        }

        if (movementRequest.DesiredDate is not null)
        {
            orderMovementDb.WunschTerminDatum = movementRequest.DesiredDate.Value;
        }

        if (movementRequest.DesiredDate is not null)
        {
            orderMovementDb.WunschTerminDatum = movementRequest.DesiredDate.Value;
        }

        if (movementRequest.ConfirmationDate is not null)
        {
            orderMovementDb.BestaetigtTerminDatum = movementRequest.ConfirmationDate.Value;
        }

        if (movementRequest.LimitAccrualDateFrom is not null)
        {
            orderMovementDb.AbgrenzDatumVon = movementRequest.LimitAccrualDateFrom.Value;
        }

        if (movementRequest.LimitAccrualDateUntil is not null)
        {
            orderMovementDb.AbgrenzDatumBis = movementRequest.LimitAccrualDateUntil.Value;
        }

        if (!string.IsNullOrWhiteSpace(movementRequest.Note))
        {
            orderMovementDb.Bemerkung = movementRequest.Note;
        }

        // Option fields are applied in list order; a later entry with the same type and number
        // overwrites an earlier one.
        if (movementRequest.OptionFields is not null)
        {
            foreach (OptionfieldDto optionfield in movementRequest.OptionFields)
            {
                SetMovementOptionfield(orderMovementDb, optionfield);
            }
        }

        // Each definition code is matched in upper case against the trimmed, upper-cased stored
        // Kode. Entries with no matching definition are skipped without a warning.
        if (movementRequest.AdditionalFields is not null)
        {
            foreach (OrderAdditionalField additionalField in movementRequest.AdditionalFields)
            {
                var additionalFieldDefinition = await masterDataContext.ZusatzFelderDef
                    .Where(q => q.FirmaID == companyId
                                && q.Kode.Trim().ToUpper() == additionalField.DefinitionCode.ToUpper())
                    .Select(q => new { q.ID })
                    .FirstOrDefaultAsync(cancellationToken);

                if (additionalFieldDefinition is not null)
                {
                    // The value is stored against the movement's ID with "" as the first argument;
                    // a movement that has no ID yet would pass an empty key.
                    await AdditionalfieldHelper.SetAdditionalfield(masterDataContext, "", orderMovementDb.ID,
                        additionalFieldDefinition.ID, additionalField.Value, cancellationToken);
                }
            }
        }
    }

    /// <summary>
    /// Writes one option field into the column chosen by its Type and Number. A null Value, a
    /// Number outside 1 to 10, an unknown Type or a value that fails to parse leaves the row
    /// unchanged. Only the column matching both Type and Number is touched.
    /// </summary>
    public static void SetMovementOptionfield(AuftraegeBewegungenDb bewegung, OptionfieldDto optionfield)
    {
        if (optionfield.Value is null)
        {
            return;
        }

        // Text fields take the value's ToString() unchanged, so any value type is accepted.
        if (optionfield.Type == OptionfieldType.Text)
        {
            if (optionfield.Number == 1)
            {
                bewegung.StrOption1 = optionfield.Value.ToString();
            }

            if (optionfield.Number == 2)
            {
                bewegung.StrOption2 = optionfield.Value.ToString();
            }

            if (optionfield.Number == 3)
            {
                bewegung.StrOption3 = optionfield.Value.ToString();
            }

            if (optionfield.Number == 4)
            {
                bewegung.StrOption4 = optionfield.Value.ToString();
            }

            if (optionfield.Number == 5)
            {
                bewegung.StrOption5 = optionfield.Value.ToString();
            }

            if (optionfield.Number == 6)
            {
                bewegung.StrOption6 = optionfield.Value.ToString();
            }

            if (optionfield.Number == 7)
            {
                bewegung.StrOption7 = optionfield.Value.ToString();
            }

            if (optionfield.Number == 8)
            {
                bewegung.StrOption8 = optionfield.Value.ToString();
            }

            if (optionfield.Number == 9)
            {
                bewegung.StrOption9 = optionfield.Value.ToString();
            }

            if (optionfield.Number == 10)
            {
                bewegung.StrOption10 = optionfield.Value.ToString();
            }
        }
        else if (optionfield.Type == OptionfieldType.Number)
        {
            // Numbers are always parsed with en-US rules, so "12.5" gives 12.5 regardless of the
            // server's culture. Text that does not parse leaves the column as it was.
            decimal number;

            if (optionfield.Number == 1 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"),
                    out number))
            {
                bewegung.NumOption1 = number;
            }

            if (optionfield.Number == 2 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"),
                    out number))
            {
                bewegung.NumOption2 = number;
            }

            if (optionfield.Number == 3 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"),
                    out number))
            {
                bewegung.NumOption3 = number;
            }

            if (optionfield.Number == 4 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"),
                    out number))
            {
                bewegung.NumOption4 = number;
            }

            if (optionfield.Number == 5 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"),
                    out number))
            {
                bewegung.NumOption5 = number;
            }

            if (optionfield.Number == 6 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"),
                    out number))
            {
                bewegung.NumOption6 = number;
            }

            if (optionfield.Number == 7 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"),
                    out number))
            {
                bewegung.NumOption7 = number;
            }

            if (optionfield.Number == 8 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"),
                    out number))
            {
                bewegung.NumOption8 = number;
            }

            if (optionfield.Number == 9 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"),
                    out number))
            {
                bewegung.NumOption9 = number;
            }

            if (optionfield.Number == 10 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"),
                    out number))
            {
                bewegung.NumOption10 = number;
            }
        }
        else if (optionfield.Type == OptionfieldType.Date)
        {
            // Dates are parsed with the current culture's rules, unlike numbers, so the accepted
            // formats depend on the server's settings.
            DateTime dateValue;

            if (optionfield.Number == 1 && DateTime.TryParse(optionfield.Value.ToString(), out dateValue))
            {
                bewegung.DatumOption1 = dateValue;
            }

            if (optionfield.Number == 2 && DateTime.TryParse(optionfield.Value.ToString(), out dateValue))
            {
                bewegung.DatumOption2 = dateValue;
            }

            if (optionfield.Number == 3 && DateTime.TryParse(optionfield.Value.ToString(), out dateValue))
            {
                bewegung.DatumOption3 = dateValue;
            }

            if (optionfield.Number == 4 && DateTime.TryParse(optionfield.Value.ToString(), out dateValue))
            {
                bewegung.DatumOption4 = dateValue;
            }

            if (optionfield.Number == 5 && DateTime.TryParse(optionfield.Value.ToString(), out dateValue))
            {
                bewegung.DatumOption5 = dateValue;
            }

            if (optionfield.Number == 6 && DateTime.TryParse(optionfield.Value.ToString(), out dateValue))
            {
                bewegung.DatumOption6 = dateValue;
            }

            if (optionfield.Number == 7 && DateTime.TryParse(optionfield.Value.ToString(), out dateValue))
            {
                bewegung.DatumOption7 = dateValue;
            }

            if (optionfield.Number == 8 && DateTime.TryParse(optionfield.Value.ToString(), out dateValue))
            {
                bewegung.DatumOption8 = dateValue;
            }

            if (optionfield.Number == 9 && DateTime.TryParse(optionfield.Value.ToString(), out dateValue))
            {
                bewegung.DatumOption9 = dateValue;
            }

            if (optionfield.Number == 10 && DateTime.TryParse(optionfield.Value.ToString(), out dateValue))
            {
                bewegung.DatumOption10 = dateValue;
            }
        }
        else if (optionfield.Type == OptionfieldType.Boolean)
        {
            // bool.TryParse accepts "true" or "false" in any letter case (surrounding whitespace
            // is allowed), but not "1" or "0"; anything else leaves the flag unchanged.
            bool boolValue;

            if (optionfield.Number == 1 && bool.TryParse(optionfield.Value.ToString(), out boolValue))
            {
                bewegung.Option1 = boolValue;
            }

            if (optionfield.Number == 2 && bool.TryParse(optionfield.Value.ToString(), out boolValue))
            {
                bewegung.Option2 = boolValue;
            }

            if (optionfield.Number == 3 && bool.TryParse(optionfield.Value.ToString(), out boolValue))
            {
                bewegung.Option3 = boolValue;
            }

            if (optionfield.Number == 4 && bool.TryParse(optionfield.Value.ToString(), out boolValue))
            {
                bewegung.Option4 = boolValue;
            }

            if (optionfield.Number == 5 && bool.TryParse(optionfield.Value.ToString(), out boolValue))
            {
                bewegung.Option5 = boolValue;
            }

            if (optionfield.Number == 6 && bool.TryParse(optionfield.Value.ToString(), out boolValue))
            {
                bewegung.Option6 = boolValue;
            }

            if (optionfield.Number == 7 && bool.TryParse(optionfield.Value.ToString(), out boolValue))
            {
                bewegung.Option7 = boolValue;
            }

            if (optionfield.Number == 8 && bool.TryParse(optionfield.Value.ToString(), out boolValue))
            {
                bewegung.Option8 = boolValue;
            }

            if (optionfield.Number == 9 && bool.TryParse(optionfield.Value.ToString(), out boolValue))
            {
                bewegung.Option9 = boolValue;
            }

            if (optionfield.Number == 10 && bool.TryParse(optionfield.Value.ToString(), out boolValue))
            {
                bewegung.Option10 = boolValue;
            }
        }
    }
}
