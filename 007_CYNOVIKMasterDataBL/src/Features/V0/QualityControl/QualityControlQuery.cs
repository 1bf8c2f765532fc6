/*
 * Reads quality controls for the current user's company, optionally narrowed by serial number,
 * production and activity, and returns each with its recorded values attached. The handler first
 * resolves the company and language, then builds one filtered query and projects it to DTOs. A
 * second query loads the values for all found controls at once, and these are then grouped per
 * control in memory, so the database is hit at most twice whatever the number of controls.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.QualityControl;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V0.QualityControl
{
    public class QualityControlDto
    {
        public string Id { get; set; }

        public string ArticleId { get; set; }

        public string SerialnumberId { get; set; }

        public string ProductionId { get; set; }

        public string ActivityId { get; set; }

        public string EmployeeId { get; set; }

        public string Denomination { get; set; }

        public DateTime? Date { get; set; }

        public List<QualityControlValueDto> Values { get; set; }
    }

    public class QualityControlValueDto
    {
        public string Id { get; set; }

        public string QualityControlId { get; set; }

        public string QualityCharacteristicId { get; set; }

        public string Note { get; set; }

        public string StringValue { get; set; }

        public decimal? NumberValue { get; set; }

        public bool? LogicValue { get; set; }
    }

    public class QualityControlQuery : IRequest<List<QualityControlDto>>
    {
        public string SerialnumberId { get; set; }

        public string ProductionId { get; set; }

        public string ActivityId { get; set; }
    }

    public class QualityControlQueryHandler : IRequestHandler<QualityControlQuery, List<QualityControlDto>>
    {
        private readonly QualityControlContextReadOnly _QualityControlContext;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public QualityControlQueryHandler(QualityControlContextReadOnly QualityControlContext, ICurrentUserResolverService currentUserResolverService)
        {
            _QualityControlContext=QualityControlContext;
            _CurrentUserResolverService=currentUserResolverService;
        }

        public async Task<List<QualityControlDto>> Handle(QualityControlQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var language = _CurrentUserResolverService.GetUserLanguage();
            // Throws before any query is built, so no read ever runs without a company id.
            Guard.Against.NullOrWhiteSpace(companyId);

            // The company filter is always applied; the optional filters below are added on top of
            // it.
            var query = _QualityControlContext.Qualitaetskontrollen.Where(q => q.FirmaID == companyId);

            // Each optional filter is skipped when its id is null, empty or whitespace, and the
            // ones present combine as AND, e.g. SerialnumberId "S1" with an empty ProductionId
            // filters on Snid only.
            if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
            {
                query = query.Where(q => q.Snid == request.SerialnumberId);
            }

            if (!string.IsNullOrWhiteSpace(request.ProductionId))
            {
                query = query.Where(q => q.ProdID == request.ProductionId);
            }

            if (!string.IsNullOrWhiteSpace(request.ActivityId))
            {
                query = query.Where(q => q.AktID == request.ActivityId);
            }

            // Denomination is picked by CommonHelper.GetLanguageDescription from the user's
            // language and the three description columns; Values is left unset here and filled
            // below.
            var result = await query.Select(q => new QualityControlDto
            {
                Id = q.ID,
                ArticleId = q.ArtID,
                Date = q.Datum,
                Denomination = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                EmployeeId = q.MitarbID,
                ProductionId = q.ProdID,
                ActivityId = q.AktID,
                SerialnumberId = q.Snid
            }).ToListAsync(cancellationToken);

            // With no controls found, the second query is skipped and an empty list is returned.
            if (result.Any())
            {
                // Distinct keeps the id list small for the Contains filter, which EF Core sends as
                // an IN list.
                var ids = result.Select(q => q.Id).ToList().Distinct();
                var characteristics = await _QualityControlContext.QualitaetskWerte.Where(q => ids.Contains(q.QkID)).Select(q => new QualityControlValueDto
                {
                    QualityControlId = q.QkID,
                    Id = q.ID,
                    Note = q.Bemerkung,
                    QualityCharacteristicId = q.QualMerkID,
                    StringValue = q.IstZeichen,
                    LogicValue = q.IstLogisch,
                    NumberValue = q.IstZahl
                }).ToListAsync(cancellationToken);

                // Every control gets its own list, empty when it has no values, so Values is never
                // null in a returned item.
                foreach (var item in result)
                {
                    item.Values = characteristics.Where(q => q.QualityControlId == item.Id).ToList();
                }
            }

            return result;
        }
    }
}
