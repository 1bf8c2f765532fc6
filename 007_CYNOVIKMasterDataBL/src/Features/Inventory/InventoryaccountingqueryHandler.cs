/*
 * Reads inventory movement rows for one inventory code and turns them into InventoryaccountingDto
 * objects for a MediatR request. The handler gets the company from the current-user service and
 * checks its inputs. It then builds one IQueryable over the read-only master-data context: tenant
 * and inventory filter, optional article and stock-position filters, then paging. The whole chain
 * runs as a single database query at ToListAsync. Each row is projected into nested deposit, stock
 * position, article, serial number and measurement unit DTOs inside that query.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.Article;
using CYNOVIK.MasterData.BL.Features.Cache;
using CYNOVIK.MasterData.BL.Features.Deposit;
using CYNOVIK.MasterData.BL.Features.Serialnumber;
using CYNOVIK.MasterData.BL.Features.Stockposition;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Features.MeasurementUnit;

namespace CYNOVIK.MasterData.BL.Features.Inventory;

/// <summary>
/// Answers InventoryaccountingQuery with the matching movement rows. Rows are sorted newest first
/// and then by article code. Rows of other companies are never returned, because the company filter
/// is always applied.
/// </summary>
public class InventoryaccountingQueryHandler : IRequestHandler<InventoryaccountingQuery, List<InventoryaccountingDto>>
    {
        /// <summary>
        /// Source of the LagerInventarBewegungen set and every navigation the projection reads.
        /// </summary>
        private readonly MasterDataContextReadOnly _Context;
        /// <summary>
        /// Supplies the company ID that scopes every query, so the request cannot pick a company
        /// itself.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        /// <summary>
        /// Both dependencies come from the container, and the handler stores them without further
        /// checks.
        /// </summary>
        public InventoryaccountingQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Checks its inputs, builds the filtered and paged query step by step, and runs it once.
        /// No rows are loaded before the final ToListAsync, so each added Where, Skip or Take
        /// becomes part of the same SQL statement.
        /// </summary>
        public async Task<List<InventoryaccountingDto>> Handle(InventoryaccountingQuery request, CancellationToken cancellationToken)
        {
            // An empty or whitespace company ID is rejected below, which stops the tenant filter
            // from comparing against a blank value.
            string companyId = _CurrentUserResolverService.GetCompanyID();
            string userSymbol = _CurrentUserResolverService.GetUserLanguage();

            // These guards throw before any query is built. A null request, a blank company or a
            // blank inventory code ends the call with an argument exception instead of an empty or
            // unscoped result.
            Guard.Against.Null(request, "Request");
            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(request.InventorycodeId, nameof(request.InventorycodeId));

            // The sort is set before filtering and paging on purpose. Skip and Take then cut a
            // fixed order (newest CreateDate first, ties by article code), so consecutive pages
            // line up. Only rows of the current company and the requested inventory code remain.
            var query =
                   _Context.LagerInventarBewegungen.OrderByDescending(q => q.CreateDate).ThenBy(q => q.Artikel.Kode).Where(q => q.FirmaID == companyId && q.LagerInvID == request.InventorycodeId);
            
            // A null, empty or whitespace ArticleId adds no filter, so every article of the
            // inventory is returned.
            if (!string.IsNullOrWhiteSpace(request.ArticleId))
            {
                query = query.Where(q => q.ArtID == request.ArticleId);
            }

            // The stock-position filter works the same way: a blank StockpositionId leaves it out.
            // Both filters together narrow by article and stock position at once.
            if (!string.IsNullOrWhiteSpace(request.StockpositionId))
            {
                query = query.Where(q => q.StplID == request.StockpositionId);
            }

            // Paging
            if (request.Skip > 0)
            {
                // For a null Skip, the comparison with 0 is false, so null, zero and negative
                // values skip nothing. Inside this branch the value is known to exist, which makes
                // GetValueOrDefault return it unchanged. Example: Skip 20 with Take 10 yields rows
                // 21 to 30 of the sorted set.
                query = query.Skip(request.Skip.GetValueOrDefault());
            }

            if (request.Take > 0)
            {
                // A null, zero or negative Take sets no limit, so every row after the skipped ones
                // is returned.
                query = query.Take(request.Take.GetValueOrDefault());
            }


            // The same sort is applied again after paging, so the rows of the page come back in
            // the intended order. The projection is translated to SQL. Each optional navigation is
            // tested for null and gives a null DTO, or an empty string for codes and address
            // texts. Stock position Status 2 maps to Blocked, 3 to Inactive, and any other value
            // to Available. The serial number's own article is built whenever a serial number
            // exists. MeasurementUnit Type is always None.
            var operationList = await query.OrderByDescending(q => q.CreateDate).ThenBy(q => q.Artikel.Kode).Select(q=> new InventoryaccountingDto 
            { Id = q.ID,
              Inventorydate = q.Datum,
              Createdate = q.CreateDate,
              Deposit = q.Depots!=null? new DepositDto 
                      { Id = q.Depots.ID,
                        Code = q.Depots.Kode,
                        Description = q.Depots.Adressen!=null? q.Depots.Adressen.Bezeichnung.Trim():"",
                        Location = q.Depots.Adressen!=null? q.Depots.Adressen.Ort.Trim():"",
                        IsStockpositionActive = q.Depots.SummeJeStellplatz,
                        Blocked = q.Depots.Gesperrt,
                        Inactive = q.Depots.Inaktiv
                      }:null,
              Stockposition = q.Stellplaetze!=null? new StockpositionDto 
                              { Id = q.Stellplaetze.ID,
                                Code = q.Stellplaetze.Kode,
                                Deposit = q.Stellplaetze.Depots!=null? new DepositDto
                                          {  Id = q.Stellplaetze.Depots.ID,
                                          Code = q.Stellplaetze.Depots.Kode,
                                          Description = q.Stellplaetze.Depots.Adressen!=null? q.Stellplaetze.Depots.Adressen.Bezeichnung.Trim():"",
                                          Location =  q.Stellplaetze.Depots.Adressen!=null? q.Stellplaetze.Depots.Adressen.Ort.Trim():"",
                                          IsStockpositionActive = q.Stellplaetze.Depots.SummeJeStellplatz,
                                          Blocked =  q.Stellplaetze.Depots.Gesperrt,
                                          Inactive =  q.Stellplaetze.Depots.Inaktiv}:null,
                                State =  q.Stellplaetze.Status==2? StockpositionState.Blocked : (q.Stellplaetze.Status==3? StockpositionState.Inactive : StockpositionState.Available)}:null,
              Article =q.Artikel!=null? new ArticleDto 
                          { Id = q.Artikel.ID,
                            CompanyId = q.Artikel.FirmaID,
                            Code = q.Artikel.Kode.Trim(),
                            Searchtext = q.Artikel.SuchText.Trim(),
                            Barcode = !string.IsNullOrWhiteSpace(q.Artikel.Barcode)?q.Artikel.Barcode.Trim():"",
                            Model = !string.IsNullOrWhiteSpace(q.Artikel.Modell)?q.Artikel.Modell.Trim():"",
                            PriceUnit = q.Artikel.PreisEinheit,
                            MeasurementUnitId = q.Artikel.MassID,
                            MeasurementUnitCode = q.Artikel.Masseinheiten!=null? q.Artikel.Masseinheiten.Kode.Trim():"",
                            Articletype = (Articletype?)q.Artikel.Artikeltyp,
                            AvailabilityControl = (AvailabilityControlType?)q.Artikel.KontrolleVerfuegbarkeit,
                            Producer = q.Artikel.Hersteller!=null? q.Artikel.Hersteller.Kode.Trim():"",
                            Blocked =  q.Artikel.Gesperrt,
                            Inactive = q.Artikel.Inaktiv,
                            IsSerialnumberActive = (bool)(q.Artikel.Seriennummer==true),
                            IsSerialnumberOnlyForHistory = q.Artikel.SNHistory,
                            IsLottoSerialnumber = q.Artikel.SNProduktionsNr,
                            CreateSerialnumber = (CreateSntype?)q.Artikel.SNAutomatisch,
                            SerialnumberPrefix =  q.Artikel.SNVorspann,
                            IsDiscontinued =  q.Artikel.Auslaufartikel,
                            IsStockmovement =  q.Artikel.LagerBewegung,
                            MinimumOrderQuantitySales =  q.Artikel.MindestBestellMengeVerkauf,
                            WarrantyCustomer = q.Artikel.GarantieGruppen_KundeGarGrpID!=null? q.Artikel.GarantieGruppen_KundeGarGrpID.Kode.Trim():"",
                            IntrastatTypeOfMovement =  (IntrastatMovingtype)q.Artikel.IntraArtBewegung,
                            IntrastatOriginCountry =  q.Artikel.IntraUrsprungsLand,
                            IntrastatGroup = q.Artikel.Intrastatgruppen!=null?  q.Artikel.Intrastatgruppen.Kode.Trim():"",
                            IntrastatConversion = (decimal)q.Artikel.IntraUmrechnung,
                            ArticleDescriptionNumber = q.Artikel.ArtikelBezNr,
                            OrderDescriptionNumber =  q.Artikel.AuftragBezNr,
                            OfferDescriptionNumber =  q.Artikel.AngebotBezNr,
                            DescriptionNumberCatalog =  q.Artikel.KatalogBezNr,
                            DescriptionNumberDeliveryNote =  q.Artikel.LieferscheinBezNr,
                            DescriptionNumberInvoice =  q.Artikel.RechnungBezNr,
                            DescriptionNumberPurchaseOrder =  q.Artikel.BestellungBezNr
                            }:null,
              Serialnumber = q.Seriennummern!=null? new SerialnumberDto 
                            { Id = q.Seriennummern.ID,
                              Number = q.Seriennummern.Seriennummer,
                              NumberManufactor = q.Seriennummern.HerstellerSeriennummer,
                              WarrantySupplier = q.Seriennummern.HerstellerGarantieEnde.GetValueOrDefault(DateTime.MinValue),
                              Article = new ArticleDto 
                                        { Id = q.Seriennummern.Artikel.ID,
                                            CompanyId = q.Seriennummern.Artikel.FirmaID,
                                            Code = q.Seriennummern.Artikel.Kode.Trim(),
                                            Searchtext = q.Seriennummern.Artikel.SuchText.Trim(),
                                            Barcode = !string.IsNullOrWhiteSpace(q.Seriennummern.Artikel.Barcode)?q.Seriennummern.Artikel.Barcode.Trim():"",
                                            Model = !string.IsNullOrWhiteSpace(q.Seriennummern.Artikel.Modell)?q.Seriennummern.Artikel.Modell.Trim():"",
                                            PriceUnit = q.Seriennummern.Artikel.PreisEinheit,
                                            MeasurementUnitId = q.Seriennummern.Artikel.MassID,
                                            MeasurementUnitCode = q.Seriennummern.Artikel.Masseinheiten!=null? q.Seriennummern.Artikel.Masseinheiten.Kode.Trim():"",
                                            Articletype = (Articletype?)q.Seriennummern.Artikel.Artikeltyp,
                                            Producer = q.Seriennummern.Artikel.Hersteller!=null? q.Seriennummern.Artikel.Hersteller.Kode.Trim():"",
                                            Blocked =  q.Seriennummern.Artikel.Gesperrt,
                                            Inactive = q.Seriennummern.Artikel.Inaktiv,
                                            IsSerialnumberActive = (bool)(q.Seriennummern.Artikel.Seriennummer==true),
                                            IsSerialnumberOnlyForHistory = q.Seriennummern.Artikel.SNHistory,
                                            IsLottoSerialnumber = q.Seriennummern.Artikel.SNProduktionsNr,
                                            CreateSerialnumber = (CreateSntype?)q.Seriennummern.Artikel.SNAutomatisch,
                                            SerialnumberPrefix =  q.Seriennummern.Artikel.SNVorspann,
                                            IsDiscontinued =  q.Seriennummern.Artikel.Auslaufartikel,
                                            IsStockmovement =  q.Seriennummern.Artikel.LagerBewegung,
                                            MinimumOrderQuantitySales =  q.Seriennummern.Artikel.MindestBestellMengeVerkauf,
                                            WarrantyCustomer = q.Seriennummern.Artikel.GarantieGruppen_KundeGarGrpID!=null? q.Seriennummern.Artikel.GarantieGruppen_KundeGarGrpID.Kode.Trim():"",
                                            IntrastatTypeOfMovement =  (IntrastatMovingtype)q.Seriennummern.Artikel.IntraArtBewegung,
                                            IntrastatOriginCountry =  q.Seriennummern.Artikel.IntraUrsprungsLand,
                                            IntrastatGroup = q.Seriennummern.Artikel.Intrastatgruppen!=null?  q.Seriennummern.Artikel.Intrastatgruppen.Kode.Trim():"",
                                            IntrastatConversion = (decimal)q.Seriennummern.Artikel.IntraUmrechnung,
                                            ArticleDescriptionNumber = q.Seriennummern.Artikel.ArtikelBezNr,
                                            OrderDescriptionNumber =  q.Seriennummern.Artikel.AuftragBezNr,
                                            OfferDescriptionNumber =  q.Seriennummern.Artikel.AngebotBezNr,
                                            DescriptionNumberCatalog =  q.Seriennummern.Artikel.KatalogBezNr,
                                            DescriptionNumberDeliveryNote =  q.Seriennummern.Artikel.LieferscheinBezNr,
                                            DescriptionNumberInvoice =  q.Seriennummern.Artikel.RechnungBezNr,
                                            DescriptionNumberPurchaseOrder =  q.Seriennummern.Artikel.BestellungBezNr
                                        }}:null,
              MeasurementUnit =q.Masseinheiten!=null? new MeasurementUnitDto 
                               { Id = q.Masseinheiten.ID,
                                Code = q.Masseinheiten.Kode.Trim(),
                                Conversation = q.Masseinheiten.UmrechnungsFaktor,
                                Type = MeasurementUnittype.None}:null,
              StockpositionText = q.StellplatzText,
              Quantity = q.Menge

        }).ToListAsync(cancellationToken);
 
            // The list is empty, not null, when no movement matches the filters or the page lies
            // past the last row.
            return operationList;
        }
    }
