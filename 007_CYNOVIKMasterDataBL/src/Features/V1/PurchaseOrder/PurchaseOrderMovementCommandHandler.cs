/*
 * Creates, partially updates and deletes purchase order lines (movements) as three MediatR request
 * handlers. All reads and writes of orders and lines go through the purchase context. Article and
 * unit codes are resolved to IDs through the master data context, and linked sales order lines are
 * looked up through the read-only sales context. Creation goes through a package call that inserts
 * the line, after which the handler loads the new row and fills in the remaining fields. Each path
 * saves first and then runs the document recalculation package on the order's DokID, so computed
 * values reflect the changed lines. Option fields are written by the shared static
 * SetMovementOptionfield, and exceptions raised inside each handler's try block reach the caller
 * as InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using DokumenteVerknuepfungenDb = CYNOVIK.MasterData.BL.Infrastructure.Purchase.DokumenteVerknuepfungenDb;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V1.PurchaseOrder;

/// <summary>
/// Holds no state of its own besides the injected services, so one instance serves all three
/// request types; the create and patch paths share the same field-by-field update rules and the
/// same order-line linking logic.
/// </summary>
public class PurchaseOrderMovementCommandHandler
    : IRequestHandler<PurchaseOrderMovementPostCommand, PurchaseOrderMovementResponse>,
        IRequestHandler<PurchaseOrderMovementPatchCommand, PurchaseOrderMovementResponse>,
        IRequestHandler<PurchaseOrderMovementDeleteCommand, bool>
{
    /// <summary>
    /// Used for every order and line read and write; it is also handed to both package calls, so
    /// they and the handler share one context.
    /// </summary>
    readonly PurchaseContext _context;
    /// <summary>
    /// Only used to look up a sales order line and its document when a request asks for a link.
    /// </summary>
    readonly SalesContextReadOnly _salesContextReadOnly;
    readonly MasterDataContext _masterDataContext;
    /// <summary>
    /// Inserts the new purchase order line and reports its ID, error text and warning text.
    /// </summary>
    readonly IPackBestellungen1 _packBestellungen1;
    /// <summary>
    /// Recalculates derived values of an order document; called after each save.
    /// </summary>
    readonly IPackBerechnungen _packBerechnungen;
    /// <summary>
    /// Supplies the company ID used for code lookups and package calls, and the user ID passed to
    /// the create call.
    /// </summary>
    readonly ICurrentUserResolverService _currentUserResolverService;

    public PurchaseOrderMovementCommandHandler(
        PurchaseContext context,
        SalesContextReadOnly salesContextReadOnly,
        MasterDataContext masterDataContext,
        IPackBestellungen1 packBestellungen1,
        IPackBerechnungen packBerechnungen,
        ICurrentUserResolverService currentUserResolverService
    )
    {
        _context = context;
        _salesContextReadOnly = salesContextReadOnly;
        _masterDataContext = masterDataContext;
        _packBestellungen1 = packBestellungen1;
        _packBerechnungen = packBerechnungen;
        _currentUserResolverService = currentUserResolverService;
    }

    /// <summary>
    /// Creates a line on an existing purchase order: resolves article and unit, inserts the row
    /// through the package, then sets optional fields on the tracked row, saves and recalculates.
    /// Errors from the guards, the unit lookup and the purchase order check are thrown directly,
    /// outside the try block.
    /// </summary>
    public async Task<PurchaseOrderMovementResponse> Handle(
        PurchaseOrderMovementPostCommand movementRequest,
        CancellationToken cancellationToken
    )
    {
        var companyId = _currentUserResolverService.GetCompanyID();
        var userId = _currentUserResolverService.GetUserID();
        Guard.Against.NullOrWhiteSpace(movementRequest.PurchaseOrderId);
        var response = new PurchaseOrderMovementResponse();

        // artikelID
        var artikelId = movementRequest.Article?.Id;
        // A code is looked up only when no article ID was sent; the stored code is trimmed before
        // comparing, the request code is compared as given, and the match is limited to the
        // caller's company.
        if (string.IsNullOrWhiteSpace(artikelId) && !string.IsNullOrWhiteSpace(movementRequest.Article?.Code))
        {
            var artikelDto = await _masterDataContext
                .Artikel.Where(q =>
                    q.FirmaID == companyId && q.Kode.Trim() == movementRequest.Article!.Code!
                )
                .Select(q => new { q.ID, q.Kode })
                .FirstOrDefaultAsync(cancellationToken);

            // An unknown article code is not an error here; the ID then falls through as null.
            if (artikelDto != null)
            {
                artikelId = artikelDto.ID;
            }
        }
        // The package call receives an empty string rather than null when no article was resolved.
        artikelId ??= "";

        // einheitID
        var menge = 0m;
        // Quantity goes to one of two package parameters. With no unit code, e.g. Quantity 5,
        // p_Menge gets 5 and p_Mengevpk1 gets 0; a missing Quantity counts as 1. A unit ID sent
        // directly does not enter the branch below, so the quantity still goes to p_Menge.
        var mengeParent = movementRequest.Quantity ?? 1;
        var einheitId = movementRequest.MeasurementUnit?.Id ?? "";
        // Only a unit given by code switches the quantity over to the unit-based parameter.
        if (string.IsNullOrWhiteSpace(einheitId) && !string.IsNullOrWhiteSpace(movementRequest.MeasurementUnit?.Code))
        {
            var masseinheit = await _masterDataContext
                .Masseinheiten.Where(q =>
                    q.FirmaID == companyId
                    && q.Kode.Trim() == movementRequest.MeasurementUnit!.Code
                )
                .Select(q => new { q.ID, q.Kode })
                .FirstOrDefaultAsync(cancellationToken);

            // Unlike the article, an unknown unit code stops the request with a guard exception.
            Guard.Against.Null(masseinheit, "measurementUnit");

            einheitId = masseinheit.ID;
            // With a resolved unit, e.g. Quantity 5, p_Mengevpk1 gets 5 and p_Menge gets 0.
            menge = movementRequest.Quantity ?? 1;
            mengeParent = 0;
        }

        // get bestellung
        var purchaseOrder = await _context
            .Bestellungen.Where(q => q.ID == movementRequest.PurchaseOrderId)
            .Select(q => new
            {
                q.FirmaID,
                q.ID,
                q.DokID
            })
            .FirstOrDefaultAsync(cancellationToken);

        // The order is found by ID alone; its FirmaID and DokID are used later for the document
        // link and the recalculation.
        if(purchaseOrder == null)
        {
            throw new InvalidOperationException("Purchase order not found!");
        }

        // create bestellung bewegung
        try
        {
            // The row is created by the package on the shared context. The fixed arguments are
            // passed as they stand and the empty error and warning strings are inputs; results
            // come back in the returned object.
            var resultCreatebestbew = await _packBestellungen1.Createbestbew2Async(
                _context,
                p_Firmaid: companyId!,
                p_Bestid: movementRequest.PurchaseOrderId!,
                p_Artid: artikelId,
                p_Artmatrixid: "",
                p_Massidvpk1: string.IsNullOrEmpty(einheitId) ? "" : einheitId,
                p_Mengevpk1: menge,
                p_Menge: mengeParent,
                p_Lagerbewsuche: 1,
                p_Lagerbewid: "",
                p_Benid: userId!,
                p_Errorstring: "",
                p_Warningstring: "",
                p_Commit: 0
            );

            // A package error becomes an exception, which the catch below rewraps.
            if (!string.IsNullOrWhiteSpace(resultCreatebestbew.ErrorMessage)) throw new InvalidOperationException(resultCreatebestbew.ErrorMessage);

            // Adds the package warning after any warning already present, separated by a newline.
            response.Warning = !string.IsNullOrWhiteSpace(response.Warning) ? response.Warning + Environment.NewLine + resultCreatebestbew.Warning : resultCreatebestbew.Warning;
            response.PurchaseOrderMovementId = resultCreatebestbew.ResultID;

            // Reloads the new row as a tracked entity so the field assignments below are written
            // by SaveChangesAsync; if it is not found, those fields are skipped but the save and
            // recalculation still run.
            var bestBewDb = await _context.BestellungenBewegungen.FirstOrDefaultAsync(q => q.ID == resultCreatebestbew.ResultID, cancellationToken);

            if (bestBewDb is not null)
            {
                // get order
                if (!string.IsNullOrWhiteSpace(movementRequest.OrderMovementId))
                {
                    // An order line ID that matches nothing is ignored silently and no link is
                    // made.
                    var ordermovementdb = await _salesContextReadOnly.AuftraegeBewegungen.Where(q => q.ID == movementRequest.OrderMovementId )
                        .Select(
                            q => new
                            {
                                q.FirmaID,
                                q.ID,
                                q.AufID,
                                q.Auftraege!.DokID,
                            }
                        )
                        .FirstOrDefaultAsync(cancellationToken);

                    if (ordermovementdb != null)
                    {
                        // Stores both the sales line and its order on the purchase line.
                        bestBewDb.AufBewID = ordermovementdb.ID;
                        bestBewDb.AufID = ordermovementdb.AufID;

                        // Adds a document link with the purchase order's document as DokID1 and
                        // the sales order's document as DokID2; it is inserted by the save below.
                        var dokumenteVerknuepfungenDb = new DokumenteVerknuepfungenDb
                        {
                            FirmaID = purchaseOrder.FirmaID,
                            DokID1 = purchaseOrder.DokID,
                            DokID2 = ordermovementdb.DokID
                        };

                        await _context.DokumenteVerknuepfungen.AddAsync(dokumenteVerknuepfungenDb, cancellationToken);
                    }
                }

                // ZeilenText
                if (!string.IsNullOrWhiteSpace(movementRequest.Description))
                {
                    // Empty or whitespace text leaves the field as the package created it; the
                    // same rule applies to the note.
                    bestBewDb.ZeilenText = movementRequest.Description;
                }

                // Bemerkung
                if(!string.IsNullOrWhiteSpace(movementRequest.Note))
                {
                    bestBewDb.Bemerkung = movementRequest.Note;
                }

                // PreisEinheit
                if (movementRequest.PriceUnit is not null)
                {
                    bestBewDb.PreisEinheit = movementRequest.PriceUnit.Value;
                }
                if (movementRequest.PriceCalculation is not null)
                {
                    // The price calculation value is stored as its integer value.
                    bestBewDb.PreisMass = (int)movementRequest.PriceCalculation!;
                }

                // PreisOW
                if (movementRequest.Price is not null)
                {
                    // Each nullable numeric field is applied only when sent, so null means keep
                    // the package's value.
                    bestBewDb.PreisOW = movementRequest.Price.Value;
                }

                //Rabatt1-5
                if (movementRequest.Discount1 is not null)
                {
                    bestBewDb.ZeilenRabatt1 = movementRequest.Discount1.Value;
                }
                if (movementRequest.Discount2 is not null)
                {
                    bestBewDb.ZeilenRabatt2 = movementRequest.Discount2.Value;
                }
                if (movementRequest.Discount3 is not null)
                {
                    bestBewDb.ZeilenRabatt3 = movementRequest.Discount3.Value;
                }
                if (movementRequest.Discount4 is not null)
                {
                    bestBewDb.ZeilenRabatt4 = movementRequest.Discount4.Value;
                }
                if (movementRequest.Discount5 is not null)
                {
                    bestBewDb.ZeilenRabatt5 = movementRequest.Discount5.Value;
                }
                // Dates in or before 1900, such as DateTime.MinValue, are treated as not sent.
                if (movementRequest.DeliveryDate is not null && movementRequest.DeliveryDate.GetValueOrDefault().Year > 1900)
                {
                    bestBewDb.TerminDatum = movementRequest.DeliveryDate.Value;
                }

                //OptionFields
                if (movementRequest.OptionFields is not null)
                {
                    // Fields are applied in list order, so if two entries share a type and number,
                    // the later one wins.
                    foreach (var optionfield in movementRequest.OptionFields)
                    {
                        SetMovementOptionfield(bestBewDb, optionfield);
                    }
                }
            }

            // save data
            await _context.SaveChangesAsync(cancellationToken);

            // update the calculated values
            await _packBerechnungen.BerechnungwithoutcommitAsync(
                        _context,
                        p_Firmaid: purchaseOrder.FirmaID!,
                        p_Dokid: purchaseOrder.DokID!
                    );
            // The recalculation above runs after SaveChangesAsync on the same context, so it sees
            // the saved line. The response carries the new line ID and any warning.
            return response;
        }
        catch (Exception ex)
        {
            // The message is built as "message - inner exception", e.g. "Purchase order movement
            // not found! - " when there is no inner exception; the original exception object is
            // not attached.
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// Partially updates an existing line: only the fields sent are changed, then the handler saves
    /// and recalculates the line's order. All failures, including not-found, come out as the
    /// rewrapped exception.
    /// </summary>
    public async Task<PurchaseOrderMovementResponse> Handle(
        PurchaseOrderMovementPatchCommand movementRequest,
        CancellationToken cancellationToken
    )
    {
        // Throws before any database access if no line ID is given.
        Guard.Against.NullOrWhiteSpace(movementRequest.Id, "PurchaseOrdermovementId");

        // Starts with empty strings; this path adds no warning, so Warning stays empty.
        var response = new PurchaseOrderMovementResponse()
        {
            PurchaseOrderMovementId = "",
            Warning = "",
        };

        try
        {
            // get bestellung bewegung
            var purchaseOrderMovementDb = await _context.BestellungenBewegungen.FirstOrDefaultAsync(q => q.ID == movementRequest.Id, cancellationToken);
            if(purchaseOrderMovementDb == null)
            {
                throw new InvalidOperationException("Purchase order movement not found!");
            }

            // get bestellung
            var purchaseOrder = await _context
            .Bestellungen.Where(q => q.ID == purchaseOrderMovementDb.BestID)
            .Select(q => new
            {
                q.FirmaID,
                q.ID,
                q.DokID
            })
            .FirstOrDefaultAsync(cancellationToken);

            if(purchaseOrder == null)
            {
                throw new InvalidOperationException("Purchase order not found!");
            }

            // Menge
            if (movementRequest.Quantity is not null)
            {
                // The request quantity is stored as double in Menge; no unit conversion or unit
                // change happens on this path.
                purchaseOrderMovementDb.Menge = (double) movementRequest.Quantity.Value;
            }

            // Bemerkung
            if(!string.IsNullOrWhiteSpace(movementRequest.Note))
            {
                // Whitespace-only notes are ignored, so a note cannot be cleared through this
                // request.
                purchaseOrderMovementDb.Bemerkung = movementRequest.Note;
            }

            // OrderMovementId
            if (!string.IsNullOrWhiteSpace(movementRequest.OrderMovementId))
            {
                // Same linking as on create: an unknown order line ID is ignored, and a match sets
                // AufBewID and AufID and adds a document link row.
                var ordermovementdb = await _salesContextReadOnly.AuftraegeBewegungen.Where(q => q.ID == movementRequest.OrderMovementId )
                    .Select(
                        q => new
                        {
                            q.FirmaID,
                            q.ID,
                            q.AufID,
                            q.Auftraege!.DokID,
                        }
                    )
                    .FirstOrDefaultAsync(cancellationToken);

                if (ordermovementdb != null)
                {
                    purchaseOrderMovementDb.AufBewID = ordermovementdb.ID;
                    purchaseOrderMovementDb.AufID = ordermovementdb.AufID;

                    var dokumenteVerknuepfungenDb = new DokumenteVerknuepfungenDb
                    {
                        FirmaID = purchaseOrder.FirmaID,
                        DokID1 = purchaseOrder.DokID,
                        DokID2 = ordermovementdb.DokID
                    };

                    await _context.DokumenteVerknuepfungen.AddAsync(dokumenteVerknuepfungenDb, cancellationToken);
                }
            }

            // ZeilenText
            if (!string.IsNullOrWhiteSpace(movementRequest.Description))
            {
                // Empty text leaves the stored line text unchanged.
                purchaseOrderMovementDb.ZeilenText = movementRequest.Description;
            }

            // Bemerkung
            if(!string.IsNullOrWhiteSpace(movementRequest.Note))
            {
                purchaseOrderMovementDb.Bemerkung = movementRequest.Note;
            }

            // PreisEinheit
            if (movementRequest.PriceUnit is not null)
            {
                purchaseOrderMovementDb.PreisEinheit = movementRequest.PriceUnit.Value;
            }

            // PreisOW
            if (movementRequest.Price is not null)
            {
                // Price, price unit and the five discounts are each changed only when the request
                // carries a value.
                purchaseOrderMovementDb.PreisOW = movementRequest.Price.Value;
            }

            //Rabatt1-5
            if (movementRequest.Discount1 is not null)
            {
                purchaseOrderMovementDb.ZeilenRabatt1 = movementRequest.Discount1.Value;
            }
            if (movementRequest.Discount2 is not null)
            {
                purchaseOrderMovementDb.ZeilenRabatt2 = movementRequest.Discount2.Value;
            }
            if (movementRequest.Discount3 is not null)
            {
                purchaseOrderMovementDb.ZeilenRabatt3 = movementRequest.Discount3.Value;
            }
            if (movementRequest.Discount4 is not null)
            {
                purchaseOrderMovementDb.ZeilenRabatt4 = movementRequest.Discount4.Value;
            }
            if (movementRequest.Discount5 is not null)
            {
                purchaseOrderMovementDb.ZeilenRabatt5 = movementRequest.Discount5.Value;
            }
            // Dates in or before 1900 leave the stored delivery date as it is.
            if (movementRequest.DeliveryDate is not null && movementRequest.DeliveryDate.GetValueOrDefault().Year > 1900)
            {
                purchaseOrderMovementDb.TerminDatum = movementRequest.DeliveryDate.Value;
            }

            //OptionFields
            if (movementRequest.OptionFields is not null)
            {
                // Later entries with the same type and number overwrite earlier ones.
                foreach (var optionfield in movementRequest.OptionFields)
                {
                    SetMovementOptionfield(purchaseOrderMovementDb, optionfield);
                }
            }

            // save data
            await _context.SaveChangesAsync(cancellationToken);

            // update the calculated values
            await _packBerechnungen.BerechnungwithoutcommitAsync(
                        _context,
                        p_Firmaid: purchaseOrder.FirmaID,
                        p_Dokid: purchaseOrder.DokID
                    );

            // Returns the ID of the existing line, not a new one.
            response.PurchaseOrderMovementId = purchaseOrderMovementDb.ID;
            return response;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    /// <summary>
    /// Deletes one line and recalculates its order. It returns true on success; every failure
    /// throws instead of returning false.
    /// </summary>
    public async Task<bool> Handle(
        PurchaseOrderMovementDeleteCommand movementRequest,
        CancellationToken cancellationToken
    )
    {
        // Throws before any database access if no line ID is given.
        Guard.Against.NullOrWhiteSpace(movementRequest.Id, "PurchaseOrdermovementId");

        try
        {
            // get bestellung bewegung
            var item = await _context.BestellungenBewegungen.FirstOrDefaultAsync(q => q.ID == movementRequest.Id, cancellationToken);

            // A missing line becomes the rewrapped exception from the catch below.
            if(item == null)
            {
                throw new InvalidOperationException("Purchase order movement not found!");
            }

            // get purchase order
            var purchaseOrder = await _context
                .Bestellungen.Where(q => q.ID == item.BestID)
                .Select(q => new
                {
                    q.ID,
                    q.DokID,
                    q.FirmaID,
                })
                .FirstOrDefaultAsync(cancellationToken);

            // Only marks the row as deleted; the delete reaches the database with the save below.
            _context.BestellungenBewegungen.Remove(item);

            // save data
            await _context.SaveChangesAsync(cancellationToken);

            // update the calculated values
            if (purchaseOrder is not null)
            {
                // If the line had no matching order, the line is still deleted but no
                // recalculation runs.
                await _packBerechnungen.BerechnungwithoutcommitAsync(
                            _context,
                            p_Firmaid: purchaseOrder.FirmaID!,
                            p_Dokid: purchaseOrder.DokID!
                        );
            }

            // Reached only after the save and, when an order was found, the recalculation.
            return true;
        }
        catch (Exception ex)
        {
            throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
        }
    }

    // =====================================================================

    public static void SetMovementOptionfield(BestellungenBewegungenDb bewegung, OptionfieldDto optionfield)
    {
        // Writes one option field onto a line, choosing the column by type and by Number from 1 to
        // 10; other numbers and unlisted types change nothing. A null value is skipped entirely,
        // so a field cannot be cleared this way.
        if (optionfield.Value is null) return;

        // Text fields take the value's ToString result as is, with no parsing.
        if (optionfield.Type! == OptionfieldType.Text)
        {
            if (optionfield.Number == 1)
            {
                bewegung.StrOption1 = optionfield.Value.ToString();
            }
            else if (optionfield.Number == 2)
            {
                bewegung.StrOption2 = optionfield.Value.ToString();
            }
            else if (optionfield.Number == 3)
            {
                bewegung.StrOption3 = optionfield.Value.ToString();
            }
            else if (optionfield.Number == 4)
            {
                bewegung.StrOption4 = optionfield.Value.ToString();
            }
            else if (optionfield.Number == 5)
            {
                bewegung.StrOption5 = optionfield.Value.ToString();
            }
            else if (optionfield.Number == 6)
            {
                bewegung.StrOption6 = optionfield.Value.ToString();
            }
            else if (optionfield.Number == 7)
            {
                bewegung.StrOption7 = optionfield.Value.ToString();
            }
            else if (optionfield.Number == 8)
            {
                bewegung.StrOption8 = optionfield.Value.ToString();
            }
            else if (optionfield.Number == 9)
            {
                bewegung.StrOption9 = optionfield.Value.ToString();
            }
            else if (optionfield.Number == 10)
            {
                bewegung.StrOption10 = optionfield.Value.ToString();
            }

            // Each type block returns so the later type checks are not evaluated.
            return;
        }

        // Each check below tests the number first, so at most one column is written per call.
        if (optionfield.Type! == OptionfieldType.Number)
        {
            decimal num;
            // Parsing uses the en-US culture whatever the server culture, so "1234.56" reads the
            // dot as the decimal separator. Text that does not parse leaves the column unchanged,
            // with no error.
            if (optionfield.Number == 1 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"), out num))
            {
                bewegung.NumOption1 = num;
            }

            decimal num2;
            if (optionfield.Number == 2 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"), out num2))
            {
                bewegung.NumOption2 = num2;
            }

            decimal num3;
            if (optionfield.Number == 3 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"), out num3))
            {
                bewegung.NumOption3 = num3;
            }

            decimal num4;
            if (optionfield.Number == 4 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"), out num4))
            {
                bewegung.NumOption4 = num4;
            }

            decimal num5;
            if (optionfield.Number == 5 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"), out num5))
            {
                bewegung.NumOption5 = num5;
            }

            decimal num6;
            if (optionfield.Number == 6 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"), out num6))
            {
                bewegung.NumOption6 = num6;
            }

            decimal num7;
            if (optionfield.Number == 7 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"), out num7))
            {
                bewegung.NumOption7 = num7;
            }

            decimal num8;
            if (optionfield.Number == 8 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"), out num8))
            {
                bewegung.NumOption8 = num8;
            }

            decimal num9;
            if (optionfield.Number == 9 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"), out num9))
            {
                bewegung.NumOption9 = num9;
            }

            decimal num10;
            if (optionfield.Number == 10 && decimal.TryParse(optionfield.Value.ToString(), new CultureInfo("en-US"), out num10))
            {
                bewegung.NumOption10 = num10;
            }

            return;
        }

        if (optionfield.Type! == OptionfieldType.Date)
        {
            DateTime date;
            // Unlike numbers, dates are parsed with the current thread culture, so a value such as
            // "03/04/2024" can map to different days on different servers. Unparseable text is
            // ignored.
            if (optionfield.Number == 1 && DateTime.TryParse(optionfield.Value.ToString(), out date))
            {
                bewegung.DatumOption1 = date;
            }

            DateTime date2;
            if (optionfield.Number == 2 && DateTime.TryParse(optionfield.Value.ToString(), out date2))
            {
                bewegung.DatumOption2 = date2;
            }

            DateTime date3;
            if (optionfield.Number == 3 && DateTime.TryParse(optionfield.Value.ToString(), out date3))
            {
                bewegung.DatumOption3 = date3;
            }

            DateTime date4;
            if (optionfield.Number == 4 && DateTime.TryParse(optionfield.Value.ToString(), out date4))
            {
                bewegung.DatumOption4 = date4;
            }

            DateTime date5;
            if (optionfield.Number == 5 && DateTime.TryParse(optionfield.Value.ToString(), out date5))
            {
                bewegung.DatumOption5 = date5;
            }

            DateTime date6;
            if (optionfield.Number == 6 && DateTime.TryParse(optionfield.Value.ToString(), out date6))
            {
                bewegung.DatumOption6 = date6;
            }

            DateTime date7;
            if (optionfield.Number == 7 && DateTime.TryParse(optionfield.Value.ToString(), out date7))
            {
                bewegung.DatumOption7 = date7;
            }

            DateTime date8;
            if (optionfield.Number == 8 && DateTime.TryParse(optionfield.Value.ToString(), out date8))
            {
                bewegung.DatumOption8 = date8;
            }

            DateTime date9;
            if (optionfield.Number == 9 && DateTime.TryParse(optionfield.Value.ToString(), out date9))
            {
                bewegung.DatumOption9 = date9;
            }

            DateTime date10;
            if (optionfield.Number == 10 && DateTime.TryParse(optionfield.Value.ToString(), out date10))
            {
                bewegung.DatumOption10 = date10;
            }

            return;
        }

        if (optionfield.Type! == OptionfieldType.Boolean)
        {
            bool option;
            // bool.TryParse accepts only "true" or "false" (case-insensitive, surrounding
            // whitespace allowed). Values like "1" or "yes" fail and leave the column unchanged.
            if (optionfield.Number == 1 && bool.TryParse(optionfield.Value.ToString(), out option))
            {
                bewegung.Option1 = option;
            }

            bool option2;
            if (optionfield.Number == 2 && bool.TryParse(optionfield.Value.ToString(), out option2))
            {
                bewegung.Option2 = option2;
            }

            bool option3;
            if (optionfield.Number == 3 && bool.TryParse(optionfield.Value.ToString(), out option3))
            {
                bewegung.Option3 = option3;
            }

            bool option4;
            if (optionfield.Number == 4 && bool.TryParse(optionfield.Value.ToString(), out option4))
            {
                bewegung.Option4 = option4;
            }

            bool option5;
            if (optionfield.Number == 5 && bool.TryParse(optionfield.Value.ToString(), out option5))
            {
                bewegung.Option5 = option5;
            }

            bool option6;
            if (optionfield.Number == 6 && bool.TryParse(optionfield.Value.ToString(), out option6))
            {
                bewegung.Option6 = option6;
            }

            bool option7;
            if (optionfield.Number == 7 && bool.TryParse(optionfield.Value.ToString(), out option7))
            {
                bewegung.Option7 = option7;
            }

            bool option8;
            if (optionfield.Number == 8 && bool.TryParse(optionfield.Value.ToString(), out option8))
            {
                bewegung.Option8 = option8;
            }

            bool option9;
            if (optionfield.Number == 9 && bool.TryParse(optionfield.Value.ToString(), out option9))
            {
                bewegung.Option9 = option9;
            }

            bool option10;
            if (optionfield.Number == 10 && bool.TryParse(optionfield.Value.ToString(), out option10))
            {
                bewegung.Option10 = option10;
            }
        }
    }
}
