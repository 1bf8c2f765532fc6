/*
 * Answers an access-level query for the signed-in user through MediatR. Company, user and user
 * group come from the current-user resolver. VaultHelper first sets the vault state for the
 * request's session. If that state is SessionClosed, the handler returns only the state. Otherwise
 * ServicemanagementHelper.GetZugriffslevel fills Data, using the writable servicemanagement
 * context, both package services, the user's ids, and the customer and access-data group from the
 * request.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Customer;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Accessdata
{
    public class AccessdataLevelQueryHandler : IRequestHandler<AccessdataLevelQuery, AccessdataLevelResult>
    {
        private readonly ServicemanagementContext _Context;
        private readonly UserContext _UserContext;
        private readonly IPackAcslib _PackAcslib;
        private readonly IPackZugriff _PackZugriff;

        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public AccessdataLevelQueryHandler(ServicemanagementContextReadOnly contextReadOnly, ServicemanagementContext context, CustomerContextReadOnly customerContextReadOnly, MasterDataContextReadOnly masterDataContextReadOnly, UserContext userContext, IPackAcslib packAcslib, IPackZugriff packZugriff, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _UserContext = userContext;
            _PackAcslib = packAcslib;
            _PackZugriff = packZugriff;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<AccessdataLevelResult> Handle(AccessdataLevelQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();
            var userGroupId = _CurrentUserResolverService.GetUserGroup();

            var result = new AccessdataLevelResult();

            // The vault check runs before any access-level lookup, so a closed session never
            // reaches the servicemanagement data.
            result.VaultState = await VaultHelper.GetVaultState(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken);
            if (result.VaultState == Common.Enums.VaultState.SessionClosed)
            {
                // Data stays null here; callers must read VaultState to tell a closed session from
                // an empty level.
                return result;
            }

            // VaultState was set above, so the result carries both the state and the level.
            result.Data = await ServicemanagementHelper.GetZugriffslevel(_Context, _PackAcslib, _PackZugriff, companyId, userId, userGroupId, request.CustomerId, request.AccessdatagroupId); ;

            return result;
        }
    }
}
