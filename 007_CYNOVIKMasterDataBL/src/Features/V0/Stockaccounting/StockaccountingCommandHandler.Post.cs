/*
 * Books one stock transaction from a post command. It first checks the request against the stock
 * template, the article, the serial number and the source and target stock positions.
 * AccountingHelper.GetArticleSnAccountingList then splits the requested quantity into lines, each
 * rounded to its unit's decimal places. Each line is checked for target-position occupancy and,
 * depending on the template's direction and sign, for stock available at the source, all before
 * anything is written. A stock header is reused or created and one movement is added per line,
 * with the template's lock calls wrapped in try/finally. The document and movements then get
 * remark, project, freighter and cost fields in one save, labels are generated last, and the
 * header, document and first movement ids are returned.
 */
using JalraRo.BL.Base.Base;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Users;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Packinglist;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using static CYNOVIK.MasterData.BL.Common.Helpers.AccountingHelper;
using static CYNOVIK.MasterData.BL.Features.V0.Stockaccounting.StockaccountingCommandHandler;
using static Microsoft.EntityFrameworkCore.EntityFrameworkQueryableExtensions;

namespace CYNOVIK.MasterData.BL.Features.V0.Stockaccounting;

#pragma warning disable CS1591
public partial class StockaccountingCommandHandler :
    IRequestHandler<StockaccountingPostCommand, StockaccountingResultDto>,
    IRequestHandler<StockaccountingPatchCommand, bool>,
    IRequestHandler<StockaccountingDeleteCommand, bool>
{
    #pragma warning disable RCS1163, IDE0060
    /// <summary>
    /// The request object is changed in place (DocumentDate, EmployeeId, DepositId,
    /// DepositIdTarget), so later steps use the resolved values. The method returns null when no
    /// stock header row can be read back after the writes.
    /// </summary>
    public async Task<StockaccountingResultDto> Handle(StockaccountingPostCommand request, CancellationToken cancellationToken)
    {
        // User ID
        var userId = _userAccessService.GetUserID();
        // The language is used only to pick the text of the InvalidOperationException messages
        // thrown below.
        var userLanguage = _userAccessService.GetUserLanguage();

        // Parameters
        Guard.Against.NullOrWhiteSpace(request.DepositId, nameof(request.DepositId));
        Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));
        Guard.Against.NullOrWhiteSpace(request.StockTemplateId, nameof(request.StockTemplateId));
        // A missing or default date falls back to today. The header creation below formats
        // DocumentDate.Value as yyyyMMdd and relies on this default being set.
        if (request.DocumentDate == null || request.DocumentDate.Value == DateTime.MinValue)
            request.DocumentDate = DateTime.Today;

        // Lager-Schablone
        var stockTemplate = await this._depositContext.LagerSchablonen.Where(q => q.ID == request.StockTemplateId).Select(q => new
        {
            q.FirmaID,
            q.ID,
            q.Seriennummer,
            q.Richtung,
            q.Vorzeichen,
            q.DeaktKontrolleVerfue,
            q.EntnVonGesperrtStpl,
            q.Etiketten,
        }).FirstOrDefaultAsync(cancellationToken);
        // Every later lookup that filters by company needs the template's FirmaID, so a missing
        // template stops the handler here.
        Guard.Against.Null(stockTemplate, nameof(stockTemplate));
        var companyId = stockTemplate.FirmaID;

        // Mitarbeiter
        if (string.IsNullOrWhiteSpace(request.EmployeeId))
            request.EmployeeId = await _masterContext.Mitarbeiter.Where(q => q.FirmaID == companyId && q.BenID == userId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

        // Artikel
        var article = await _masterContext.Artikel.Where(q => q.ID == request.ArticleId).Select(q => new
        {
            q.ID,
            q.LagerBewegung,
            q.Seriennummer,
            q.SNHistory,
            q.MassID,
            q.Masseinheiten.Dezimalstellen,
            q.StplMehrfachbelegung,
        }).FirstOrDefaultAsync(cancellationToken);
        Guard.Against.Null(article, nameof(article));
        // Articles not flagged for stock movement are rejected before any serial number or
        // position lookup.
        if (!article.LagerBewegung)
            throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Artikel ohne Lagerbewegung", "Articolo senza movimento di magazzino", "Article without stock transaction"));

        // SNHistory != true also covers null, so such articles run the serial checks. History-only
        // articles must not carry a serial number at all.
        if (article.SNHistory != true)
        {
            // A serial number is required only when both the template and the article require one.
            // Otherwise an empty SerialNumberId passes.
            if (stockTemplate.Seriennummer && article.Seriennummer == true && string.IsNullOrEmpty(request.SerialNumberId))
                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Artikel mit Seriennummer", "Articolo con numero di serie", "Article with serial number"));

            if (stockTemplate.Seriennummer && article.Seriennummer == true && !string.IsNullOrEmpty(request.SerialNumberId))
            {
                // Only the existence of the serial number row is tested here.
                var sn = await _masterContext.Seriennummern.Where(q => q.ID == request.SerialNumberId).Select(q => new
                {
                    q.ID,
                    q.ArtID,
                    q.Seriennummer,
                }).FirstOrDefaultAsync(cancellationToken);

                if (sn == null)
                    throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Seriennummer für Artikel nicht gefunden", "Numero di serie non trovato per l'articolo", "Serial number for article not found"));
            }
        }
        else
        {
            if (!string.IsNullOrEmpty(request.SerialNumberId))
                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Seriennummer bei Artikel mit 'Nur für History' nicht erlaubt", "Numero di serie non consentito per articoli con 'Solo per dati storici'", "Serial number not allowed for items with 'Only for history'"));
        }

        // Von-Stellplatz
        StockPositionTemp? stockPositionTemp = null;
        if (!string.IsNullOrWhiteSpace(request.StockPositionId))
        {
            stockPositionTemp = await _depositContext.Stellplaetze.Where(q => q.ID == request.StockPositionId).Select(q => new StockPositionTemp()
            {
                Id = q.ID,
                DepositId = q.DepotID,
                State = q.Status,
                Type = q.Art,
            }).FirstOrDefaultAsync(cancellationToken);
            if (stockPositionTemp == null)
                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Stellplatz nicht gefunden", "Ubicazione non trovata", "Stockposition not found"));
            // A given source position overrides request.DepositId with that position's own depot,
            // so the caller's depot is replaced in that case.
            request.DepositId = stockPositionTemp.DepositId;
        }

        // Ziel-Stellplatz
        StockPositionTemp? stockPositionTarget = null;
        if (!string.IsNullOrWhiteSpace(request.StockPositionIdTarget))
        {
            stockPositionTarget = await _depositContext.Stellplaetze.Where(q => q.ID == request.StockPositionIdTarget).Select(q => new StockPositionTemp()
            {
                Id = q.ID,
                DepositId = q.DepotID,
                State = q.Status,
                Type = q.Art,
            }).FirstOrDefaultAsync(cancellationToken);
            if (stockPositionTarget == null)
                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Ziel-Stellplatz nicht gefunden", "Ubicazione di destinazione non trovata", "Destination stockposition not found"));
            // Likewise, a given target position sets DepositIdTarget to its own depot, and the
            // depot lookup below uses this value.
            request.DepositIdTarget = stockPositionTarget.DepositId;
        }


        // Bestand nach Seriennummern buchen
        var l = await AccountingHelper.GetArticleSnAccountingList(_masterContext, request.ArticleId, "", request.SerialNumberId, request.UnitId, request.Quantity, "", cancellationToken);

        // Value auf Decimals der Artikel-Mengeneinheit runden
        foreach (var item in l)
        {
            // Example: 2.34567 with UnitDecimalPlaces 2 becomes 2.35. Math.Round on decimals
            // rounds exact midpoints to even, so 2.345 becomes 2.34.
            item.QuantityToAccounting = Math.Round(item.QuantityToAccounting, item.UnitDecimalPlaces);
        }

        // Ziel-Stellplatz nicht leer
        var summeJeStellplatz = false;
        // DepositIdTarget may be empty. Then dep is null, summeJeStellplatz stays false and no
        // occupancy checks run.
        var dep = await _depositContext.Depots.Where(q => q.ID == request.DepositIdTarget).Select(q => new
        {
            q.ID,
            q.SummeJeStellplatz,
        }).FirstOrDefaultAsync(cancellationToken);
        // An empty target id is allowed. Only a non-empty id that matches no depot is an error.
        if (dep == null && !string.IsNullOrWhiteSpace(request.DepositIdTarget))
        {
            throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Ziel-Depot nicht gefunden", "Deposito di destinazione non trovata", "Destination deposit not found"));
        }

        if (dep != null)
            summeJeStellplatz = dep.SummeJeStellplatz;
        // Occupancy checks apply only when the target depot keeps sums per stock position, and
        // they then require a resolved target position.
        if (summeJeStellplatz)
        {
            if (stockPositionTarget == null)
                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Ziel-Stellplatz nicht definiert", "Ubicazione di destinazione non definita", "Destination stockposition not defined"));

            // State 3 always blocks. State 2 blocks unless IsBlockedStockPositionAreAllowed is
            // true.
            if (stockPositionTarget.State == 3 || (request.IsBlockedStockPositionAreAllowed != true && stockPositionTarget.State == 2))
                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Ziel-Stellplatz blockiert", "Ubicazione di destinazione bloccata", "Destination stockposition blocked"));

            foreach (var item in l)
            {
                // One of two occupancy rules is used for each line. This branch runs only when the
                // flag is exactly true; null or false goes to the else branch.
                if (request.IsCheckingStockPositionAvailableVelravo == true)
                {
                    if (stockPositionTarget.Type == 2)
                    {
                        // For type 2 positions, any article-depot assignment on this position for
                        // another article makes the booking invalid. When the line has a matrix
                        // id, the assignment must also be for another matrix.
                        var artsQuery = _masterContext.ArtikelDepotdaten.Where(q => q.StplID == stockPositionTarget.Id && q.ArtID != item.ArticleId);
                        if (!string.IsNullOrEmpty(item.ArticleIdMatrix))
                            artsQuery = artsQuery.Where(q => q.ArtMatrixID != item.ArticleIdMatrix);
                        var arts = await artsQuery.ToListAsync(cancellationToken);

                        if (arts.Count > 0)
                            throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Artikel für Stellplatz nicht gültig", "Articolo non valido per l'ubicazione", "Article for stockposition not valid"));

                        // Non-zero sums on the target are grouped by article and matrix. The loop
                        // totals every group and sets check when a group belongs to another
                        // article, or to another matrix if the line has one.
                        var ids = await _depositContext.StellplaetzeSummen.Where(q => q.StplID == stockPositionTarget.Id && q.Menge != 0).GroupBy(q => new { q.ArtID, q.ArtMatrixID }).Select(q => new
                        {
                            q.Key.ArtID,
                            q.Key.ArtMatrixID,
                            Quantity = q.Sum(s => s.Menge),
                        }).ToListAsync(cancellationToken);
                        var check = false;
                        var sum = 0m;
                        foreach (var id in ids)
                        {
                            sum += Convert.ToDecimal(id.Quantity);
                            // Once check is set, the remaining groups only add to sum.
                            if (!check)
                            {
                                if (id.ArtID != item.ArticleId)
                                {
                                    if (!string.IsNullOrEmpty(item.ArticleIdMatrix))
                                    {
                                        check = id.ArtMatrixID != item.ArticleIdMatrix;
                                    }
                                    else
                                    {
                                        check = true;
                                    }
                                }
                            }
                        }

                        // Example: a type 2 target holding 5 units of another article gives sum 5
                        // and check true, so the occupied error is thrown. A sum of 0 or less
                        // throws nothing.
                        if (sum > 0 && stockPositionTarget.Type != 1)
                        {
                            if (stockPositionTarget.Type == 2)
                            {
                                if (check)
                                    throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Stellplatz mit anderen Artikel belegt", "Ubicazione in uso da parte di altri articoli", "Stockposition occupied with other article"));
                            }
                            else
                                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Stellplatz nicht leer", "Ubicazione non vuota", "Stockposition not empty"));
                        }
                    }
                }
                else
                {
                    // Artikel, Matrix und Seriennummer/Charge auf Ziel-Stellplatz bestimmen
                    var sum2 = 0.0;

                    // Articles that allow several occupants are checked only on type 4 positions,
                    // where stock of other articles blocks the booking.
                    if (article.StplMehrfachbelegung)
                    {
                        if (stockPositionTarget.Type == 4)
                        {
                            var l0 = _depositContext.StellplaetzeSummen.Where(q => q.StplID == stockPositionTarget.Id && q.Menge != 0 && q.ArtID != item.ArticleId);
                            if (!string.IsNullOrEmpty(item.ArticleIdMatrix))
                                l0 = l0.Where(q => q.ArtMatrixID != item.ArticleIdMatrix);

                            sum2 = await l0.SumAsync(s => s.Menge, cancellationToken);
                        }
                    }
                    else if (stockPositionTarget.Type > 1)
                    {
                        // Without multi-occupancy, only types above 1 are summed. Type 1 and below
                        // leave sum2 at 0 and never block.
                        var l1 = _depositContext.StellplaetzeSummen.Where(q => q.StplID == stockPositionTarget.Id);

                        // Types 2 and 3 sum stock of the same article and matrix. Type 2 narrows
                        // this further to other serial numbers, or to rows without a serial number
                        // when the line has none.
                        if (stockPositionTarget.Type == 2 || stockPositionTarget.Type == 3)
                        {
                            if (!string.IsNullOrEmpty(item.ArticleId))
                                l1 = l1.Where(q => q.ArtID == item.ArticleId);
                            if (!string.IsNullOrEmpty(item.ArticleIdMatrix))
                                l1 = l1.Where(q => q.ArtMatrixID == item.ArticleIdMatrix);
                            if (stockPositionTarget.Type == 2)
                            {
                                if (!string.IsNullOrEmpty(item.SerialNumberId))
                                    l1 = l1.Where(q => q.Snid != item.SerialNumberId);
                                else
                                    l1 = l1.Where(q => string.IsNullOrEmpty(q.Snid));
                            }
                        }
                        else if (stockPositionTarget.Type == 4)
                        {
                            // Type 4 instead sums stock belonging to other articles and matrices.
                            if (!string.IsNullOrEmpty(item.ArticleId))
                                l1 = l1.Where(q => q.ArtID != item.ArticleId);
                            if (!string.IsNullOrEmpty(item.ArticleIdMatrix))
                                l1 = l1.Where(q => q.ArtMatrixID != item.ArticleIdMatrix);
                        }

                        sum2 = await l1.SumAsync(s => s.Menge, cancellationToken);
                    }

                    // Any non-zero sum, including a negative one, throws. Example: a type 2 target
                    // holding 3 units of the same article under another serial number gives sum2 =
                    // 3 and throws.
                    if (sum2 != 0)
                        throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Stellplatz mit anderen Artikel belegt", "Ubicazione in uso da parte di altri articoli", "Stockposition occupied with other article"));
                }
            }
        }


        // Verfügbarkeitskontrolle bestimmen
        var checkAvailability = (request.CheckAvailabilityControl ?? CheckAvailabilityControlType.Automatic) == CheckAvailabilityControlType.Yes;
        // Example: Automatic with Richtung 1 and Vorzeichen 1 skips the check. Richtung 1 with
        // Vorzeichen 2 checks unless DeaktKontrolleVerfue is set. Explicit Yes or No bypasses this
        // block.
        if ((request.CheckAvailabilityControl ?? CheckAvailabilityControlType.Automatic) == CheckAvailabilityControlType.Automatic)
        {
            if ((stockTemplate.Richtung == 1 && stockTemplate.Vorzeichen == 1) || (stockTemplate.Richtung == 2 && stockTemplate.Vorzeichen == 2))
            {
                checkAvailability = false;
            }
            else
            {
                checkAvailability = true;
                if (stockTemplate.DeaktKontrolleVerfue)
                    checkAvailability = false;
            }
        }

        // Bestand auf Von-Depot / Von-Stellplatz nach Seriennummern prüfen
        if (checkAvailability)
        {
            foreach (var item in l)
            {
                // Bestand auf Depot ermitteln & prüfen
                // Seriennummer(Chargen) & Von-Stellplatz
                double sum3 = 0d;
                double sumSL = 0d;
                // Serial lines that are not history-only are measured by serial number. All other
                // lines use the article stock sums.
                if (!string.IsNullOrWhiteSpace(item.SerialNumberId) && !item.IsSerialnumberOnlyForHistory)
                {
                    // sumSL comes from the mediator query and is subtracted from the serial stock
                    // in the comparison below, so only the remainder counts as available.
                    sumSL = await _mediator.Send(new CollonumberOpenQuantityQuery()
                    {
                        SerialNumberId = item.SerialNumberId,
                        DepositId = request.DepositId,
                        StockPositionId = request.StockPositionId,
                    }, cancellationToken);

                    // Without a source position, the serial stock is the depot's inbound minus
                    // outbound quantity, rounded to 3 decimals.
                    if (string.IsNullOrWhiteSpace(request.StockPositionId))
                    {
                        var sn = await _depositContext.SeriennummernSummen.Where(q => q.Snid == item.SerialNumberId && q.DepotID == request.DepositId).GroupBy(q => q.Snid).Select(q => new
                        {
                            Snid = q.Key,
                            Menge = q.Sum(s => s.EingangMenge - s.AusgangMenge),
                        }).FirstOrDefaultAsync(cancellationToken);
                        if (sn != null)
                            sum3 = Math.Round(sn.Menge, 3);
                    }
                    else
                    {
                        var sn = _depositContext.StellplaetzeSummen.Where(q => q.StplID == request.StockPositionId && q.Snid == item.SerialNumberId);
                        // Blocked rows count toward available stock only when the template allows
                        // withdrawing from blocked positions.
                        if (!stockTemplate.EntnVonGesperrtStpl)
                            sn = sn.Where(q => !q.Gesperrt);
                        var sn2 = await sn.GroupBy(q => q.Snid).Select(q => new
                        {
                            Snid = q.Key,
                            Menge = q.Sum(s => s.Menge),
                        }).FirstOrDefaultAsync(cancellationToken);
                        if (sn2 != null)
                            sum3 = Math.Round(sn2.Menge, 3);
                    }
                }
                else
                {
                    // This is the path without a usable serial number, so sumSL stays 0 and only
                    // this stock sum is compared.
                    sum3 = (double)await _articleStockSums.Getartlagsummen1Async(_warehouseContext, item.ArticleId, item.ArticleIdMatrix, request.DepositId, companyId, "", "", request.StockPositionId, 0, 0, 0, 3);
                }

                // Bestandsprüfung
                if ((decimal)(sum3 - sumSL) < item.QuantityToAccounting)
                {
                    // Example: sum3 10, sumSL 4 and quantity 7 give 6 < 7, which throws. The
                    // message names the position when one was given, and the depot otherwise.
                    if (!string.IsNullOrEmpty(request.StockPositionId))
                        throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Menge auf Von-Stellplatz zu klein", "Quantità nell'ubicazione-da insufficiente", "Amount on of-stockposition too small"));

                    throw new InvalidOperationException(CommonHelper.GetLanguageDescription(userLanguage, "Menge auf Von-Depot zu klein", "La giacenza del deposito scarico non è sufficente", "The stock inventory of the outgoing depot is not sufficient"));
                }
            }
        }


        // Supplier number -> Internal ID
        var supplierId = "";
        // A present SupplierNumber is looked up within the template's company. An unmatched number
        // yields null from FirstOrDefaultAsync.
        if (request.SupplierNumber != null)
            supplierId = await _masterContext.Lieferanten.Where(q => q.FirmaID == companyId && q.Nummer == (request.SupplierNumber ?? 0)).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

        // Customer number -> Internal ID
        var customerId = "";
        if (request.Customer != null)
        {
            customerId = request.Customer.Id;
            // The customer's own Id takes precedence. The number is looked up only when the Id is
            // blank and the value is positive.
            if (string.IsNullOrWhiteSpace(customerId) && (request.Customer.Value ?? 0) > 0)
                customerId = await _masterContext.Kunden.Where(q => q.FirmaID == companyId && q.Nummer == (request.Customer.Value ?? 0)).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
        }

        // Entire stock portion = Ziel-Stellplatze sperren
        if (stockTemplate.EntnVonGesperrtStpl == true)
            await _warehouseArticleStockQuery.StartstplsumgesperrtAsync(_warehouseContext, companyId, stockTemplate.ID);


        // CreateLagerbuchung
        var stockId = "";
        var stockAccountingIds = new List<string>();
        // The finally block runs the stop call whenever the start call was made, even when header
        // or movement creation throws.
        try
        {
        // A supplied StockId is used only if that header row exists. Otherwise a new header is
        // created with the resolved depots, customer, supplier and employee.
        if (!string.IsNullOrEmpty(request.StockId))
        {
            stockId = await _depositContext.Lager.Where(q => q.ID == request.StockId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
        }
        if (string.IsNullOrEmpty(stockId))
        {
            stockId = await _pack1678.CreatelagerbuchungAsync(_warehouseContext, companyId, stockTemplate.ID, request.DocumentDate.Value.ToString("yyyyMMdd"), request.DepositId, request.DepositIdTarget, request.DocumentNumber, customerId, supplierId, request.EmployeeId, 1);
        }

        // If no header id came back, no movements are written, and the read-back below finds
        // nothing.
        if (!string.IsNullOrEmpty(stockId))
        {
            foreach (var item in l)
            {
                // One movement is created per split line, all sharing the same depots and
                // positions. Their ids are collected for the field updates below.
                var stockAccountingId = await _pack1678.CreatelagerbewAsync(_warehouseContext, companyId, stockId, item.ArticleId, item.ArticleIdMatrix,
                    item.SerialNumberId, "", item.QuantityToAccounting, request.DepositId, request.DepositIdTarget, request.StockPositionId, request.StockPositionIdTarget, 1);

                stockAccountingIds.Add(stockAccountingId);
            }
        }
        }
        finally
        {
        // Entire stock portion = Ziel-Stellplatze Offen stellen
        if (stockTemplate.EntnVonGesperrtStpl == true)
            await _warehouseArticleStockQuery.StopstplsumgesperrtAsync(_warehouseContext);
        }

        // An empty stockId matches no row, so stock is null and the handler returns before saving.
        var stock = await _warehouseContext.Lager.Where(q => q.ID == stockId).Select(q => new
        {
            q.DokID,
            q.FirmaID,
            q.ID,
        }).FirstOrDefaultAsync(cancellationToken);

        if (stock == null)
            return null;

        // Bemerkung
        var doc = await _warehouseContext.Dokumente.Where(q => q.ID == stock.DokID).FirstOrDefaultAsync(cancellationToken);
        // The annotation is appended on a new line to any existing remark rather than replacing
        // it.
        if (!string.IsNullOrWhiteSpace(request.Annotation))
        {
            var s = doc.Bemerkung;
            if (!string.IsNullOrWhiteSpace(s))
                s += Environment.NewLine;
            s += request.Annotation;
            doc.Bemerkung = s;
        }

        // The project and freighter are overwritten only when given and different from the current
        // value.
        if (!string.IsNullOrWhiteSpace(request.ProjectId) && doc.PrjID != request.ProjectId)
        {
            doc.PrjID = request.ProjectId;
        }
        if (!string.IsNullOrWhiteSpace(request.FreighterId) && doc.FraID1 != request.FreighterId)
        {
            doc.FraID1 = request.FreighterId;
        }

        // Set -> Project, Costlevel, CostType
        var l2 = await _warehouseContext.LagerBewegungen.Where(q => stockAccountingIds.Contains(q.ID)).OrderBy(q => q.Position).ToListAsync(cancellationToken);
        // Movements are loaded by the ids collected above and sorted by Position, so l2[0] in the
        // result is the lowest position.
        if (l2?.Count > 0)
        {
            foreach (var item in l2)
            {
                // Costlevel
                if (!string.IsNullOrEmpty(request.CostLevelId))
                {
                    // The cost level is looked up once per movement and assigned only if it
                    // exists. An unknown id is ignored without an error.
                    var id = await _masterContext.Kostenebenen.Where(q => q.ID == request.CostLevelId).Select(q => new
                    {
                        q.ID,
                    }).FirstOrDefaultAsync(cancellationToken);
                    if (id != null && item.KoeID != id.ID)
                    {
                        item.KoeID = id.ID;
                    }
                }

                // Costtype
                if (!string.IsNullOrEmpty(request.CostTypeId))
                {
                    // The cost type follows the same rule: it is assigned only when the id exists
                    // and differs.
                    var id = await _masterContext.Kostenarten.Where(q => q.ID == request.CostTypeId).Select(q => new
                    {
                        q.ID,
                    }).FirstOrDefaultAsync(cancellationToken);
                    if (id != null && item.KoaID != id.ID)
                    {
                        item.KoaID = id.ID;
                    }
                }

                // Project
                if (!string.IsNullOrWhiteSpace(request.ProjectId) && item.PrjID != request.ProjectId)
                {
                    // The movement's project follows the document's project rule above.
                    item.PrjID = request.ProjectId;
                }
            }
        }

        // A single save persists the document and movement changes tracked by _warehouseContext.
        await _warehouseContext.SaveChangesAsync(cancellationToken);

        // Artikeletiketten
        if (request.IsPrintLabelsDependingOnTheSetting == true && (stockTemplate.Etiketten == 2 || stockTemplate.Etiketten == 3))
        {
            // Labels are generated only when the request asks for them and the template's
            // Etiketten value is 2 or 3.
            await _labelService.Generate_Artikeletiketten2Async(_warehouseContext, companyId, stock.DokID);
        }

        // StockaccountingId is the first movement by Position, or an empty string when none were
        // created.
        return new StockaccountingResultDto()
        {
            StockId = stock.ID,
            DocumentId = stock.DokID,
            StockaccountingId = (l2?.Count > 0) ? l2[0].ID : "",
        };
    }
    #pragma warning restore RCS1163, IDE0060
}
#pragma warning restore CS1591
