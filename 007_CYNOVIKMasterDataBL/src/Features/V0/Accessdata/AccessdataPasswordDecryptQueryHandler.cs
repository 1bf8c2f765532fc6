/*
 * Reads one access-data row of the current user's company and returns its password, passing it
 * through the vault first when the row's flag marks it as encrypted. The vault state is resolved
 * before the row is read, and a closed session returns at that point. A ShowPassword history entry
 * is written afterwards. Nothing here is wrapped in a try, so guard and vault exceptions reach the
 * caller as thrown.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Customer;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata
{
    /// <summary>
    /// Returns the stored password of one access-data record in clear text and logs that it was
    /// shown.
    /// </summary>
    public class AccessdataPasswordDecryptQueryHandler : IRequestHandler<AccessdataPasswordDecryptQuery, AccessdataPasswordDecryptResult>
    {
        private readonly ServicemanagementContext _Context;
        private readonly CustomerContextReadOnly _CustomerContextReadOnly;
        private readonly UserContext _UserContext;
        private readonly IPackAcslib _PackAcslib;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public AccessdataPasswordDecryptQueryHandler(
            ServicemanagementContext context,
            CustomerContextReadOnly customerContextReadOnly,
            UserContext userContext,
            IPackAcslib packAcslib,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CustomerContextReadOnly = customerContextReadOnly;
            _UserContext = userContext;
            _PackAcslib = packAcslib;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Data stays null when the vault session is closed. A password stored encrypted needs the
        /// open vault; with the vault off it cannot be read and the request fails.
        /// </summary>
        public async Task<AccessdataPasswordDecryptResult> Handle(AccessdataPasswordDecryptQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();

            // Checked before the vault state, so a missing id fails even when the session is
            // closed, the reverse of the command handlers' order.
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            AccessdataPasswordDecryptResult result = new()
            {
                VaultState = await VaultHelper.GetVaultState(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken)
            };

            if (result.VaultState == VaultState.SessionClosed)
            {
                return result;
            }

            // Only the four needed columns are read. The company filter makes an id of another
            // company look like a missing one.
            var zugriffsdaten = await _Context.KundenZugriffsdaten.Where(q => q.ID == request.Id && q.FirmaID == companyId).Select(q => new
            {
                q.ID,
                q.KunID,
                q.Pwd,
                q.VaultPwdVerschluesselt
            }).FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(zugriffsdaten, nameof(zugriffsdaten));

            var password = zugriffsdaten.Pwd;

            // A password stored in plain text, or an empty one, is returned as read without
            // touching the vault.
            if (zugriffsdaten.VaultPwdVerschluesselt && !string.IsNullOrEmpty(password))
            {
                var vault = await VaultHelper.IfActiveGetOpen(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken);
                Guard.Against.Null(vault, nameof(vault));
                // Takes the same record ID that SetPassword in the command handler passed to
                // Encrypt.
                password = vault.Decrypt(zugriffsdaten.ID, password);
            }

            result.Data = password;

            // Written only after the password was obtained, so a failed decryption leaves no
            // ShowPassword entry; an empty password is still logged.
            await ServicemanagementHelper.WriteAccessdataProtocoll(_Context, _CustomerContextReadOnly, _UserContext, companyId, userId, zugriffsdaten.KunID, zugriffsdaten.ID, HistoricalAccessdataType.ShowPassword, "", cancellationToken);

            return result;
        }
    }
}
