/*
 * Returns the current user's company time entries as display rows, narrowed by optional employee,
 * project, production, order and date filters from the request. One master-data query loads the
 * rows along with their employee, project and time-type labels. Order and production labels are
 * filled in afterwards by one batched lookup each against the sales and production contexts, which
 * read the already-loaded rows. In the projection, From and Until are the stored start and end
 * values divided by 60, so 540 becomes 9.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Production;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee.Time;

public class EmployeeTimeQueryHandler : IRequestHandler<EmployeeTimeQuery, List<EmployeeTimeDto>>
{
    private readonly MasterDataContextReadOnly _Context;

    private readonly SalesContextReadOnly _SalesContext;

    private readonly ProductionContextReadOnly _ProductionContext;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public EmployeeTimeQueryHandler(MasterDataContextReadOnly context,
    ProductionContextReadOnly productionContext,
    SalesContextReadOnly salesContext,
    ICurrentUserResolverService currentUserResolverService)
    {
        this._Context = context;
        this._SalesContext = salesContext;
        this._ProductionContext = productionContext;
        this._CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<List<EmployeeTimeDto>> Handle(EmployeeTimeQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var userId = _CurrentUserResolverService.GetUserID();

        // Throws before any query runs if the company ID is null, empty or whitespace, so time
        // entries are never read without the company filter.
        Guard.Against.NullOrWhiteSpace(companyId);

        // ---------------- MitarbeiterZeiten ----------------
        var query = this._Context.MitarbeiterZeiten
            .Where(q => q.FirmaID == companyId);

        // Each filter applies only when its request value is non-blank, so a request with all of
        // them blank returns every entry of the company.
        if (!string.IsNullOrWhiteSpace(request.EmployeeId))
            query = query.Where(q => q.MitArbID == request.EmployeeId);

        if (!string.IsNullOrWhiteSpace(request.ProjectId))
            query = query.Where(q => q.PrjID == request.ProjectId);

        if (!string.IsNullOrWhiteSpace(request.ProductionId))
            query = query.Where(q => q.ProdID == request.ProductionId);

        if (!string.IsNullOrWhiteSpace(request.OrderId))
            query = query.Where(q => q.AufID == request.OrderId);

        // A null From yields a null date, and comparing null with DateTime.MinValue is false, so
        // the filter is skipped. The filter itself compares against the full request.From, time of
        // day included.
        var from = request.From?.Date;
        if (from > DateTime.MinValue)
            query = query.Where(q => q.Datum >= request.From);

        // Same rule for the upper bound: because Until keeps its time of day, an Until at midnight
        // excludes later entries on that day.
        var until = request.Until?.Date;
        if (until > DateTime.MinValue)
            query = query.Where(q => q.Datum <= request.Until);

        // ---------------- Projection (Primary Data) ----------------
        var data = await query
            .Select(q => new EmployeeTimeDto
            {
                Id = q.ID,

                EmployeeId = q.MitArbID,
                Employee = q.Mitarbeiter != null
                    ? string.Format("{0} - {1} {2}", q.Mitarbeiter.Kode.Trim(), q.Mitarbeiter.Vorname, q.Mitarbeiter.Nachname)
                    : "",

                Date = q.Datum,

                Duration = q.Dauer,

                ProjectId = q.PrjID,
                Project = q.Projekte != null
                    ? string.Format(
                        "{0} - {1} - {2}",
                        q.Projekte.Register_PrjRegID.Kode.Trim(),
                        q.Projekte.KJahr.Substring(0, 4),
                        q.Projekte.Nummer)
                    : "",

                ProductionId = q.ProdID,
                Production = "",

                OrderId = q.AufID,
                Order = "",

                EmployeeTimeTypeId = q.MitArbZeitVgID,
                EmployeeTimeType = q.MitarbeiterZeitenVorgaenge != null
                    ? q.MitarbeiterZeitenVorgaenge.Kode.Trim()
                    : "",

                WbsId = q.PSPDetID,

                From = q.StartZeit / 60,
                Until = q.EndeZeit / 60,

                Note = q.Bemerkung
            })
            .ToListAsync(cancellationToken);

        // ---------------- Orders ----------------
        var orderIds = data
            .Where(q => !string.IsNullOrWhiteSpace(q.OrderId))
            .Select(q => q.OrderId!)
            .Distinct()
            .ToList();

        // orderIds holds each non-blank order ID once, and the sales query is skipped entirely
        // when no loaded row has one.
        if (orderIds.Count > 0)
        {
            // The label joins the register code, the first four characters of KJahr and Nummer
            // with " - ", the same shape as the project label.
            var orders = await this._SalesContext.Auftraege
                .Where(q => orderIds.Contains(q.ID))
                .Select(q => new
                {
                    q.ID,
                    Kode = string.Format(
                        "{0} - {1} - {2}",
                        q.Register_AufRegID.Kode.Trim(),
                        q.KJahr.Substring(0, 4),
                        q.Nummer)
                })
                .ToListAsync(cancellationToken);

            foreach (var item in data.Where(q => !string.IsNullOrWhiteSpace(q.OrderId)))
            {
                // Linear search per row; an order ID not found among the loaded orders sets Order
                // to null, replacing the empty string from the projection.
                item.Order = orders.FirstOrDefault(q => q.ID == item.OrderId)?.Kode;
            }
        }

        // ---------------- Productions ----------------
        var productionIds = data
            .Where(q => !string.IsNullOrWhiteSpace(q.ProductionId))
            .Select(q => q.ProductionId!)
            .Distinct()
            .ToList();

        // Same pattern as orders: distinct production IDs, queried only if at least one exists.
        if (productionIds.Count > 0)
        {
            var productions = await this._ProductionContext.Produktionen
                .Where(q => productionIds.Contains(q.ID))
                .Select(q => new
                {
                    q.ID,
                    Kode = string.Format(
                        "{0} - {1} - {2}",
                        q.Register_ProdRegID.Kode.Trim(),
                        q.KJahr.Substring(0, 4),
                        q.Nummer)
                })
                .ToListAsync(cancellationToken);

            foreach (var item in data.Where(q => !string.IsNullOrWhiteSpace(q.ProductionId)))
            {
                // Unmatched IDs leave Production null, while rows without a production ID keep the
                // empty string.
                item.Production = productions.FirstOrDefault(q => q.ID == item.ProductionId)?.Kode;
            }
        }

        // Rows come back in database order, since no ordering is applied.
        return data;
    }
}
