/*
 * Reads serial number rows together with their article's base data as DTOs, in a single projected
 * query. Gets takes an IQueryable that is already filtered, so company, activity and paging
 * filters are up to the caller. Entity Framework Core translates the Select into SQL, so only the
 * projected columns are read, not whole entities. Missing related rows are checked in the
 * projection and give empty strings or a null article instead of an error.
 */
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

/// <summary>
/// Holds only the shared projection and keeps no state between calls.
/// </summary>
public static class SerialnumberHelper
{
    /// <summary>
    /// Reads the serial numbers of the query as DTOs, each with its article's base data. Units and
    /// texts of the article are not read here; callers that need them add them afterwards.
    /// </summary>
    public static async Task<List<SerialnumberDto>> Gets(IQueryable<SeriennummernDb> query, CancellationToken cancellationToken = default)
    {
        // Codes are trimmed, and a blank barcode or model becomes an empty string. A serial number
        // without an article gets a null Article. IsSerialnumberActive compares with true, so a
        // null flag counts as false. The enum casts do not check the stored number, so an
        // undefined code arrives as that number in the enum. IntraUmrechnung is converted to
        // decimal in the query, and the article's description numbers are passed through
        // unchanged.
        return await query.Select(q => new SerialnumberDto
        {
            Id = q.ID,
            Number = q.Seriennummer.Trim(),
            NumberManufactor = q.HerstellerSeriennummer,
            AlternativeIdMonitoringMapping = q.AlterIDfuerMappingMonitor,
            WarrantySupplier = q.HerstellerGarantieEnde,
            ProductionDate = q.Herstelldatum,
            Location = q.Standort,
            DrawingNumber = q.Zeichnung,
            Inactive = q.Inaktiv,
            Blocked = q.Gesperrt,
            IncomingDate = q.Eingangsdatum,
            CustomerId = q.KunID,
            ShippingAddressId = q.KZusAdrID,
            ContactId = q.KontaktID,
            Article = q.Artikel != null ? new ArticleDto
            {
                Id = q.Artikel.ID,
                CompanyId = q.Artikel.FirmaID,
                Code = q.Artikel.Kode.Trim(),
                Searchtext = q.Artikel.SuchText.Trim(),
                Barcode = !string.IsNullOrWhiteSpace(q.Artikel.Barcode) ? q.Artikel.Barcode.Trim() : "",
                Model = !string.IsNullOrWhiteSpace(q.Artikel.Modell) ? q.Artikel.Modell.Trim() : "",
                PriceUnit = q.Artikel.PreisEinheit,
                MeasurementUnitId = q.Artikel.MassID,
                MeasurementUnitCode = q.Artikel.Masseinheiten != null ? q.Artikel.Masseinheiten.Kode.Trim() : "",
                Articletype = (Articletype?)q.Artikel.Artikeltyp,
                AvailabilityControl = (AvailabilityControlType?)q.Artikel.KontrolleVerfuegbarkeit,
                ProducerId = q.Artikel.HerstellID,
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
                WarrantyProducer = q.Artikel.GarantieGruppen_HerstellerGarGrpID != null ? q.Artikel.GarantieGruppen_HerstellerGarGrpID.Kode.Trim() : "",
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
            } : null
        }).ToListAsync(cancellationToken);
    }
}
