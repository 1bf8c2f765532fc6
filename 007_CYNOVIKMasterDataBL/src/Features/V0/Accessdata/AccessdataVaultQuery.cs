/*
 * Carries a session id and a master password as a MediatR request. The handler rejects blank input
 * and then passes the user context, package library, current-user resolver, both values and the
 * cancellation token to VaultHelper.Access. The request's bool result is whatever that helper
 * returns.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata
{
    public class AccessdataVaultQuery : IRequest<bool>
    {
        public string SessionId { get; set; } = null!;
        public string Masterpassword { get; set; } = null!;
    }

    public class AccessdataVaultQueryHandler : IRequestHandler<AccessdataVaultQuery, bool>
    {
        private readonly UserContext _UserContext;
        private readonly IPackAcslib _PackAcslib;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public AccessdataVaultQueryHandler(UserContext userContext, IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService)
        {
            _UserContext = userContext;
            _PackAcslib = packAcslib;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<bool> Handle(AccessdataVaultQuery request, CancellationToken cancellationToken)
        {
            // The guards throw before any vault access: null raises ArgumentNullException, and
            // empty or whitespace input raises ArgumentException.
            Guard.Against.NullOrWhiteSpace(request.SessionId);
            Guard.Against.NullOrWhiteSpace(request.Masterpassword);

            return await VaultHelper.Access(_UserContext, _PackAcslib, _CurrentUserResolverService, request.SessionId, request.Masterpassword, cancellationToken);
        }
    }
}
