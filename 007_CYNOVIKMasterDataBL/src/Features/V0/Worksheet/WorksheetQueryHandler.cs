/*
 * Loads the work sheets of the current user's company, optionally narrowed by an id or number, and
 * returns them as a list of DTOs. A single projected query builds the base rows. Each row is then
 * enriched in turn by further queries: stock position, article, booked quantity, open state and
 * the highest sheet number of its production. The enrichment steps run in order because the open
 * check depends on the stock date set just before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Production;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using static Ardalis.GuardClauses.Guard;
using System.Threading;

namespace CYNOVIK.MasterData.BL.Features.V0.Worksheet
{
    /// <summary>
    /// MediatR resolves this handler for WorksheetQuery. It reads production and master data
    /// through the read-only contexts. The writable ProductionContext is passed only to the
    /// settings lookup.
    /// </summary>
    public class WorksheetQueryHandler : IRequestHandler<WorksheetQuery, List<WorksheetDto>>
    {
        readonly ProductionContextReadOnly _ContextReadOnly;
        readonly MasterDataContextReadOnly _MasterDataContextReadOnly;
        readonly ProductionContext _Context;
        readonly IPackAcslib _PackAcslib;
        readonly ICurrentUserResolverService _CurrentUserResolverService;

        public WorksheetQueryHandler
        (
            ProductionContextReadOnly contextReadOnly,
            ProductionContext context,
            MasterDataContextReadOnly masterDataContextReadOnly,
            IPackAcslib packAcslib,
            ICurrentUserResolverService currentUserResolverService
        )
        {
            _ContextReadOnly = contextReadOnly;
            _Context = context;
            _MasterDataContextReadOnly = masterDataContextReadOnly;
            _PackAcslib = packAcslib;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<WorksheetDto>> Handle(WorksheetQuery request, CancellationToken cancellationToken)
        {
            // Every query below that is built from q1 is limited to this company. The per-row
            // lookups filter by ProdID, StuID or the settings call instead.
            var companyId = _CurrentUserResolverService.GetCompanyID();

            var q1 =
                _ContextReadOnly
                    .ArbScheine_ArbAufArbSchritte
                    .Where((q) => q.ArbeitsScheine.FirmaID == companyId);

            // Example: "12345" has 5 characters and parses, so it filters by Nummer 12345. A
            // 14-character numeric string or "ABC" falls through to the ID filter.
            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                // Wenn die Id nicht aus 14 Zeichen besteht und eine Zahl ist, dann ist es eine Scheinnummer,
                // ansonsten ist es eine Scheinid
                if (request.Id.Length != 14 && int.TryParse(request.Id, out int nummer))
                {
                    q1 = q1.Where((q) => q.ArbeitsScheine.Nummer == nummer);
                }
                else
                {
                    q1 = q1.Where((q) => q.ArbeitsScheine.ID == request.Id);
                }
            }
            
            // Combined with any Id filter as an AND, so both conditions must match when both are
            // given.
            if(request.Number > 0)
            {
                q1 = q1.Where((q) => q.ArbeitsScheine.Nummer == request.Number);
            }


            // Rows without a production get Quantity 0 and null production ids. IsOpen is false
            // when no work order is linked. QuantityBooked starts at 0 and is filled later only
            // when stock transfers exist. Distinct removes identical projected rows.
            var q2 =
                await q1
                    .Select((q) => new WorksheetDto()
                    {
                        Id = q.ArbeitsScheine.ID,
                        Number = q.ArbeitsScheine.Nummer,
                        DocIdProduction = q.Produktionen != null ? q.Produktionen.DokID : null,
                        ProdId = q.ProdID,
                        Arbaufid = q.ArbAufID,
                        StuId = q.Produktionen != null ? q.Produktionen.StuID : null,
                        Quantity = q.Produktionen != null ? q.Produktionen.Menge : 0,
                        QuantityBooked = 0,
                        IsOpen = q.ArbeitsAuftraege != null && q.ArbeitsAuftraege.Erledigt == 0,
                        StockpositionIdProduction = q.Produktionen.StplIDProduktion
                    })
                .Distinct()
                .ToListAsync(cancellationToken);

            // Each worksheet issues several awaited queries one after another, and the DTOs in q2
            // are changed in place.
            foreach(var worksheet in q2)
            {
                // Stockposition
                var stockpositionIdProduction =
                    await
                        _ContextReadOnly
                            .ProduktionenStuecklisten
                            .Where((q) => q.ProdID == worksheet.ProdId)
                            .Select((q) => q.StplIDProduktion)
                            .FirstOrDefaultAsync(cancellationToken);

                // A non-blank value from the production bill of materials replaces the projected
                // stock position. A blank one keeps it.
                if (!string.IsNullOrWhiteSpace(stockpositionIdProduction))
                {
                    worksheet.StockpositionIdProduction = stockpositionIdProduction;
                }

                if (string.IsNullOrWhiteSpace(worksheet.StockpositionIdProduction))
                {
                    // Fallback only when both sources are blank. It reads the company setting
                    // StandardProduktionStplID from the Produktion section and stores it trimmed.
                    var st = await _PackAcslib.GeteinstellungenstringAsync(_Context, companyId, "Produktion", "StandardProduktionStplID", "", "");
                    if (!string.IsNullOrWhiteSpace(st))
                    {
                        worksheet.StockpositionIdProduction = st.Trim();
                    }
                }

                // Artikel
                var article =
                    await _MasterDataContextReadOnly
                        .Stuecklisten
                        .Where((q) => q.ID == worksheet.StuId)
                        .Select((q) => new
                        {
                            ID = q.Artikel.ID,
                            SNProduktionsNr = q.Artikel.SNProduktionsNr
                        })
                        .FirstOrDefaultAsync(cancellationToken);

                // ArticleId stays unchanged when no bill of materials matches StuId.
                if(article != null)
                {
                    worksheet.ArticleId = article.ID;
                }

                // QuantityBooked
                var stockTransfers =
                    await _ContextReadOnly
                        .Produktionen_LagerBewegungen
                        .Where((q) => q.ProdID == worksheet.ProdId && q.LagerBewegungen.Richtung == 1)
                        .Select((q) => new
                        {
                            Menge = q.Menge,
                            Datum = q.LagerBewegungen.Lager.Datum
                        })
                        .ToListAsync(cancellationToken);

                // Max over the nullable dates ignores nulls. If every transfer lacks a date,
                // HasValue is false and StockMaxDate is left as it was.
                if (stockTransfers.Any() == true)
                {
                    worksheet.QuantityBooked = stockTransfers.Sum((q) => q.Menge);
                    // Only inbound movements (Richtung 1) are summed here. The maximum date is
                    // set only when at least one matching transfer has a stock date.
                    var maxDate = stockTransfers.Max((q) => q.Datum);
                    if (maxDate.HasValue)
                    {
                        worksheet.StockMaxDate = maxDate.Value;
                    }
                }

                // Mark open: Wenn das letzte Lagerdatum des letzten Produktionsscheins größer oder gleich dem Rückwirkungsdatum ist,
                // dann ist der Produktionsdatum noch offen. 
                if (worksheet.IsOpen == false)
                {
                    // Only worksheets that are closed are reconsidered. Rows that are already open
                    // stay open.
                    var fromDate = worksheet.StockMaxDate;
                    // Example: StockMaxDate is the 10th and DaysBackSetAsOpen is 5, so toDate is
                    // the 15th. The sheet is reopened if today is the 15th or earlier.
                    var toDate = fromDate.AddDays((request.DaysBackSetAsOpen));
                    if (toDate >= DateTime.Today)
                    {
                        worksheet.IsOpen = true;
                    }

                }

                // Across all work sheets of the same production, this takes the one with the
                // highest Nummer. Number_LastOfProduction is set only when such a row exists.
                var lastProduction =
                    await _ContextReadOnly
                        .ArbScheine_ArbAufArbSchritte
                        .Where((q) => q.ProdID == worksheet.ProdId)
                        .OrderByDescending((q) => q.ArbeitsScheine.Nummer)
                        .Select((q) => new
                        {
                            ArbSchID = q.ArbSchID,
                            Nummer = q.ArbeitsScheine.Nummer
                        })
                        .FirstOrDefaultAsync(cancellationToken);

                if(lastProduction != null)
                {
                    worksheet.Number_LastOfProduction = lastProduction.Nummer;
                }
            }

            // Returns the list materialized from the first query, carrying all the per-row
            // changes.
            return q2;
        }
    }
}
