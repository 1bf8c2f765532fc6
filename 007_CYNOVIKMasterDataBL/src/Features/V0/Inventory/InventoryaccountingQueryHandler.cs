/*
 * Answers a MediatR query for the stock movements recorded under one inventory code of the current
 * user's company, and returns them as a list of DTOs. The handler reads the company from the
 * current-user service and validates the request. It then builds one EF Core query over the
 * movement set: fixed company and inventory filters, optional article and stock position filters,
 * optional paging, and a projection into nested DTOs. That projection carries each movement's
 * depot, stock position, article, serial number and unit. The query runs only at the final
 * ToListAsync, so every condition added before it becomes part of the same database statement.
 */
using Ardalis.GuardClauses;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Deposit;
using CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Features.V0.Stockposition;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

using MediatR;

using Microsoft.EntityFrameworkCore;

using System.ComponentModel.DataAnnotations;

namespace CYNOVIK.MasterData.BL.Features.V0.Inventory;

/// <summary>
/// MediatR resolves this handler for InventoryaccountingQuery and awaits Handle. Between requests
/// the handler holds nothing but its two injected services.
/// </summary>
public class InventoryaccountingQueryHandler : IRequestHandler<InventoryaccountingQuery, List<InventoryaccountingDto>> 
{
    /// <summary>
    /// Provides the movement set and every navigation that the projection reads. The handler only
    /// queries it and never writes.
    /// </summary>
    private readonly MasterDataContextReadOnly _Context;
    /// <summary>
    /// Supplies the company id that scopes every returned row, and also the user's language.
    /// </summary>
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    /// <summary>
    /// Both dependencies arrive through constructor injection and are stored unchanged. Nothing is
    /// validated here, so a missing company is caught only when Handle runs its guards.
    /// </summary>
    public InventoryaccountingQueryHandler(MasterDataContextReadOnly context,
                               ICurrentUserResolverService currentUserResolverService)
    {
        this._Context = context;
        _CurrentUserResolverService = currentUserResolverService;
    }
    
    /// <summary>
    /// Returns an empty list when no movement matches. It throws before the database is queried
    /// when the request, the company id or the inventory code is missing. The cancellation token is
    /// passed only to the final query execution.
    /// </summary>
    public async Task<List<InventoryaccountingDto>> Handle(InventoryaccountingQuery request, CancellationToken cancellationToken)
    {
        //##USERSTART Handle
        //##USERSTART Security
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();
        //##USEREND Security
        //##USERSTART Cache

        //##USEREND Cache

        #region Validation
        Guard.Against.Null(request, "Request");
        // The company id is read before the request is checked, so this guard is what stops a
        // caller without a company. A null value throws ArgumentNullException, and an empty or
        // whitespace value throws ArgumentException.
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        // This guard dereferences request, so it must follow the null guard above. The inventory
        // code is mandatory because it is one of the two fixed filters on the base query.
        Guard.Against.NullOrWhiteSpace(request.InventorycodeId, nameof(request.InventorycodeId));
        //##USERSTART Validation
        //##USEREND Validation
        #endregion

        //##USERSTART Execution
        IQueryable<LagerInventarBewegungenDb> query = _Context.LagerInventarBewegungen
                     .OrderByDescending(q => q.CreateDate)
                     .ThenBy(q => q.Artikel.Kode)
                     .Where(q => q.FirmaID == companyId && q.LagerInvID == request.InventorycodeId);

        // The article filter applies only when ArticleId has non-whitespace content. A null, empty
        // or blank value keeps all articles of the inventory in the result.
        if (!string.IsNullOrWhiteSpace(request.ArticleId))
        {
            // Reassigning query stacks another Where onto the same IQueryable. The database
            // therefore combines the conditions with AND, and no filtering happens in memory.
            query = query.Where(q => q.ArtID == request.ArticleId);
        }

        // Follows the same rule as the article filter: a blank StockpositionId keeps every stock
        // position. Both optional filters can be active together.
        if (!string.IsNullOrWhiteSpace(request.StockpositionId))
        {
            query = query.Where(q => q.StplID == request.StockpositionId);
        }

        // A null or non-positive Skip starts the result at the first row. For example, Skip = 20
        // with Take = 10 returns rows 21 to 30 of the ordered set.
        if (request.Skip.GetValueOrDefault(0) > 0)
        {
            // Skip comes after the initial ordering, so the skipped rows are the first ones by
            // CreateDate descending, then by article code, rather than in arbitrary database
            // order.
            query = query.Skip(request.Skip.GetValueOrDefault(0));
        }

        // Take is checked independently of Skip. Skip without Take returns everything after the
        // offset, and a Take of null or 0 sets no limit.
        if (request.Take.GetValueOrDefault(0) > 0)
        {
            // Because Take follows Skip, it limits the page size counted from the offset, not from
            // the start of the set.
            query = query.Take(request.Take.GetValueOrDefault(0));
        }


        // The ordering here fixes the order of the returned list, while the earlier ordering
        // decided which rows the page contains. Each navigation is null-tested, so a movement
        // lacking a depot, stock position, article, serial number or unit gets a null child DTO.
        // Stock position state comes from Status: 3 gives Inactive, 2 gives Blocked, and any other
        // value, such as 0 or 1, gives Available. Blank barcodes and models become "". The serial
        // number's article is mapped with no null test, and MeasurementUnitDto.Type is always
        // None.
        return await query.OrderByDescending(q => q.CreateDate)
                     .ThenBy(q => q.Artikel.Kode)
                     .Select(q => new InventoryaccountingDto()
                     {
                         Id = q.ID,
                         Inventorydate = q.Datum,
                         Createdate = q.CreateDate,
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
                             State = q.Stellplaetze.Status == 3 ? StockpositionState.Inactive : q.Stellplaetze.Status == 2 ? StockpositionState.Blocked : StockpositionState.Available,
                             NotProposedInPackinglists = q.Stellplaetze.InLadelistenNichtVorschlag,
                             Exhibit = q.Stellplaetze.VKAusstellung,
                             DeliveryStock = q.Stellplaetze.Versandlager,
                             Production = q.Stellplaetze.Produktion
                         } : null,
                         Article = q.Artikel != null ? new ArticleDto
                         {
                             Id = q.Artikel.ID,
                             CompanyId = q.Artikel.FirmaID,
                             Code = q.Artikel.Kode.Trim(),
                             Searchtext = q.Artikel.SuchText.Trim(),
                             Barcode = !String.IsNullOrWhiteSpace(q.Artikel.Barcode) ? q.Artikel.Barcode.Trim() : "",
                             Model = !String.IsNullOrWhiteSpace(q.Artikel.Modell) ? q.Artikel.Modell.Trim() : "",
                             PriceUnit = q.Artikel.PreisEinheit,
                             MeasurementUnitId = q.Artikel.MassID,
                             MeasurementUnitCode = q.Artikel.Masseinheiten != null ? q.Artikel.Masseinheiten.Kode.Trim() : "",
                             Articletype = (Articletype?)q.Artikel.Artikeltyp,
                             AvailabilityControl = (AvailabilityControlType?)q.Artikel.KontrolleVerfuegbarkeit,
                             Producer = q.Artikel.Hersteller != null ? q.Artikel.Hersteller.Kode.Trim() : "",
                             Blocked = q.Artikel.Gesperrt,
                             Inactive = q.Artikel.Inaktiv,
                             IsSerialnumberActive = q.Artikel.Seriennummer == true,
                             IsSerialnumberOnlyForHistory = q.Artikel.SNHistory,
                             IsLottoSerialnumber = q.Artikel.SNProduktionsNr,
                             CreateSerialnumber = (CreateSntype?)q.Artikel.SNAutomatisch,
                             SerialnumberPrefix = q.Artikel.SNVorspann,
                             IsDiscontinued = q.Artikel.Auslaufartikel,
                             IsStockmovement = q.Artikel.LagerBewegung,
                             MinimumOrderQuantitySales = q.Artikel.MindestBestellMengeVerkauf,
                             WarrantyCustomer = q.Artikel.GarantieGruppen_KundeGarGrpID != null ? q.Artikel.GarantieGruppen_KundeGarGrpID.Kode.Trim() : "",
                             IntrastatTypeOfMovement = (IntrastatMovingtype)q.Artikel.IntraArtBewegung,
                             IntrastatOriginCountry = q.Artikel.IntraUrsprungsLand,
                             IntrastatGroup = q.Artikel.Intrastatgruppen != null ? q.Artikel.Intrastatgruppen.Kode.Trim() : "",
                             IntrastatConversion = (decimal)q.Artikel.IntraUmrechnung,
                             DescriptionNumberArticle = q.Artikel.ArtikelBezNr,
                             DescriptionNumberOrder = q.Artikel.AuftragBezNr,
                             DescriptionNumberOffer = q.Artikel.AngebotBezNr,
                             DescriptionNumberCatalog = q.Artikel.KatalogBezNr,
                             DescriptionNumberDeliveryNote = q.Artikel.LieferscheinBezNr,
                             DescriptionNumberInvoice = q.Artikel.RechnungBezNr,
                             DescriptionNumberPurchaseOrder = q.Artikel.BestellungBezNr
                         } : null,
                         Serialnumber = q.Seriennummern != null ? new SerialnumberDto
                         {
                             Id = q.Seriennummern.ID,
                             Number = q.Seriennummern.Seriennummer,
                             NumberManufactor = q.Seriennummern.HerstellerSeriennummer,
                             ProductionDate = q.Seriennummern.Herstelldatum,
                             Location = q.Seriennummern.Standort,
                             DrawingNumber = q.Seriennummern.Zeichnung,
                             Inactive = q.Seriennummern.Inaktiv,
                             Blocked = q.Seriennummern.Gesperrt,
                             IncomingDate = q.Seriennummern.Eingangsdatum,
                             CustomerId = q.Seriennummern.KunID,
                             ShippingAddressId = q.Seriennummern.KZusAdrID,
                             ContactId = q.Seriennummern.KontaktID,
                             Article = new ArticleDto
                             {
                                 Id = q.Seriennummern.Artikel.ID,
                                 CompanyId = q.Seriennummern.Artikel.FirmaID,
                                 Code = q.Seriennummern.Artikel.Kode.Trim(),
                                 Searchtext = q.Seriennummern.Artikel.SuchText.Trim(),
                                 Barcode = !String.IsNullOrWhiteSpace(q.Seriennummern.Artikel.Barcode) ? q.Seriennummern.Artikel.Barcode.Trim() : "",
                                 Model = !String.IsNullOrWhiteSpace(q.Seriennummern.Artikel.Modell) ? q.Seriennummern.Artikel.Modell.Trim() : "",
                                 PriceUnit = q.Seriennummern.Artikel.PreisEinheit,
                                 MeasurementUnitId = q.Seriennummern.Artikel.MassID,
                                 MeasurementUnitCode = q.Seriennummern.Artikel.Masseinheiten != null ? q.Seriennummern.Artikel.Masseinheiten.Kode.Trim() : "",
                                 Articletype = (Articletype?)q.Seriennummern.Artikel.Artikeltyp,
                                 Producer = q.Seriennummern.Artikel.Hersteller != null ? q.Seriennummern.Artikel.Hersteller.Kode.Trim() : "",
                                 Blocked = q.Seriennummern.Artikel.Gesperrt,
                                 Inactive = q.Seriennummern.Artikel.Inaktiv,
                                 IsSerialnumberActive = q.Seriennummern.Artikel.Seriennummer == true,
                                 IsSerialnumberOnlyForHistory = q.Seriennummern.Artikel.SNHistory,
                                 IsLottoSerialnumber = q.Seriennummern.Artikel.SNProduktionsNr,
                                 CreateSerialnumber = (CreateSntype?)q.Seriennummern.Artikel.SNAutomatisch,
                                 SerialnumberPrefix = q.Seriennummern.Artikel.SNVorspann,
                                 IsDiscontinued = q.Seriennummern.Artikel.Auslaufartikel,
                                 IsStockmovement = q.Seriennummern.Artikel.LagerBewegung,
                                 MinimumOrderQuantitySales = q.Seriennummern.Artikel.MindestBestellMengeVerkauf,
                                 WarrantyCustomer = q.Seriennummern.Artikel.GarantieGruppen_KundeGarGrpID != null ? q.Seriennummern.Artikel.GarantieGruppen_KundeGarGrpID.Kode.Trim() : "",
                                 IntrastatTypeOfMovement = (IntrastatMovingtype)q.Seriennummern.Artikel.IntraArtBewegung,
                                 IntrastatOriginCountry = q.Seriennummern.Artikel.IntraUrsprungsLand,
                                 IntrastatGroup = q.Seriennummern.Artikel.Intrastatgruppen != null ? q.Seriennummern.Artikel.Intrastatgruppen.Kode.Trim() : "",
                                 IntrastatConversion = (decimal)q.Seriennummern.Artikel.IntraUmrechnung,
                                 DescriptionNumberArticle = q.Seriennummern.Artikel.ArtikelBezNr,
                                 DescriptionNumberOrder = q.Seriennummern.Artikel.AuftragBezNr,
                                 DescriptionNumberOffer = q.Seriennummern.Artikel.AngebotBezNr,
                                 DescriptionNumberCatalog = q.Seriennummern.Artikel.KatalogBezNr,
                                 DescriptionNumberDeliveryNote = q.Seriennummern.Artikel.LieferscheinBezNr,
                                 DescriptionNumberInvoice = q.Seriennummern.Artikel.RechnungBezNr,
                                 DescriptionNumberPurchaseOrder = q.Seriennummern.Artikel.BestellungBezNr
                             }
                         } : null,
                         MeasurementUnit = q.Masseinheiten != null ? new MeasurementUnitDto
                         {
                             Id = q.Masseinheiten.ID,
                             Code = q.Masseinheiten.Kode.Trim(),
                             Conversation = q.Masseinheiten.UmrechnungsFaktor,
                             Type = MeasurementUnittype.None
                         } : null,
                         StockpositionText = q.StellplatzText,
                         Quantity = q.Menge
                     }).ToListAsync(cancellationToken);

    //##USEREND Execution
    }
}

//##USERSTART CustomCode
//##USEREND CustomCode
