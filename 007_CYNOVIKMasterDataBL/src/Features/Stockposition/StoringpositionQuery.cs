/*
 * Resolves stockpositions for the current company and returns them as StockpositionDto objects. A
 * scanned code of the form "deposit#position" is first split into deposit and position ids. The
 * base set comes from raw SQL that filters by company and appends any extra condition from the
 * per-user properties under STELLPLAETZE_PDA. The optional request filters are then composed on
 * top in LINQ. StockpositionHelper.Gets turns the final query into the result list.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace CYNOVIK.MasterData.BL.Features.Stockposition
{
    public class StockpositionQuery : IRequest<List<StockpositionDto>>
    {
        public string Id { get; set; }

        public string Code { get; set; }

        public string DepositId { get; set; }

        /// <summary>
        /// Null means no filter; true or false must match the stored flag exactly.
        /// </summary>
        public bool? NotProposedInPackinglists { get; set; }

        /// <summary>
        /// All, or null, applies no status filter.
        /// </summary>
        public StockpositionState? State { get; set; }
    }

    public class StoringpositionQueryHandler : IRequestHandler<StockpositionQuery, List<StockpositionDto>>
    {
        private readonly WarehouseContextReadOnly _ContextReadOnly;
        private readonly WarehouseContext _Context;
        private readonly IPackUty _PackUty;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public StoringpositionQueryHandler(
            WarehouseContextReadOnly contextReadOnly,
            WarehouseContext context,
            IPackUty packUty,
            ICurrentUserResolverService currentUserResolverService)
        {
            _ContextReadOnly = contextReadOnly;
            _Context = context;
            _PackUty = packUty;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<StockpositionDto>> Handle(StockpositionQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();


            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));            

            // Only a 29-character code containing '#' is treated as a combined scan. For example,
            // a 14-character deposit id, '#', and a 14-character position id split into exactly
            // two parts.
            if (!string.IsNullOrWhiteSpace(request.Code) && request.Code.Contains('#') && request.Code.Length == 29)
            {
                var arr = request.Code.Split('#').ToList();
                // A code with two or more '#' gives more than two parts and is used as a plain
                // code instead.
                if (arr.Count == 2)
                {
                    // The request object is changed in place; the cleared Code keeps the Kode
                    // filter below from also running on the combined text.
                    request.DepositId = arr[0];
                    request.Id = arr[1];
                    request.Code = string.Empty;
                }
            }

            // The company id is passed as parameter {0} rather than placed into the SQL text.
            String stplsql = "Select * from Stellplaetze where FirmaID = {0}";
            var hsql = await _PackUty.Getbenpropwhere1Async(context: _Context, companyID: companyId, userID: userId, app: "STELLPLAETZE_PDA", properties: "");
            // The user-specific condition is wrapped in parentheses so any OR inside it stays
            // bound by the company filter.
            if (!string.IsNullOrWhiteSpace(hsql)) { stplsql += " and (" + hsql + ")"; }
            // LINQ filters added below are composed over this raw SQL query.
            IQueryable<StellplaetzeDb> query = _Context.Stellplaetze.FromSqlRaw(sql: stplsql, parameters: new object[] { companyId });


            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                query = query.Where(q => q.ID == request.Id);
            }
            if (!string.IsNullOrWhiteSpace(request.Code))
            {
                // Matching ignores case and leading or trailing spaces on both sides.
                query = query.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
            }
            if (!string.IsNullOrWhiteSpace(request.DepositId))
            {
                query = query.Where(q => q.DepotID == request.DepositId);
            }
            if (request.NotProposedInPackinglists.HasValue)
            {
                query = query.Where(q => q.InLadelistenNichtVorschlag == request.NotProposedInPackinglists.Value);
            }

            // Available, Blocked and Inactive map to database Status 1, 2 and 3; All leaves the
            // query as it is.
            if (request.State.HasValue)
            {
                if (request.State == StockpositionState.All)
                {

                }
                else if (request.State == StockpositionState.Available)
                {
                    query = query.Where(q => q.Status == 1);
                }
                else if (request.State == StockpositionState.Blocked)
                {
                    query = query.Where(q => q.Status == 2);
                }
                else if (request.State == StockpositionState.Inactive)
                {
                    query = query.Where(q => q.Status == 3);
                }
            }


            // The composed query and the cancellation token are handed on together.
            return await StockpositionHelper.Gets(query, cancellationToken);
        }
    }
}
