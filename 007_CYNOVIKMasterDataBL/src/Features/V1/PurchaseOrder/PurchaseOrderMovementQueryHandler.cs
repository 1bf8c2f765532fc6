/*
 * Returns purchase-order movement lines as PurchaseOrderMovementDto objects for the current user's
 * company and language, optionally narrowed to one movement or a set of purchase orders. Handle
 * builds a parameterized raw SQL query over ViewBestellungenbew_Reports and its joined tables, and
 * materializes the rows into the nested MovementTemp shape. It then runs two side lookups against
 * the database: company units for the pack-unit codes, and SpecialPriceDto rows for movements that
 * reference a special price. Each row is mapped to a DTO with its non-empty option fields, and the
 * list is sorted by purchase order, position and movement id. The raw SQL text and the parameters
 * list are built together, so every placeholder must be produced through AddParameter.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Common.Helpers;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;

/// <summary>
/// MediatR handler for PurchaseOrderMovementQuery; it holds no state between requests beyond the
/// injected services, and every call to Handle runs its own queries.
/// </summary>
public class PurchaseOrderMovementQueryHandler : IRequestHandler<PurchaseOrderMovementQuery, List<PurchaseOrderMovementDto>>
{
    /// <summary>
    /// Writable context used for the unit lookup and for the raw SQL query over the report view.
    /// </summary>
    MasterDataContext context;
    /// <summary>
    /// Read-only context used only for the special-price lookup.
    /// </summary>
    MasterDataContextReadOnly contextReadOnly;
    /// <summary>
    /// Supplies the company id and language that scope every query in Handle.
    /// </summary>
    ICurrentUserResolverService currentUserResolverService;

    /// <summary>
    /// Stores the injected services unchanged; nothing is queried until Handle runs.
    /// </summary>
    public PurchaseOrderMovementQueryHandler(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, ICurrentUserResolverService currentUserResolverService)
    {
        this.context = context;
        this.contextReadOnly = contextReadOnly;
        this.currentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Builds the SQL and runs it first, then the unit and special-price lookups. It maps each row
    /// in memory and returns the sorted list, which is empty when no row matches.
    /// </summary>
    public async Task<List<PurchaseOrderMovementDto>> Handle(PurchaseOrderMovementQuery request, CancellationToken cancellationToken)
    {
        // Company and language come from the current user, not from the request, so a caller
        // cannot widen the company scope through the query object.
        string companyId = currentUserResolverService.GetCompanyID();
        string userId = currentUserResolverService.GetUserID();
        JalraRo.Core.Base.Common.UserLanguage userLanguage = currentUserResolverService.GetUserLanguage();

        // Throws before any SQL is built when the company id is null, empty or whitespace, because
        // every query below filters on it.
        Guard.Against.NullOrWhiteSpace(companyId);

        // Holds the values for the {n} placeholders in the SQL text. Its indexes are the
        // placeholder numbers, so entries must only ever be appended.
        var parameters = new List<object>();
        // Appends the value and returns its placeholder, whose number is the zero-based position
        // just filled. In a request with an Id, the company id becomes "{0}", the language value
        // "{1}" and request.Id "{2}".
        string AddParameter(object value)
        {
            parameters.Add(value);
            // SqlQueryRaw replaces each {n} with a database parameter taken from parameters[n], so
            // values never enter the SQL text directly.
            return "{" + (parameters.Count - 1) + "}";
        }

        // Column aliases such as ArticleCode, UnitCode and the ParentSerialNumber names must match
        // MovementTemp property names, because the raw query is mapped to that class by column
        // name. The joins other than the Bestellungenbewegungen inner join are left outer joins,
        // so a row without an article, unit, order movement or serial number is still returned,
        // with those columns null.
        string sql = "Select ViewBestellungenbew_Reports.*, Artikel.Artkode as ArticleCode, Masseinheiten.Masskode as UnitCode, " +
            " Auftraegebewegungen.Vatersnid as ParentSerialNumberId, Seriennummern.Snseriennummer as ParentSerialNumberSerialNumber, " +
            " Seriennummern.Snherstellerseriennummer as ParentSerialNumberNumberManufactor, Seriennummern.Snstandort as ParentSerialNumberLocation, " +
            " Snartikel.Artkode as ParentSerialNumberArticleCode, Snartikel.Artmodell as ParentSerialNumberArticleModel, " +
            " Bestellungenbewegungen.Bestbewstroption1, Bestellungenbewegungen.Bestbewstroption10, Bestellungenbewegungen.Bestbewstroption2, " +
            " Bestellungenbewegungen.Bestbewstroption3, Bestellungenbewegungen.Bestbewstroption4, Bestellungenbewegungen.Bestbewstroption5, " +
            " Bestellungenbewegungen.Bestbewstroption6, Bestellungenbewegungen.Bestbewstroption7, Bestellungenbewegungen.Bestbewstroption8, " +
            " Bestellungenbewegungen.Bestbewstroption9, Bestellungenbewegungen.Bestbewnumoption1, Bestellungenbewegungen.Bestbewnumoption10, " +
            " Bestellungenbewegungen.Bestbewnumoption2, Bestellungenbewegungen.Bestbewnumoption3, Bestellungenbewegungen.Bestbewnumoption4, " +
            " Bestellungenbewegungen.Bestbewnumoption5, Bestellungenbewegungen.Bestbewnumoption6, Bestellungenbewegungen.Bestbewnumoption7, " +
            " Bestellungenbewegungen.Bestbewnumoption8, Bestellungenbewegungen.Bestbewnumoption9, Bestellungenbewegungen.Bestbewoption1, " +
            " Bestellungenbewegungen.Bestbewoption10, Bestellungenbewegungen.Bestbewoption2, Bestellungenbewegungen.Bestbewoption3, " +
            " Bestellungenbewegungen.Bestbewoption4, Bestellungenbewegungen.Bestbewoption5, Bestellungenbewegungen.Bestbewoption6, " +
            " Bestellungenbewegungen.Bestbewoption7, Bestellungenbewegungen.Bestbewoption8, Bestellungenbewegungen.Bestbewoption9, " +
            " Bestellungenbewegungen.Bestbewdatumoption1, Bestellungenbewegungen.Bestbewdatumoption10, Bestellungenbewegungen.Bestbewdatumoption2, " +
            " Bestellungenbewegungen.Bestbewdatumoption3, Bestellungenbewegungen.Bestbewdatumoption4, Bestellungenbewegungen.Bestbewdatumoption5, " +
            " Bestellungenbewegungen.Bestbewdatumoption6, Bestellungenbewegungen.Bestbewdatumoption7, Bestellungenbewegungen.Bestbewdatumoption8, " +
            " Bestellungenbewegungen.Bestbewdatumoption9, Bestellungenbewegungen.SonderPrBewIDEK " +

            " from ViewBestellungenbew_Reports " +
            " inner join Bestellungenbewegungen on ViewBestellungenbew_Reports.Bewid = Bestellungenbewegungen.Bestbewid " +
            " left outer join Artikel on ViewBestellungenbew_Reports.Artid = Artikel.Artid " +
            " left outer join Masseinheiten on ViewBestellungenbew_Reports.Massid = Masseinheiten.Massid " +
            " left outer join Auftraegebewegungen on Auftraegebewegungen.Aufbewid = ViewBestellungenbew_Reports.Aufbewid " +
            " left outer join Seriennummern on Seriennummern.Snid = Auftraegebewegungen.Vatersnid " +
            " left outer join Artikel Snartikel on Snartikel.Artid = Seriennummern.Artid ";

        // Both filters are always applied: the company id and the Sprid value derived from the
        // user's language by CommonHelper.GetRadixSprId, each passed as a parameter.
        sql += $" where ViewBestellungenbew_Reports.firmaid = {AddParameter(companyId)} and Viewbestellungenbew_reports.Sprid = {AddParameter(CommonHelper.GetRadixSprId(userLanguage))}";
        // A blank or missing Id means no single-movement filter; otherwise only the movement whose
        // Bewid equals it is returned.
        if (!string.IsNullOrWhiteSpace(request.Id))
            sql += $" and ViewBestellungenbew_Reports.Bewid = {AddParameter(request.Id)}";

        // A null or empty PurchaseOrderIds list adds no filter, so all movements of the company
        // and language are returned.
        if (request.PurchaseOrderIds != null && request.PurchaseOrderIds.Any())
        {
            // An empty string marks that no chunk has been written yet. It decides whether the
            // next chunk opens the parenthesis or appends an "or".
            var listFilterByHcIds = string.Empty;
            // The id list is processed in the groups returned by CommonHelper.SplitStringList,
            // called with 500, and each group becomes its own "in (...)" list. With three groups
            // the result reads "(… Id in (…) or … Id in (…) or … Id in (…))".
            foreach (var ids in CommonHelper.SplitStringList(request.PurchaseOrderIds, 500))
                if (string.IsNullOrWhiteSpace(listFilterByHcIds))
                    listFilterByHcIds = $"(ViewBestellungenbew_Reports.Id in ({string.Join(", ", ids.Select(AddParameter))})";
                else
                    listFilterByHcIds += $" or ViewBestellungenbew_Reports.Id in ({string.Join(", ", ids.Select(AddParameter))})";

            // Closes the parenthesis opened by the first group. That keeps the "or" chain inside a
            // single condition, so it cannot bypass the company and language filters joined with
            // "and".
            listFilterByHcIds += ")";
            // The combined id condition is appended last, after the company, language and optional
            // Bewid filters.
            sql += $" and {listFilterByHcIds}";
        }

        // All units of the company are loaded once, so the pack-unit codes below can be resolved
        // in memory instead of through more joins in the SQL.
        var unitList = await context.Masseinheiten.Where(q => q.FirmaID == companyId)
            .ToListAsync(cancellationToken);

        // Runs the assembled SQL with the collected parameter values in placeholder order and
        // materializes each row as a MovementTemp.
        var movements = await context.Database.SqlQueryRaw<MovementTemp>(sql, parameters.ToArray())
            .ToListAsync(cancellationToken);

        // Sonderpreis laden
        var specialPriceMovementIds = movements.Where(q => !string.IsNullOrWhiteSpace(q.SonderPrBewIDEK))
            .Select(q => q.SonderPrBewIDEK!)
            .Distinct()
            .ToList();

        // Stays empty when no row references a special price, and the mapping then assigns null
        // for those rows.
        var movementSpecialPrice = new List<SpecialPriceDto>();
        // Skips the database round trip entirely when no movement carries a SonderPrBewIDEK value.
        if (specialPriceMovementIds.Any())
        {
            // Fetches the special-price movements whose ID is in the distinct list, projecting
            // them in the query. Customer is "Nummer - Bezeichnung" when a Kunden record is
            // linked, such as "1001 - Example" for number 1001 and name Example, and null
            // otherwise.
            movementSpecialPrice = await contextReadOnly.SonderpreiseBewegungen
                .Where(q => specialPriceMovementIds.Contains(q.ID!))
                .Select(q => new SpecialPriceDto()
                {
                    MovementId = q.ID!,
                    Id = q.SonderprID!,
                    Number = q.Sonderpreise!.VertragNrLief,
                    Customer = q.Sonderpreise.Kunden != null ? string.Format("{0} - {1}", q.Sonderpreise.Kunden.Nummer, q.Sonderpreise.Kunden.Adressen!.Bezeichnung) : (string?)null,
                    Reason = q.Sonderpreise!.Grund,
                    Price = q.Preis,
                    ValidFrom = q.Sonderpreise!.Gueltigvon,
                    ValidUntil = q.Sonderpreise!.Gueltigbis
                })
                .ToListAsync(cancellationToken);
        }

        // Mapping
        var result = new List<PurchaseOrderMovementDto>();

        // Rows are mapped in the order the database returned them; the sort at the end fixes the
        // final order.
        foreach (var movement in movements)
        {
            // Article and MeasurementUnit are null when their id is blank, so the DTO never
            // carries an IdCode without an Id. The pack-unit codes come from unitList and are
            // trimmed; when no unit matches, the Id is kept with a null Code. PriceCalculation is
            // a plain cast of the stored integer to PriceCalculationType. SpecialPrice is the
            // first loaded entry whose MovementId equals the row's SonderPrBewIDEK, or null when
            // there is none.
            var q = new PurchaseOrderMovementDto
            {
                Id = movement.Bewid!,
                Position = movement.Bewposition,
                Description = movement.Bewzeilentextnohtml,
                Article = string.IsNullOrWhiteSpace(movement.Artid) ? null : new IdCode { Id = movement.Artid, Code = movement.ArticleCode },
                Quantity = movement.Bewmenge,
                MeasurementUnit = string.IsNullOrWhiteSpace(movement.Massid) ? null : new IdCode { Id = movement.Massid, Code = movement.UnitCode },
                QuantityPack1 = movement.Bewmengevpk1,
                MeasurementUnitPack1 = string.IsNullOrWhiteSpace(movement.MassidVpk1) ? null : new IdCode { Id = movement.MassidVpk1, Code = unitList.FirstOrDefault(q => q.ID == movement.MassidVpk1)?.Kode?.Trim() },
                QuantityPack2 = movement.Bewmengevpk2,
                MeasurementUnitPack2 = string.IsNullOrWhiteSpace(movement.MassidVpk2) ? null : new IdCode { Id = movement.MassidVpk2, Code = unitList.FirstOrDefault(q => q.ID == movement.MassidVpk2)?.Kode?.Trim() },
                Note = movement.Bewbemerkung,
                PurchaseOrderId = movement.Id!,
                OrderMovementId = movement.Aufbewid,
                Price = movement.Bewpreishw,
                PriceCalculation = (PriceCalculationType)movement.Bewpreismass,
                PriceUnit = movement.Bewpreiseinheit,
                Discount1 = movement.Bewzeilenrabatt1,
                Discount2 = movement.Bewzeilenrabatt2,
                Discount3 = movement.Bewzeilenrabatt3,
                Discount4 = movement.Bewzeilenrabatt4,
                Discount5 = movement.Bewzeilenrabatt5,
                DeliveryDate = movement.Bewtermindatum,
                ParentSerialNumber = string.IsNullOrWhiteSpace(movement.ParentSerialNumberId) ? null : new ParentSerialNumberDto()
                {
                    Id = movement.ParentSerialNumberId,
                    NumberManufactor = movement.ParentSerialNumberNumberManufactor,
                    Number = movement.ParentSerialNumberSerialNumber,
                    Location = movement.ParentSerialNumberLocation,
                    ArticleCode = movement.ParentSerialNumberArticleCode,
                    ArticleModel = movement.ParentSerialNumberArticleModel,
                },
                OptionFields = new List<OptionfieldDto>(),
                SpecialPrice = !string.IsNullOrWhiteSpace(movement.SonderPrBewIDEK) ? movementSpecialPrice.FirstOrDefault(q => q.MovementId == movement.SonderPrBewIDEK) : null,
            };
            // Date option fields are added only when they hold a value later than
            // DateTime.MinValue, so both null and the minimum date count as unset. Dates 1 to 10
            // are added first, each keeping its slot number.
            if (movement.BestBewdatumoption1 != null && movement.BestBewdatumoption1 > DateTime.MinValue)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 1,
                    Type = OptionfieldType.Date,
                    Value = movement.BestBewdatumoption1.Value,
                });
            if (movement.BestBewdatumoption2 != null && movement.BestBewdatumoption2 > DateTime.MinValue)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 2,
                    Type = OptionfieldType.Date,
                    Value = movement.BestBewdatumoption2.Value,
                });
            if (movement.BestBewdatumoption3 != null && movement.BestBewdatumoption3 > DateTime.MinValue)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 3,
                    Type = OptionfieldType.Date,
                    Value = movement.BestBewdatumoption3.Value,
                });
            if (movement.BestBewdatumoption4 != null && movement.BestBewdatumoption4 > DateTime.MinValue)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 4,
                    Type = OptionfieldType.Date,
                    Value = movement.BestBewdatumoption4.Value,
                });
            if (movement.BestBewdatumoption5 != null && movement.BestBewdatumoption5 > DateTime.MinValue)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 5,
                    Type = OptionfieldType.Date,
                    Value = movement.BestBewdatumoption5.Value,
                });
            if (movement.BestBewdatumoption6 != null && movement.BestBewdatumoption6 > DateTime.MinValue)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 6,
                    Type = OptionfieldType.Date,
                    Value = movement.BestBewdatumoption6.Value,
                });
            if (movement.BestBewdatumoption7 != null && movement.BestBewdatumoption7 > DateTime.MinValue)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 7,
                    Type = OptionfieldType.Date,
                    Value = movement.BestBewdatumoption7.Value,
                });
            if (movement.BestBewdatumoption8 != null && movement.BestBewdatumoption8 > DateTime.MinValue)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 8,
                    Type = OptionfieldType.Date,
                    Value = movement.BestBewdatumoption8.Value,
                });
            if (movement.BestBewdatumoption9 != null && movement.BestBewdatumoption9 > DateTime.MinValue)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 9,
                    Type = OptionfieldType.Date,
                    Value = movement.BestBewdatumoption9.Value,
                });
            if (movement.BestBewdatumoption10 != null && movement.BestBewdatumoption10 > DateTime.MinValue)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 10,
                    Type = OptionfieldType.Date,
                    Value = movement.BestBewdatumoption10.Value,
                });

            // Text option fields follow the dates, and they are skipped when null, empty or
            // whitespace only.
            if (!string.IsNullOrWhiteSpace(movement.BestBewstroption1))
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 1,
                    Type = OptionfieldType.Text,
                    Value = movement.BestBewstroption1,
                });
            if (!string.IsNullOrWhiteSpace(movement.BestBewstroption2))
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 2,
                    Type = OptionfieldType.Text,
                    Value = movement.BestBewstroption2,
                });
            if (!string.IsNullOrWhiteSpace(movement.BestBewstroption3))
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 3,
                    Type = OptionfieldType.Text,
                    Value = movement.BestBewstroption3,
                });
            if (!string.IsNullOrWhiteSpace(movement.BestBewstroption4))
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 4,
                    Type = OptionfieldType.Text,
                    Value = movement.BestBewstroption4,
                });
            if (!string.IsNullOrWhiteSpace(movement.BestBewstroption5))
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 5,
                    Type = OptionfieldType.Text,
                    Value = movement.BestBewstroption5,
                });
            if (!string.IsNullOrWhiteSpace(movement.BestBewstroption6))
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 6,
                    Type = OptionfieldType.Text,
                    Value = movement.BestBewstroption6,
                });
            if (!string.IsNullOrWhiteSpace(movement.BestBewstroption7))
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 7,
                    Type = OptionfieldType.Text,
                    Value = movement.BestBewstroption7,
                });
            if (!string.IsNullOrWhiteSpace(movement.BestBewstroption8))
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 8,
                    Type = OptionfieldType.Text,
                    Value = movement.BestBewstroption8,
                });
            if (!string.IsNullOrWhiteSpace(movement.BestBewstroption9))
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 9,
                    Type = OptionfieldType.Text,
                    Value = movement.BestBewstroption9,
                });
            if (!string.IsNullOrWhiteSpace(movement.BestBewstroption10))
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 10,
                    Type = OptionfieldType.Text,
                    Value = movement.BestBewstroption10,
                });
            // Numeric option fields are added whenever they are non-null, so a stored 0 still
            // produces an entry.
            if (movement.BestBewnumoption1 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 1,
                    Type = OptionfieldType.Number,
                    Value = movement.BestBewnumoption1,
                });
            if (movement.BestBewnumoption2 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 2,
                    Type = OptionfieldType.Number,
                    Value = movement.BestBewnumoption2,
                });
            if (movement.BestBewnumoption3 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 3,
                    Type = OptionfieldType.Number,
                    Value = movement.BestBewnumoption3,
                });
            if (movement.BestBewnumoption4 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 4,
                    Type = OptionfieldType.Number,
                    Value = movement.BestBewnumoption4,
                });
            if (movement.BestBewnumoption5 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 5,
                    Type = OptionfieldType.Number,
                    Value = movement.BestBewnumoption5,
                });
            // Reading .Value here gives the same boxed decimal as assigning the nullable in slots
            // 1 to 5, because the null case is already excluded.
            if (movement.BestBewnumoption6 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 6,
                    Type = OptionfieldType.Number,
                    Value = movement.BestBewnumoption6.Value,
                });
            if (movement.BestBewnumoption7 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 7,
                    Type = OptionfieldType.Number,
                    Value = movement.BestBewnumoption7.Value,
                });
            if (movement.BestBewnumoption8 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 8,
                    Type = OptionfieldType.Number,
                    Value = movement.BestBewnumoption8.Value,
                });
            if (movement.BestBewnumoption9 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 9,
                    Type = OptionfieldType.Number,
                    Value = movement.BestBewnumoption9.Value,
                });
            if (movement.BestBewnumoption10 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 10,
                    Type = OptionfieldType.Number,
                    Value = movement.BestBewnumoption10.Value,
                });
            // Boolean option fields come last and are added whenever they are non-null, so false
            // is reported as well as true. A row can therefore carry up to 40 option fields, 10 of
            // each type.
            if (movement.BestBewoption1 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 1,
                    Type = OptionfieldType.Boolean,
                    Value = movement.BestBewoption1,
                });
            if (movement.BestBewoption2 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 2,
                    Type = OptionfieldType.Boolean,
                    Value = movement.BestBewoption2,
                });
            if (movement.BestBewoption3 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 3,
                    Type = OptionfieldType.Boolean,
                    Value = movement.BestBewoption3,
                });
            if (movement.BestBewoption4 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 4,
                    Type = OptionfieldType.Boolean,
                    Value = movement.BestBewoption4,
                });
            if (movement.BestBewoption5 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 5,
                    Type = OptionfieldType.Boolean,
                    Value = movement.BestBewoption5,
                });
            if (movement.BestBewoption6 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 6,
                    Type = OptionfieldType.Boolean,
                    Value = movement.BestBewoption6.Value,
                });
            if (movement.BestBewoption7 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 7,
                    Type = OptionfieldType.Boolean,
                    Value = movement.BestBewoption7.Value,
                });
            if (movement.BestBewoption8 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 8,
                    Type = OptionfieldType.Boolean,
                    Value = movement.BestBewoption8.Value,
                });
            if (movement.BestBewoption9 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 9,
                    Type = OptionfieldType.Boolean,
                    Value = movement.BestBewoption9.Value,
                });
            if (movement.BestBewoption10 != null)
                q.OptionFields.Add(new OptionfieldDto()
                {
                    Number = 10,
                    Type = OptionfieldType.Boolean,
                    Value = movement.BestBewoption10.Value,
                });

            // Every returned row produces exactly one DTO; rows are never merged or dropped during
            // mapping.
            result.Add(q);
        }

        // Sorts by purchase order id, then line position, then movement id, so lines of the same
        // order stay together and rows with equal positions still come out in a fixed order.
        var finalResult = result.OrderBy(q => q.PurchaseOrderId)
            .ThenBy(q => q.Position)
            .ThenBy(q => q.Id)
            .ToList();
        // Returns an empty list when the query matched no rows.
        return finalResult;
    }

    /// <summary>
    /// Row shape for the raw SQL result. Each property is filled from the result column with the
    /// same name, so renaming a property or a column alias breaks that mapping.
    /// </summary>
    class MovementTemp
    {
        /// <summary>
        /// Movement key, used as the DTO Id and for the optional single-movement filter.
        /// </summary>
        public string? Bewid { get; set; }
        /// <summary>
        /// Purchase order key from the view, used as PurchaseOrderId and as the first sort key.
        /// </summary>
        public string? Id { get; set; }
        /// <summary>
        /// The numeric properties here and below are non-nullable, so the corresponding columns
        /// must contain a value for the row to materialize.
        /// </summary>
        public int Bewposition { get; set; }
        public string? Aufbewid { get; set; }
        public string? Artid { get; set; }
        public string? ArticleCode { get; set; }
        public string? Bewbemerkung { get; set; }
        /// <summary>
        /// Quantities are doubles, while the price below is a decimal; the DTO receives them
        /// unchanged.
        /// </summary>
        public double Bewmenge { get; set; }
        public double Bewmengevpk1 { get; set; }
        public double Bewmengevpk2 { get; set; }
        public DateTime? Bewtermindatum { get; set; }
        /// <summary>
        /// Stored as an integer and cast to PriceCalculationType during mapping.
        /// </summary>
        public int Bewpreismass { get; set; }
        public decimal Bewpreishw { get; set; }
        public int Bewpreiseinheit { get; set; }
        public double Bewzeilenrabatt1 { get; set; }
        public double Bewzeilenrabatt2 { get; set; }
        public double Bewzeilenrabatt3 { get; set; }
        public double Bewzeilenrabatt4 { get; set; }
        public double Bewzeilenrabatt5 { get; set; }
        /// <summary>
        /// Base unit id, whose code arrives through the UnitCode join alias.
        /// </summary>
        public string? Massid { get; set; }
        /// <summary>
        /// Pack-unit ids have no joined code column; their codes are looked up in unitList instead.
        /// </summary>
        public string? MassidVpk1 { get; set; }
        public string? MassidVpk2 { get; set; }
        public string? UnitCode { get; set; }
        public string? Bewzeilentextnohtml { get; set; }
        /// <summary>
        /// Comes from the order movement join, so it is null whenever that movement or its serial
        /// number is missing; the DTO then gets no ParentSerialNumber.
        /// </summary>
        public string? ParentSerialNumberId { get; set; }
        public string? ParentSerialNumberSerialNumber { get; set; }
        public string? ParentSerialNumberNumberManufactor { get; set; }
        public string? ParentSerialNumberLocation { get; set; }
        public string? ParentSerialNumberArticleCode { get; set; }
        public string? ParentSerialNumberArticleModel { get; set; }
        /// <summary>
        /// The option-field properties are typed to match how each group is tested in the mapping:
        /// strings for blank checks, and nullable decimal, DateTime and bool for null checks.
        /// </summary>
        public string? BestBewstroption1 { get; set; }
        public string? BestBewstroption2 { get; set; }
        public string? BestBewstroption3 { get; set; }
        public string? BestBewstroption4 { get; set; }
        public string? BestBewstroption5 { get; set; }
        public string? BestBewstroption6 { get; set; }
        public string? BestBewstroption7 { get; set; }
        public string? BestBewstroption8 { get; set; }
        public string? BestBewstroption9 { get; set; }
        public string? BestBewstroption10 { get; set; }
        public decimal? BestBewnumoption1 { get; set; }
        public decimal? BestBewnumoption2 { get; set; }
        public decimal? BestBewnumoption3 { get; set; }
        public decimal? BestBewnumoption4 { get; set; }
        public decimal? BestBewnumoption5 { get; set; }
        public decimal? BestBewnumoption6 { get; set; }
        public decimal? BestBewnumoption7 { get; set; }
        public decimal? BestBewnumoption8 { get; set; }
        public decimal? BestBewnumoption9 { get; set; }
        public decimal? BestBewnumoption10 { get; set; }
        public DateTime? BestBewdatumoption1 { get; set; }
        public DateTime? BestBewdatumoption2 { get; set; }
        public DateTime? BestBewdatumoption3 { get; set; }
        public DateTime? BestBewdatumoption4 { get; set; }
        public DateTime? BestBewdatumoption5 { get; set; }
        public DateTime? BestBewdatumoption6 { get; set; }
        public DateTime? BestBewdatumoption7 { get; set; }
        public DateTime? BestBewdatumoption8 { get; set; }
        public DateTime? BestBewdatumoption9 { get; set; }
        public DateTime? BestBewdatumoption10 { get; set; }
        public bool? BestBewoption1 { get; set; }
        public bool? BestBewoption2 { get; set; }
        public bool? BestBewoption3 { get; set; }
        public bool? BestBewoption4 { get; set; }
        public bool? BestBewoption5 { get; set; }
        public bool? BestBewoption6 { get; set; }
        public bool? BestBewoption7 { get; set; }
        public bool? BestBewoption8 { get; set; }
        public bool? BestBewoption9 { get; set; }
        public bool? BestBewoption10 { get; set; }
        /// <summary>
        /// Links the row to a special-price movement; it drives both the special-price lookup and
        /// the SpecialPrice assignment.
        /// </summary>
        public string? SonderPrBewIDEK { get; set; }
    }
}
