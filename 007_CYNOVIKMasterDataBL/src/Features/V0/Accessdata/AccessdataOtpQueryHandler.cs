/*
 * Produces the current one-time password for a stored access-data record, as a MediatR query
 * handler. It first checks the vault session state and, if the session is closed, returns early
 * with only that state. Next it loads the record's MFA settings and returns with no data when no
 * secret or algorithm is set. If the record is flagged as vault-encrypted, the secret is decrypted
 * through the open vault. The code and its remaining seconds go into the result, and a GenerateOtp
 * entry is written to the access-data protocol before returning.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Exchange;
using JalraRo.Radix.Security.Otp;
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
    public class AccessdataOtpQueryHandler : IRequestHandler<AccessdataOtpQuery, AccessdataOtpResult>
    {
        private readonly ServicemanagementContext _Context;
        private readonly CustomerContextReadOnly _CustomerContextReadOnly;
        private readonly IPackAcslib _PackAcslib;
        private readonly UserContext _UserContext;
        private readonly ICurrentUserResolverService _CurrentUserResolverService; // Inject current userContext resolver service

        public AccessdataOtpQueryHandler(
            ServicemanagementContext context,
            UserContext userContext,
            CustomerContextReadOnly customerContextReadOnly,
            IPackAcslib packAcslib,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _UserContext = userContext;
            _CustomerContextReadOnly = customerContextReadOnly;
            _PackAcslib = packAcslib;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<AccessdataOtpResult> Handle(AccessdataOtpQuery request, CancellationToken cancellationToken)
        {
            // Company and user IDs are read up front but used only for the protocol entry at the
            // end; the null-conditional call leaves them null when no resolver is injected.
            var companyID = _CurrentUserResolverService?.GetCompanyID();

            var userID = _CurrentUserResolverService?.GetUserID();

            // Throws before any database access when the Id is null, empty or whitespace.
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            AccessdataOtpResult result = new();

            result.VaultState = await VaultHelper.GetVaultState(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken);

            if (result.VaultState == VaultState.SessionClosed)
                return result;

            // Projects only the columns needed here; KunID is kept just for the protocol entry.
            var zugriffsdaten = await _Context.KundenZugriffsdaten.Where(q => q.ID == request.Id).Select(q => new
            {
                q.ID,
                q.KunID,
                q.MFAAlgorithm,
                q.MFASecret,
                q.MFADigits,
                q.MFAPeriod,
                q.VaultPwdVerschluesselt
            }).FirstOrDefaultAsync(cancellationToken);

            // An unknown Id throws instead of returning an empty result.
            Guard.Against.Null(zugriffsdaten, nameof(zugriffsdaten));


            // Without a secret or algorithm, the result carries only the vault state, and no
            // protocol entry is written.
            if (string.IsNullOrWhiteSpace(zugriffsdaten.MFASecret) || zugriffsdaten.MFAAlgorithm == (int)OtpAlgorithm.None)
                return result;

            var sharedSecret = zugriffsdaten.MFASecret;

            if (zugriffsdaten.VaultPwdVerschluesselt)
            {
                // Decryption needs an open vault; if none is returned, the guard throws, and the
                // record ID is passed to Decrypt along with the stored value.
                var vault = await VaultHelper.IfActiveGetOpen(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken);
                Guard.Against.Null(vault, nameof(vault));
                sharedSecret = vault.Decrypt(zugriffsdaten.ID, sharedSecret);
            }

            // The stored period and digit count are cast to int to set the code's time step and
            // length.
            var authenticator = new OtpAuthenticator(sharedSecret, (OtpAlgorithm)zugriffsdaten.MFAAlgorithm)
            {
                TotpInterval = (int)zugriffsdaten.MFAPeriod,
                CodeLength = (int)zugriffsdaten.MFADigits
            };

            var otpResult = authenticator.GetOtp();



            Guard.Against.Null(result, nameof(result));
            result.Data = new AccessdataOtpDto
            {
                Otp = otpResult.Otp,
                RemainingSeconds = otpResult.RemainingSeconds
            };

            // The protocol entry is written only after a code was produced, with an empty string
            // as the extra text.
            await ServicemanagementHelper.WriteAccessdataProtocoll(
                _Context,
                _CustomerContextReadOnly,
                _UserContext,
                companyID,
                    userID,
                zugriffsdaten.KunID,
                zugriffsdaten.ID,
                HistoricalAccessdataType.GenerateOtp, "", cancellationToken);

            return result;
        }
    }
}
