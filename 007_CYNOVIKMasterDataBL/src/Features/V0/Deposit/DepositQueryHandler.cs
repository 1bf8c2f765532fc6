using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Deposit
{
    /// <summary>
    /// Lists the depots of the current user's company, inactive and blocked ones included, as
    /// DepositHelper builds them.
    /// </summary>
    public class DepositQueryHandler : IRequestHandler<DepositQuery, List<DepositDto>>
    {
        private readonly WarehouseContextReadOnly _ContextReadOnly;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public DepositQueryHandler(WarehouseContextReadOnly contextReadOnly, ICurrentUserResolverService currentUserResolverService)
        {
            _ContextReadOnly = contextReadOnly;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<DepositDto>> Handle(DepositQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();

            var query = _ContextReadOnly.Depots.Where(q => q.FirmaID == companyId);

            // Blank filters are not applied.
            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                query = query.Where(q => q.ID == request.Id);
            }

            // The code is compared trimmed and ignoring case.
            if (!string.IsNullOrWhiteSpace(request.Code))
            {
                query = query.Where(q => q.Kode.Trim().ToUpper() == request.Code.Trim().ToUpper());
            }

            return await DepositHelper.Gets(query.OrderBy(q => q.Kode), cancellationToken);
        }
    }
}
