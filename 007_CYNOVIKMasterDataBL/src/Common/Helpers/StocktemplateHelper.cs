/*
 * Turns a query of stock template rows, already filtered by the caller, into StocktemplateDto
 * objects. It picks the description for the user's language and derives the direction flags from
 * the raw direction, sign and linked-template columns. The template's depot, stock position,
 * target depot and target stock position are each nested with null guards. A missing link yields a
 * null property, and a depot without an address yields empty Description and Location. One awaited
 * ToListAsync call materializes the whole projection, so an empty query gives an empty list.
 */
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using CYNOVIK.MasterData.BL.Features.V0.Stocktemplate;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static class StocktemplateHelper
{
    /// <summary>
    /// The language only selects which of Bezeichnung1, Bezeichnung2 or Bezeichnung3
    /// CommonHelper.GetLanguageDescription returns. MEVorschlag is cast straight to
    /// QuantityInsertType, so its stored numbers must match the enum values. Codes are taken as
    /// stored without Trim, unlike in StockpositionHelper. Nested stock positions use the same
    /// status rule: 3 is Inactive, 2 is Blocked, and anything else is Available.
    /// </summary>
    public static async Task<List<StocktemplateDto>> Gets(IQueryable<LagerSchablonenDb> query, UserLanguage language, CancellationToken cancellationToken)
    {
        // IsInOut is true whenever LagerSchabID1 holds text. Otherwise Richtung 1 means incoming,
        // and Richtung 2 means outgoing unless Vorzeichen is 2, which counts as incoming. For
        // example, Richtung 2 with Vorzeichen 1 and no linked template gives IsOutgoing true and
        // IsIncoming false. The Richtung 2 and Vorzeichen 2 case does not check LagerSchabID1, so
        // with a linked template both IsInOut and IsIncoming are true. Any Richtung other than 1
        // or 2 without a link leaves all three flags false.
        return await query.Select(q => new StocktemplateDto
        {
            Id = q.ID,
            Code = q.Kode,
            Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
            IsInOut = !string.IsNullOrEmpty(q.LagerSchabID1),
            IsIncoming = (q.Richtung == 1 && string.IsNullOrEmpty(q.LagerSchabID1)) || (q.Richtung == 2 && q.Vorzeichen == 2),
            IsOutgoing = q.Richtung == 2 && string.IsNullOrEmpty(q.LagerSchabID1) && q.Vorzeichen != 2,
            QuantityInsertTyp = (Common.Enums.QuantityInsertType)q.MEVorschlag,
            DeactivateAvailabilityCheck = q.DeaktKontrolleVerfue,
            IsStockpositionFixed = q.FixerStpl,
            IsStockpositionTargetFixed = q.FixerGegenStpl,
            Deposit = q.Depots != null ? new DepositDto
            {
                Id = q.Depots.ID,
                Code = q.Depots.Kode,
                Description = q.Depots.Adressen != null ? q.Depots.Adressen.Bezeichnung.Trim() : "",
                Location = q.Depots.Adressen != null ? q.Depots.Adressen.Ort.Trim() : "",
                IsStockpositionActive = q.Depots.SummeJeStellplatz,
                Blocked = q.Depots.Gesperrt,
                Inactive = q.Depots.Inaktiv
            } : null,
            Stockposition = q.Stellplaetze != null ? new StockpositionDto
            {
                Id = q.Stellplaetze.ID,
                Code = q.Stellplaetze.Kode,
                Deposit = q.Stellplaetze.Depots != null ? new DepositDto
                {
                    Id = q.Stellplaetze.Depots.ID,
                    Code = q.Stellplaetze.Depots.Kode,
                    Description = q.Stellplaetze.Depots.Adressen != null ? q.Stellplaetze.Depots.Adressen.Bezeichnung.Trim() : "",
                    Location = q.Stellplaetze.Depots.Adressen != null ? q.Stellplaetze.Depots.Adressen.Ort.Trim() : "",
                    IsStockpositionActive = q.Stellplaetze.Depots.SummeJeStellplatz,
                    Blocked = q.Stellplaetze.Depots.Gesperrt,
                    Inactive = q.Stellplaetze.Depots.Inaktiv
                } : null,
                State = q.Stellplaetze.Status == 3 ? Common.Enums.StockpositionState.Inactive :
                        q.Stellplaetze.Status == 2 ? Common.Enums.StockpositionState.Blocked : Common.Enums.StockpositionState.Available,
                NotProposedInPackinglists = q.Stellplaetze.InLadelistenNichtVorschlag,
                Exhibit = q.Stellplaetze.VKAusstellung,
                DeliveryStock = q.Stellplaetze.Versandlager,
                Production = q.Stellplaetze.Produktion
            } : null,
            DepositTarget = q.Depots_GegenDepotID != null ? new DepositDto
            {
                Id = q.Depots_GegenDepotID.ID,
                Code = q.Depots_GegenDepotID.Kode,
                Description = q.Depots_GegenDepotID.Adressen != null ? q.Depots_GegenDepotID.Adressen.Bezeichnung.Trim() : "",
                Location = q.Depots_GegenDepotID.Adressen != null ? q.Depots_GegenDepotID.Adressen.Ort.Trim() : "",
                IsStockpositionActive = q.Depots_GegenDepotID.SummeJeStellplatz,
                Blocked = q.Depots_GegenDepotID.Gesperrt,
                Inactive = q.Depots_GegenDepotID.Inaktiv
            } : null,
            StockpositionTarget = q.Stellplaetze_GegenStplID != null ? new StockpositionDto
            {
                Id = q.Stellplaetze_GegenStplID.ID,
                Code = q.Stellplaetze_GegenStplID.Kode,
                Deposit = q.Stellplaetze_GegenStplID.Depots != null ? new DepositDto
                {
                    Id = q.Stellplaetze_GegenStplID.Depots.ID,
                    Code = q.Stellplaetze_GegenStplID.Depots.Kode,
                    Description = q.Stellplaetze_GegenStplID.Depots.Adressen != null ? q.Stellplaetze_GegenStplID.Depots.Adressen.Bezeichnung.Trim() : "",
                    Location = q.Stellplaetze_GegenStplID.Depots.Adressen != null ? q.Stellplaetze_GegenStplID.Depots.Adressen.Ort.Trim() : "",
                    IsStockpositionActive = q.Stellplaetze_GegenStplID.Depots.SummeJeStellplatz,
                    Blocked = q.Stellplaetze_GegenStplID.Depots.Gesperrt,
                    Inactive = q.Stellplaetze_GegenStplID.Depots.Inaktiv
                } : null,
                State = q.Stellplaetze_GegenStplID.Status == 3 ? Common.Enums.StockpositionState.Inactive :
                        q.Stellplaetze_GegenStplID.Status == 2 ? Common.Enums.StockpositionState.Blocked : Common.Enums.StockpositionState.Available,
                NotProposedInPackinglists = q.Stellplaetze_GegenStplID.InLadelistenNichtVorschlag,
                Exhibit = q.Stellplaetze_GegenStplID.VKAusstellung,
                DeliveryStock = q.Stellplaetze_GegenStplID.Versandlager,
                Production = q.Stellplaetze_GegenStplID.Produktion
            } : null,
            IsVerifySerialNumber = q.Seriennummer
        })
        .ToListAsync(cancellationToken);
    }
}
