/*
 * Handles the vault access query by checking that both the session id and master password are
 * non-blank. It then passes them, together with the injected user context, package library and
 * current-user resolver, to a shared vault helper. Its bool result becomes the query's answer.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using MediatR;
using CYNOVIK.MasterData.BL.Common.Helpers;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;


namespace CYNOVIK.MasterData.BL.Features.Accessdata
{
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
            // The guard clauses throw on null, empty or whitespace input, so a blank value fails
            // before the helper runs.
            Guard.Against.NullOrWhiteSpace(request.SessionId);
            Guard.Against.NullOrWhiteSpace(request.Masterpassword);

            // The cancellation token is passed to the helper unchanged.
            return await VaultHelper.Access(_UserContext, _PackAcslib, _CurrentUserResolverService, request.SessionId, request.Masterpassword, cancellationToken);
        }
    }
}
