/*
 * Serves both password requests from one handler. Each request resolves the vault state first and
 * returns with null data on a closed session. Both build a PasswordGenerator from the same
 * constructor arguments, so the defaults that the default-values request reports are the ones the
 * generate request falls back to. Changing the arguments in one place without the other would
 * break that match.
 */
using JalraRo.Radix.Security.Passwords;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata
{
	public class AccessdataPasswordQueryHandler :
		IRequestHandler<AccessdataGeneratePasswordQuery, AccessdataGeneratePasswordResult>,
		IRequestHandler<AccessdataGeneratePasswordDefaultValuesQuery, AccessdataGeneratePasswordDefaultValuesResult>
	{
		private readonly UserContext _UserContext;
		private readonly IPackAcslib _PackAcslib;
		private readonly ICurrentUserResolverService _CurrentUserResolverService;

		public AccessdataPasswordQueryHandler(
			UserContext userContext,
			IPackAcslib packAcslib,
			ICurrentUserResolverService currentUserResolverService)
		{
			_UserContext = userContext;
			_PackAcslib = packAcslib;
			_CurrentUserResolverService = currentUserResolverService;
		}

		public async Task<AccessdataGeneratePasswordResult> Handle(AccessdataGeneratePasswordQuery request, CancellationToken cancellationToken)
		{
			AccessdataGeneratePasswordResult result = new()
			{
				VaultState = await VaultHelper.GetVaultState(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken)
			};

			if (result.VaultState == VaultState.SessionClosed)
			{
				return result;
			}

			PasswordGenerator pwGenerator = new PasswordGenerator(PasswordComplexity.Medium, 14, 1, 64);

			// A requested length is used only when it is above zero: Length 20 gives 20, while
			// null, 0 or -5 give DefaultLength. A null complexity likewise gives
			// DefaultComplexity.
			result.Data = pwGenerator.Generate(
				request.Length.GetValueOrDefault(0) > 0 ? request.Length.GetValueOrDefault(0) : pwGenerator.DefaultLength,
				request.PasswordComplexity.HasValue ? request.PasswordComplexity.Value : pwGenerator.DefaultComplexity);

			return result;
		}

		public async Task<AccessdataGeneratePasswordDefaultValuesResult> Handle(AccessdataGeneratePasswordDefaultValuesQuery request, CancellationToken cancellationToken)
		{
			AccessdataGeneratePasswordDefaultValuesResult result = new()
			{
				VaultState = await VaultHelper.GetVaultState(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken)
			};

			if (result.VaultState == VaultState.SessionClosed)
			{
				return result;
			}

			// These arguments must stay identical to those of the generator built in the generate
			// handler, or the reported defaults would differ from the ones applied.
			PasswordGenerator pwGenerator = new PasswordGenerator(PasswordComplexity.Medium, 14, 1, 64);

			result.Data = new AccessdataGeneratePasswordDefaultValuesDto()
			{
				Length = pwGenerator.DefaultLength,
				PasswordComplexity = pwGenerator.DefaultComplexity
			};

			return result;
		}
	}
}
