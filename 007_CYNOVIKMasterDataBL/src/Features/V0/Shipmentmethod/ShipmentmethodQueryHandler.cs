/*
 * Answers a shipment-method query from the read-only master-data context, limited to the current
 * user's company. The handler reads the company ID from the current-user service and guards it. It
 * then narrows Versandarten rows with WhereOnlyActive and the company, and adds a filter for each
 * of Id and Code that the request carries. Matches are projected to ShipmentmethodDto with trimmed
 * codes. A request with neither criterion returns every row the company filter keeps.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.PurchaseOrder;
using CYNOVIK.MasterData.BL.Features.V0.Supplier;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Runtime.ConstrainedExecution;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Infrastructure.Employee;
using CYNOVIK.MasterData.BL.Infrastructure.Supplier;
using CYNOVIK.MasterData.BL.Features.V0.Company;
using static Microsoft.EntityFrameworkCore.DbLoggerCategory;
using MediatR;
using static System.Net.WebRequestMethods;
using static System.Runtime.InteropServices.JavaScript.JSType;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Features.V0.Shipmentmethod
{
    /// <summary>
    /// Query to get shipment methods
    /// </summary>
    public class ShipmentmethodQueryHandler : IRequestHandler<ShipmentmethodQuery, List<ShipmentmethodDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ShipmentmethodQueryHandler(MasterDataContextReadOnly context ,ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Handle a shipment method query
        /// </summary>
        public async Task<List<ShipmentmethodDto>> Handle(ShipmentmethodQuery request, CancellationToken cancellationToken)
        {
                var companyId = _CurrentUserResolverService.GetCompanyID();
                _CurrentUserResolverService.GetUserLanguage();

                // Throws when the company ID is null, empty or whitespace, so the query below
                // never runs without a company scope.
                Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));


                // The query is only composed here; the filters added below are combined with this
                // one by AND, and nothing reaches the database until ToListAsync.
                var query = _Context.Versandarten.WhereOnlyActive().Where(q => q.FirmaID == companyId);

                // A blank or whitespace Id is treated as absent, so the Id filter is optional.
                if (!string.IsNullOrWhiteSpace(request.Id))
                {
                  query = query.Where(q => q.ID == request.Id);
                }
                if (!string.IsNullOrWhiteSpace(request.Code))
                {
                  // The comparison ignores surrounding spaces and letter case. For example, a
                  // request Code " ab " and a stored Kode "AB  " both become "AB" and match.
                  query = query.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
                }


                // The projection runs inside the query, so only ID and Kode are selected. The
                // returned code is trimmed but keeps its stored case. When nothing matches, an
                // empty list is returned rather than null.
                var item = await query.Select(q => new ShipmentmethodDto
                {
                    Id = q.ID,
                    Code = q.Kode.Trim(),
                }).ToListAsync(cancellationToken);

                return item;
        }
    }
}
