/*
 * Lists the access-data groups of the current user's company that this user may see. The vault
 * state is resolved first, and a closed session ends the request with no data. Allowed group IDs
 * come from a raw query on a view, which a user property filter can narrow. Those IDs then
 * restrict an EF query on the read-only context, and each row is projected into a DTO with a
 * description picked for the user's language.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata
{
	public class AccessdataGroupQueryHandler : IRequestHandler<AccessdataGroupQuery, AccessdataGroupResult>
	{
		private readonly ServicemanagementContextReadOnly _ContextReadOnly;
		private readonly ServicemanagementContext _Context;
		private readonly ViewContext _ViewContext;
		private readonly UserContext _UserContext;
		private readonly IPackAcslib _PackAcslib;
		private readonly IPackUty _PackUty;
		private readonly ICurrentUserResolverService _CurrentUserResolverService;

		public AccessdataGroupQueryHandler(
			ServicemanagementContextReadOnly contextReadOnly,
			ServicemanagementContext context,
			ViewContext viewContext,
			UserContext userContext,
			IPackAcslib packAcslib,
			IPackUty packUty,
			ICurrentUserResolverService currentUserResolverService)
		{
			_ContextReadOnly = contextReadOnly;
			_Context = context;
			_ViewContext = viewContext;
			_UserContext = userContext;
			_PackAcslib = packAcslib;
			_PackUty = packUty;
			_CurrentUserResolverService = currentUserResolverService;
		}

		public async Task<AccessdataGroupResult> Handle(AccessdataGroupQuery request, CancellationToken cancellationToken)
		{
			var companyId = _CurrentUserResolverService.GetCompanyID();
			var user = _CurrentUserResolverService.GetUserID();
			var language = _CurrentUserResolverService.GetUserLanguage();
			AccessdataGroupResult result = new()
			{
				VaultState = await VaultHelper.GetVaultState(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken)
			};

			if (result.VaultState == VaultState.SessionClosed)
			{
				return result;
			}

			// FromSqlRaw turns {0} into a parameter bound to companyId, while the property
			// fragment appended below goes in as SQL text.
			string sql = "Select Kzdgrpid from ViewKundenzugriffsdatengrp where firmaid = {0}";

			// The user ID is asserted non-null here, and an empty or whitespace result adds no
			// condition.
			string? benprop = await _PackUty.Getbenpropwhere1Async(_Context, companyId, user!, "ZUGRIFFSDATEN_GRP_FILTER", "");
			if (!string.IsNullOrWhiteSpace(benprop))
			{
				sql = sql + " and " + benprop;
			}

			var ids = await _ViewContext.ViewKundenzugriffsdatengrp.FromSqlRaw(sql, companyId).Select(q => q.Kzdgrpid).Distinct().ToListAsync(cancellationToken);


			var dbQuery = _ContextReadOnly.KundenZugriffsdatenGruppen.Where(q => q.FirmaID == companyId);

			// A null InactiveAlso counts as false, so by default only active groups are returned.
			if (!(request.InactiveAlso.GetValueOrDefault()))
			{
				dbQuery = dbQuery.Where(q => !q.Inaktiv);
			}

			// Without a user property, an empty ID list applies no ID filter, so every group of the
			// company, subject to the inactive filter, is returned.
			if (ids.Any() || !string.IsNullOrWhiteSpace(benprop))
			{
				// With a property filter that matched no group, the empty list yields no rows at
				// all.
				dbQuery = dbQuery.Where(q => ids.Contains(q.ID));
			}

			// The user's language and the three description columns are passed to
			// CommonHelper.GetLanguageDescription for each row.
			result.Data = await dbQuery
				.Select(q => new AccessdataGroupDto
				{
					Id = q.ID,
					Code = q.Kode,
					Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
					Inactive = q.Inaktiv
				})
				.ToListAsync(cancellationToken);

			return result;
		}
	}
}
