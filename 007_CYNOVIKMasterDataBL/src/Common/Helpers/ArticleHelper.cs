/*
 * Reads articles from an EF Core query into DTOs and writes their measurement units, descriptions
 * and article sheets back onto an ArticleContext. Gets projects the article rows first, then loads
 * texts and measurement units from ViewContext in one batched query each, keyed by the loaded
 * article ids, and attaches them per article. The Set methods find or create tracked rows and
 * change their fields, but none of them calls SaveChanges, so the caller has to save the context
 * afterwards. Language ids are padded to three characters to match stored values such as "DE ".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.V0.Price;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    public static class ArticleHelper
    {
        /// <summary>
        /// Returns an empty string for null, empty or whitespace input, otherwise at most the first
        /// 30 characters; e.g. a 45-character value yields its first 30, while a 12-character value
        /// comes back unchanged and untrimmed.
        /// </summary>
        public static string GetSearchText(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return "";
            }

            var text = value;
            if (text.Length > 30)
            {
                text = text.Substring(0, 30);
            }

            return text;
        }

        /// <summary>
        /// Runs three queries in order: the article projection, then texts and then measurement
        /// units for the returned ids. An empty query result gives empty id lists, so the later
        /// queries match nothing and an empty list is returned.
        /// </summary>
        public static async Task<List<ArticleDto>> Gets(IQueryable<ArtikelDb> query,
            ViewContext viewContext, string sprId, CancellationToken cancellationToken)
        {
            // The projection is translated into SQL, so the Trim calls and null checks run in the
            // database. Every collection starts as an empty list so callers never get null;
            // Articlesheets and Prices are not filled anywhere in this method and stay empty.
            var items = await query.Select(q => new ArticleDto
            {
                Id = q.ID,
                CompanyId = q.FirmaID,
                Code = q.Kode.Trim(),
                Searchtext = q.SuchText.Trim(),
                Barcode = string.IsNullOrWhiteSpace(q.Barcode) ? "" : q.Barcode.Trim(),
                Model = string.IsNullOrWhiteSpace(q.Modell) ? "" : q.Modell.Trim(),
                PriceUnit = q.PreisEinheit,
                MeasurementUnitId = q.MassID,
                MeasurementUnitCode = q.Masseinheiten != null ? q.Masseinheiten.Kode.Trim() : "",
                Articletype = (Articletype?)q.Artikeltyp,
                ProducerId = q.HerstellID,
                Producer = q.Hersteller != null ? q.Hersteller.Kode.Trim() : "",
                Blocked = q.Gesperrt,
                Inactive = q.Inaktiv,
                AvailabilityControl = (AvailabilityControlType?)q.KontrolleVerfuegbarkeit,
                IsSerialnumberActive = q.Seriennummer == true,
                IsSerialnumberOnlyForHistory = q.SNHistory,
                IsLottoSerialnumber = q.SNProduktionsNr,
                CreateSerialnumber = (CreateSntype?)q.SNAutomatisch,
                SerialnumberPrefix = q.SNVorspann,
                IsDiscontinued = q.Auslaufartikel,
                IsStockmovement = q.LagerBewegung,
                MinimumOrderQuantitySales = q.MindestBestellMengeVerkauf,
                WarrantyCustomer = q.GarantieGruppen_KundeGarGrpID != null
                    ? q.GarantieGruppen_KundeGarGrpID.Kode.Trim()
                    : "",
                WarrantyProducer = q.GarantieGruppen_HerstellerGarGrpID != null
                    ? q.GarantieGruppen_HerstellerGarGrpID.Kode.Trim()
                    : "",
                IntrastatTypeOfMovement = (IntrastatMovingtype)q.IntraArtBewegung,
                IntrastatOriginCountry = q.IntraUrsprungsLand,
                IntrastatGroup = q.Intrastatgruppen != null ? q.Intrastatgruppen.Kode.Trim() : "",
                IntrastatConversion = (decimal)q.IntraUmrechnung,
                DescriptionNumberArticle = q.ArtikelBezNr,
                DescriptionNumberOrder = q.AuftragBezNr,
                DescriptionNumberOffer = q.AngebotBezNr,
                DescriptionNumberCatalog = q.KatalogBezNr,
                DescriptionNumberDeliveryNote = q.LieferscheinBezNr,
                DescriptionNumberInvoice = q.RechnungBezNr,
                DescriptionNumberPurchaseOrder = q.BestellungBezNr,
                Articlesheets = new List<Articlesheet>(),
                Descriptions = new List<DescriptionWithNumber>(),
                MeasurementUnits = new List<MeasurementUnitDto>(),
                Prices = new List<PriceDto>()
            }).ToListAsync(cancellationToken);

            var artIds = items.Select(q => q.Id).ToList();
            // These fixed ids carry a trailing space because stored language ids are three
            // characters wide; the sprId parameter is not used for texts, only for measurement
            // units below.
            var sprIds = new List<string>
            {
                "DE ", "IT ", "EN "
            };
            
            // Contains over the id lists becomes an IN filter, so all texts for all loaded
            // articles arrive in a single round trip instead of one query per article.
            var departmentTexts = await viewContext.ViewArtikeltexte_Ws
                .Where(q => artIds.Contains(q.Artid) && sprIds.Contains(q.Sprid))
                .Select(q => new
                {
                    Artid = q.Artid,
                    Description = new DescriptionWithNumber
                    {
                        Language = q.Sprid,
                        Number = q.Arttxtnummer,
                        Text = q.Arttxttextnohtml,
                        TextHtml = q.Artbezeichnung
                    }
                }).ToListAsync(cancellationToken);
            
            // Groups the flat text rows by article id; an article without matching texts has no
            // key and keeps its empty Descriptions list.
            var dictTexts = departmentTexts
                .GroupBy(q => q.Artid)
                .ToDictionary(dict => dict.Key,
                    dict => dict.Select(item => item.Description).ToList());
            
            // Units are filtered by the caller's sprId with an exact comparison, so a value that
            // differs from the stored form (for example "DE" without the padding space) returns no
            // units at all.
            var departmentMeasurementUnits = await viewContext.ViewArtikelmasseinheiten
                .Where(q => artIds.Contains(q.Artid) && q.Sprid == sprId)
                .Select(q => new
                {
                    Artid = q.Artid,
                    MeasurementUnit = new
                    {
                        Id = q.Massid,
                        Code = q.Masskode.Trim(),
                        Conversation = q.Artmassumrechnung,
                        Sales = q.Artmassverkauf,
                        Purchasing = q.Artmasseinkauf,
                        NetWeight = q.Artmassgewichtnetto
                    }
                }).ToListAsync(cancellationToken);

            var dictMeasurementUnit = departmentMeasurementUnits.GroupBy(q => q.Artid)
                .ToDictionary(dict => dict.Key,
                    dict => dict.Select(item => item.MeasurementUnit).ToList());

            // Joins the grouped texts and units onto each DTO in memory, using dictionary lookups
            // rather than a nested scan.
            foreach (var item in items)
            {
                if (dictTexts.TryGetValue(item.Id, out var value))
                {
                    item.Descriptions = value;
                }

                if (dictMeasurementUnit.TryGetValue(item.Id, out var measurementUnits))
                {
                    item.MeasurementUnits = new List<MeasurementUnitDto>();
                    foreach (var unit in measurementUnits)
                    {
                        // NetWeight is cast to decimal from the view value, and Type starts as
                        // None so a unit flagged for neither sales nor purchasing keeps that
                        // value.
                        var measurementUnit = new MeasurementUnitDto
                        {
                            Id = unit.Id,
                            Code = unit.Code,
                            Conversation = unit.Conversation,
                            NetWeight = (decimal)unit.NetWeight,
                            Type = MeasurementUnittype.None
                        };
                        // Both flags give SalesPurchasing; the else-if order means a unit with
                        // only one flag gets Purchasing or Sales respectively.
                        if (unit.Purchasing && unit.Sales)
                        {
                            measurementUnit.Type = MeasurementUnittype.SalesPurchasing;
                        }
                        else if (unit.Purchasing)
                        {
                            measurementUnit.Type = MeasurementUnittype.Purchasing;
                        }
                        else if (unit.Sales)
                        {
                            measurementUnit.Type = MeasurementUnittype.Sales;
                        }

                        item.MeasurementUnits.Add(measurementUnit);
                    }
                }
            }

            return items;
        }
        
        /// <summary>
        /// Returns without touching the context when items is null. All measurement units of the
        /// company are loaded once so codes can be resolved in memory for every item.
        /// </summary>
        public static async Task SetMeasurementUnits(ArticleContext context, List<MeasurementUnitDto> items,
            string companyId, string artId)
        {
            if (items == null)
            {
                return;
            }

            var measurementUnits = await context.Masseinheiten
                .Where(q => q.FirmaID == companyId)
                .ToListAsync(cancellationToken: default);
            foreach (var item in items)
            {
                // An explicit Id takes priority; otherwise the code is matched case-insensitively
                // after trimming both sides. Items that resolve to no id are skipped without
                // error.
                var massId = item.Id;
                if (string.IsNullOrWhiteSpace(massId))
                {
                    massId = measurementUnits
                        .Find(q => string.Equals(q.Kode.Trim(), item.Code.Trim(), StringComparison.OrdinalIgnoreCase))
                        ?.ID;
                }

                if (!string.IsNullOrWhiteSpace(massId))
                {
                    // Looks up the existing link between this article and unit; if none exists a
                    // new tracked row is added with the defaults shown.
                    var articleMeasurementUnit = await context.ArtikelMasseinheiten
                        .Where(q => q.ArtID == artId && q.MassID == massId)
                        .FirstOrDefaultAsync(cancellationToken: default);

                    if (articleMeasurementUnit == null)
                    {
                        articleMeasurementUnit = new ArtikelMasseinheitenDb
                        {
                            FirmaID = companyId,
                            ArtID = artId,
                            MassID = massId,
                            VolumenEinheit = 1,
                            GewichtEinheit = 2,
                            Umrechnung = decimal.One
                        };
                        context.ArtikelMasseinheiten.Add(articleMeasurementUnit);

                        // The sales and purchasing flags are only set on newly created rows;
                        // existing rows keep their flags here and are changed only by the clearing
                        // steps at the end.
                        articleMeasurementUnit.Verkauf = item.Type == MeasurementUnittype.Sales ||
                                                         item.Type == MeasurementUnittype.SalesPurchasing;
                        articleMeasurementUnit.Einkauf = item.Type == MeasurementUnittype.Purchasing ||
                                                         item.Type == MeasurementUnittype.SalesPurchasing;
                    }

                    // Null NetWeight or Conversation leaves the stored value alone, so a new row
                    // keeps the Umrechnung of 1 set at creation.
                    if (item.NetWeight != null)
                    {
                        articleMeasurementUnit.GewichtNetto = (double)item.NetWeight.Value;
                    }

                    if (item.Conversation != null)
                    {
                        articleMeasurementUnit.Umrechnung = item.Conversation.Value;
                    }
                }
            }

            // The first item typed Sales or SalesPurchasing decides the single sales unit: every
            // other stored unit of the article gets Verkauf cleared. Example: items KG (Sales) and
            // ST (Purchasing) clear Verkauf on all rows except KG and, below, Einkauf on all rows
            // except ST.
            var itemVerkauf = items.Where(q =>
                q.Type == MeasurementUnittype.Sales || q.Type == MeasurementUnittype.SalesPurchasing).FirstOrDefault();
            if (itemVerkauf != null)
            {
                // This lookup resolves by code only, not by the item's Id, so an item given only
                // an Id needs a Code that matches a company unit for its own row to be excluded
                // from clearing.
                var massId = measurementUnits
                    .Find(q => string.Equals(q.Kode.Trim(), itemVerkauf.Code.Trim(), StringComparison.OrdinalIgnoreCase))?.ID;

                var artikelMasseinheiten = await context.ArtikelMasseinheiten
                    .Where(q => q.ArtID == artId && q.MassID != massId).ToListAsync(cancellationToken: default);
                foreach (var artikelMasseinheit in artikelMasseinheiten)
                {
                    artikelMasseinheit.Verkauf = false;
                }
            }

            // Same rule as the sales block, applied to the purchasing flag with the first
            // Purchasing or SalesPurchasing item.
            var itemEinkauf = items.Where(q =>
                q.Type == MeasurementUnittype.Purchasing || q.Type == MeasurementUnittype.SalesPurchasing)
                .FirstOrDefault();
            if (itemEinkauf != null)
            {
                var massId = measurementUnits
                    .Find(q => string.Equals(q.Kode.Trim(), itemEinkauf.Code.Trim(), StringComparison.OrdinalIgnoreCase))?.ID;

                var artikelMasseinheiten = await context.ArtikelMasseinheiten.Where(q => q.ArtID == artId && q.MassID != massId).ToListAsync(cancellationToken: default);
                foreach (var artikelMasseinheit in artikelMasseinheiten)
                {
                    artikelMasseinheit.Einkauf = false;
                }
            }
        }

        /// <summary>
        /// Returns without changes for a null list, and skips items whose Language is blank. Each
        /// remaining item updates or creates one text row keyed by article, number and padded
        /// language.
        /// </summary>
        public static async Task SetDescriptions(ArticleContext context, List<DescriptionWithNumber> items,
            string companyId, string artId)
        {
            if (items == null)
            {
                return;
            }

            foreach (var item in items.Where(q => !string.IsNullOrWhiteSpace(q.Language)))
            {
                {
                    // Numbers of zero or below fall back to 1, e.g. Number 0 writes text number 1.
                    var nummer = item.Number > 0 ? item.Number : 1;

                    // PadRight(3) turns "DE" into "DE " to match the stored width; ids of three or
                    // more characters are left unchanged.
                    var articleDescription = await context.ArtikelTexte
                        .Where(q => q.ArtID == artId && q.Nummer == nummer && q.SprID == item.Language.PadRight(3))
                        .FirstOrDefaultAsync(cancellationToken: default);

                    if (articleDescription == null)
                    {
                        articleDescription = new ArtikelTexteDb
                        {
                            FirmaID = companyId,
                            ArtID = artId,
                            Nummer = nummer,
                            SprID = item.Language.PadRight(3)
                        };
                        context.ArtikelTexte.Add(articleDescription);
                    }

                    // Existing text is overwritten: TextHtml is stored as given when present,
                    // otherwise the plain Text is converted with HtmlHelper.ConvertTextToHTML.
                    articleDescription.Text = !string.IsNullOrWhiteSpace(item.TextHtml)
                        ? item.TextHtml
                        : HtmlHelper.ConvertTextToHTML(item.Text, null);
                }
            }
        }
        
        /// <summary>
        /// Returns for a null list. The company's sheet definitions are loaded once; each item with
        /// a Language resolves its definition by Id first, else by code compared trimmed and
        /// upper-cased.
        /// </summary>
        public static async Task SetArticlesheets(ArticleContext context, List<Articlesheet> items,
            string companyId, string artId)
        {
            if (items == null)
            {
                return;
            }

            var merkblaetterDefinitionens = await context.MerkblaetterDefinitionen
                .Where(q => q.FirmaID == companyId)
                .ToListAsync(cancellationToken: default);
            foreach (var item in items.Where(q => !string.IsNullOrWhiteSpace(q.Language)))
            {
                {
                    MerkblaetterDefinitionenDb merkblaetterDefinition = null;

                    if (!string.IsNullOrWhiteSpace(item.ArticlesheetsdefinitionId))
                    {
                        merkblaetterDefinition = merkblaetterDefinitionens.Find(q => q.ID == item.ArticlesheetsdefinitionId);
                    }
                    else if (!string.IsNullOrWhiteSpace(item.ArticlesheetsdefinitionCode))
                    {
                        merkblaetterDefinition = merkblaetterDefinitionens.Find(q => q.Kode.Trim().ToUpper() == item.ArticlesheetsdefinitionCode.Trim().ToUpper());
                    }

                    // Items whose definition cannot be resolved are skipped; otherwise the row
                    // keyed by article, definition and padded language is found or created.
                    if (merkblaetterDefinition != null)
                    {
                        var articleMerkBl = await context.ArtikelMerkblaetter
                            .Where(q => q.ArtID == artId && q.MerkBlDefID == merkblaetterDefinition.ID &&
                                        q.SprID == item.Language.PadRight(3))
                            .FirstOrDefaultAsync(cancellationToken: default);

                        if (articleMerkBl == null)
                        {
                            articleMerkBl = new ArtikelMerkblaetterDb
                            {
                                FirmaID = companyId,
                                ArtID = artId,
                                MerkBlDefID = merkblaetterDefinition.ID,
                                SprID = item.Language.PadRight(3)
                            };
                            context.ArtikelMerkblaetter.Add(articleMerkBl);
                        }

                        // The sheet text is stored exactly as supplied, with no HTML conversion,
                        // replacing any previous text.
                        articleMerkBl.Text = item.Text;
                    }
                }
            }
        }
    }
}
