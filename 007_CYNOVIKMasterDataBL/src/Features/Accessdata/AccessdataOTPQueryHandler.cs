/*
 * Produces the current one-time password stored for an access-data entry. The Id is guarded, then
 * the vault state is set, and a SessionClosed state returns at once. Only the entry's id, customer
 * id and MFA settings are loaded. A missing entry throws. An entry without a secret, or with
 * algorithm 0, returns with Data null. Otherwise OtpAuthenticator computes the code and its
 * remaining seconds, and a GenerateOtp protocol entry is written only after Data is filled.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Radix.Security.Otp;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Customer;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Accessdata
{
    public class AccessdataOtpQueryHandler : IRequestHandler<AccessdataOtpQuery, AccessdataOtpResult>
    {
        private readonly ServicemanagementContext _Context;
        private readonly CustomerContextReadOnly _CustomerContextReadOnly;
        private readonly IPackAcslib _PackAcslib;
        private readonly UserContext _UserContext;

        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public AccessdataOtpQueryHandler(ServicemanagementContext context, UserContext userContext, CustomerContextReadOnly customerContextReadOnly,
            IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _UserContext = userContext;
            _CustomerContextReadOnly = customerContextReadOnly;
            _PackAcslib = packAcslib;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<AccessdataOtpResult> Handle(AccessdataOtpQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService?.GetCompanyID();
            var userId = _CurrentUserResolverService?.GetUserID();

            // Throws for a null, empty or whitespace Id before any vault or database work.
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.Id);

            var result = new AccessdataOtpResult();

            result.VaultState = await VaultHelper.GetVaultState(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken);
            if (result.VaultState == VaultState.SessionClosed)
            {
                return result;
            }

            // Projects just the MFA fields plus the ids needed for the protocol, rather than
            // loading the whole entity.
            var zugriffsdaten = await _Context.KundenZugriffsdaten
                .Where(q => q.ID == request.Id)
                .Select(q => new
            {
                q.ID,
                    q.KunID,
                    q.MFAAlgorithm,
                    q.MFASecret,
                    q.MFADigits,
                    q.MFAPeriod
            })
                .FirstOrDefaultAsync(cancellationToken);

            // An unknown Id throws instead of yielding an empty result.
            Guard.Against.Null(zugriffsdaten, nameof(zugriffsdaten));

            // A blank secret or algorithm 0 means no MFA is set up. This returns VaultState with
            // Data null and writes no protocol entry.
            if (string.IsNullOrWhiteSpace(zugriffsdaten.MFASecret) || zugriffsdaten.MFAAlgorithm == 0)
            {
                return result;
            }
            // The stored numeric algorithm is cast to OtpAlgorithm. Period and digits are cast to
            // int for the interval length and the code length.
            var otpResult = new OtpAuthenticator(zugriffsdaten.MFASecret, (OtpAlgorithm) zugriffsdaten.MFAAlgorithm) {
                TotpInterval = (int) zugriffsdaten.MFAPeriod,
                CodeLength = (int) zugriffsdaten.MFADigits
            }.GetOtp();

            Guard.Against.Null(result, nameof(result));

            result.Data = new AccessdataOtpDto()
            {
                Otp = otpResult.Otp,
                RemainingSeconds = otpResult.RemainingSeconds
            };

            // Logs the generation against the entry's customer and id, with empty text, using the
            // ids read at the start.
            await ServicemanagementHelper.WriteAccessdataProtocoll(_Context, _CustomerContextReadOnly, _UserContext, companyId, userId, zugriffsdaten.KunID, zugriffsdaten.ID, HistoricalAccessdataType.GenerateOtp, "", cancellationToken);

            return result;
        }
    }
}
