/*
 * Returns the current company's customer access data records, together with the vault state, and
 * masks fields the user's access level does not cover. The vault state is resolved first and ends
 * the request early when the session is closed. Otherwise the groups visible to the user are
 * loaded and the record query is narrowed by the optional request filters. The records are then
 * projected to DTOs. Each DTO gets its last modifier's code and cleaned notes, and is masked
 * against the user's level. A Show protocol entry is written for every request that passes the
 * vault check.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata
{
    public class AccessdataQueryHandler : IRequestHandler<AccessdataQuery, AccessdataResult>
	{
		/// <summary>
		/// The read-only context drives the record query, while the writable context is handed to
		/// the package and helper calls, including the protocol write.
		/// </summary>
		private readonly ServicemanagementContextReadOnly _ContextReadOnly;
		private readonly ServicemanagementContext _Context;
		private readonly MasterDataContextReadOnly _MasterDataContextReadOnly;
		private readonly Infrastructure.Customer.CustomerContextReadOnly _CustomerContextReadOnly;
		private readonly UserContext _UserContext;
		private readonly ViewContext _ViewContext;
		private readonly IPackUty _PackUty;
		private readonly IPackAcslib _PackAcslib;
		private readonly IPackZugriff _PackZugriff;
		private readonly ICurrentUserResolverService _CurrentUserResolverService;
		public AccessdataQueryHandler(ServicemanagementContextReadOnly contextReadOnly,
            ServicemanagementContext context,
            Infrastructure.Customer.CustomerContextReadOnly customerContextReadOnly,
            MasterDataContextReadOnly masterDataContextReadOnly,
            UserContext userContext,
            ViewContext viewContext,
            IPackAcslib packAcslib,
			IPackZugriff packZugriff,
            IPackUty packUty,
            ICurrentUserResolverService currentUserResolverService)
		{
            _ContextReadOnly = contextReadOnly;
            _Context = context;
            _ViewContext = viewContext;
            _MasterDataContextReadOnly = masterDataContextReadOnly;
            _CustomerContextReadOnly = customerContextReadOnly;
			_UserContext = userContext;
			_PackAcslib = packAcslib;
			_PackZugriff = packZugriff;
            _PackUty = packUty;
            _CurrentUserResolverService = currentUserResolverService;
        }
        public async Task<AccessdataResult> Handle(AccessdataQuery request, CancellationToken cancellationToken)
		{
            // The identity is read once and reused for the vault check, the group filter, the
            // access levels and the protocol.
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userID = _CurrentUserResolverService.GetUserID();
            var userGroup = _CurrentUserResolverService.GetUserGroup();

            var itemsResult = new AccessdataResult();
            itemsResult.VaultState = await VaultHelper.GetVaultState(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken);

            // A closed session returns with Data unset and no protocol entry written.
            if (itemsResult.VaultState == BL.Common.Enums.VaultState.SessionClosed)
            {
                return itemsResult;
            }

            // FromSqlRaw binds {0} to companyId as a parameter, while the user's group filter is
            // appended to the SQL as text.
            var sqlString = "Select Kzdgrpid from ViewKundenzugriffsdatengrp where firmaid = {0}";
            // Reads the user property ZUGRIFFSDATEN_GRP_FILTER; an empty or blank result leaves
            // the SQL unfiltered beyond the company.
            var groupFilter = await _PackUty.Getbenpropwhere1Async(_Context, companyId, userID, "ZUGRIFFSDATEN_GRP_FILTER", "");
            if (!string.IsNullOrWhiteSpace(groupFilter))
            {
                sqlString += " and " + groupFilter;
            }

            // These are the groups the user may see; the projection below uses them to flag
            // records in other groups as blocked.
            var accessdatagroupIds = await _ViewContext.ViewKundenzugriffsdatengrp.FromSqlRaw(sqlString, companyId).Select(q => q.Kzdgrpid).Distinct().ToListAsync(cancellationToken);
            // The query stays an IQueryable, so each optional filter below is ANDed in and nothing
            // runs until ToListAsync.
            var accessdataQuery = _ContextReadOnly.KundenZugriffsdaten.Where(q => q.FirmaID == companyId);

            if (!string.IsNullOrWhiteSpace(request.CustomerId))
            {
                accessdataQuery = accessdataQuery.Where(q => q.KunID == request.CustomerId);
            }

            if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
            {
                accessdataQuery = accessdataQuery.Where(q => q.Snid == request.SerialnumberId);
            }

            if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
            {
                accessdataQuery = accessdataQuery.Where(q => q.Snid == request.SerialnumberId);
            }

            if (!string.IsNullOrWhiteSpace(request.AccessdatagroupId))
            {
                accessdataQuery = accessdataQuery.Where(q => q.KzdGrpID == request.AccessdatagroupId);
            }

            if (!string.IsNullOrWhiteSpace(request.Searchtext))
            {
                // The search text is upper-cased once, and every compared column is upper-cased
                // too, so matching ignores case; the request object itself is changed.
                request.Searchtext = request.Searchtext.ToUpper();

                var articleIds = await _MasterDataContextReadOnly.ArtikelSuchTexte.Where(q => q.FirmaID == companyId && q.Typ == 1 && q.Text.ToUpper().Contains(request.Searchtext)).Select(q => q.ArtID).Distinct().ToListAsync(cancellationToken);
                // Article IDs from both sources are merged, and a duplicate across the two lists
                // does not change the Contains test below.
                articleIds.AddRange(await _MasterDataContextReadOnly.ArtikelTexte.Where(q => q.FirmaID == companyId && q.TextSucheNoHtml.ToUpper().Contains(request.Searchtext)).Select(q => q.ArtID).Distinct().ToListAsync(cancellationToken));

                // A record matches if its serial number's article matched, or if Bemerkung,
                // Bemerkung2 or User contains the text.
                accessdataQuery = accessdataQuery.Where(q => articleIds.Contains(q.Seriennummern.ArtID) || q.Bemerkung.ToUpper().Contains(request.Searchtext) || q.Bemerkung2.ToUpper().Contains(request.Searchtext) || q.User.ToUpper().Contains(request.Searchtext));
            }

            // A null InactiveAlso counts as false, so inactive records are left out unless it is
            // explicitly true.
            if (!request.InactiveAlso.GetValueOrDefault())
            {
                accessdataQuery = accessdataQuery.Where(q => !q.Inaktiv);
            }

            itemsResult.Data = await accessdataQuery.Select(q => new AccessdataDto
            {
                Id = q.ID,
                CustomerId = q.KunID,
                AccessdatagroupId = q.KzdGrpID,
                Accessdatagroup = q.KundenZugriffsdatenGruppen != null ? q.KundenZugriffsdatenGruppen.Kode.Trim() : "",
                AccessdatagroupBlocked = !string.IsNullOrWhiteSpace(q.KzdGrpID) && (accessdatagroupIds.Count > 0 || !string.IsNullOrWhiteSpace(groupFilter)) && !accessdatagroupIds.Contains(q.KzdGrpID),
                Accesslevel = q.Zugriffslevel,
                Note = q.Bemerkung,
                Note2 = q.Bemerkung2,
                NoteWithAccesslevel = q.BemerkungZugLvl,
                Inactive = q.Inaktiv,
                Email = q.Email,
                Url = q.Url,
                LastModification = q.ModifyDate,
                LastModificationUserId = q.AenderungBenID,
                SerialnumberId = q.Snid,
                Serialnumber = q.Seriennummern != null ? q.Seriennummern.Seriennummer.Trim() : "",
                PasswordAvailable = !string.IsNullOrWhiteSpace(q.Pwd),
                User = q.User,
                OTPActive = !string.IsNullOrWhiteSpace(q.MFASecret)
            }).ToListAsync(cancellationToken);


            if (itemsResult.Data.Any()) 
            {
                var userIds = itemsResult.Data.Where(q => !string.IsNullOrWhiteSpace(q.LastModificationUserId)).Select(q => q.LastModificationUserId).Distinct();
                // A single query fetches the codes for all distinct modifier IDs instead of one
                // query per record.
                var users = await _UserContext.Benutzer.Where(q => userIds.Contains(q.ID)).Select(q => new { q.ID, q.Kode }).ToListAsync(cancellationToken);

                foreach (var accessdata in itemsResult.Data) 
                {
                    // An ID with no matching user leaves LastModificationUser unset.
                    var modUser = users.FirstOrDefault(q => q.ID == accessdata.LastModificationUserId);
                    if (modUser != null) 
                    {
                        accessdata.LastModificationUser = modUser.Kode;
                    }

                    // GetTextNoHTML runs first and ReplaceHTMLTags is applied to its output.
                    accessdata.Note = HtmlHelper.ReplaceHTMLTags(HtmlHelper.GetTextNoHTML(accessdata.Note));
                    accessdata.Note2 = HtmlHelper.ReplaceHTMLTags(HtmlHelper.GetTextNoHTML(accessdata.Note2));
                    accessdata.NoteWithAccesslevel = HtmlHelper.ReplaceHTMLTags(HtmlHelper.GetTextNoHTML(accessdata.NoteWithAccesslevel));
                    // The user's level is resolved per record from its customer and group, one
                    // awaited call each time, so a long list means many calls.
                    accessdata.UserAccesslevel = await ServicemanagementHelper.GetZugriffslevel(_Context, _PackAcslib, _PackZugriff, companyId, userID, userGroup, accessdata.CustomerId, accessdata.AccessdatagroupId);
                    // Example: a user level of 2 against a record level of 3 masks the record.
                    // Only non-blank Email, Url and NoteWithAccesslevel values are replaced, so
                    // blank ones stay blank, and Note and Note2 are never masked.
                    if (accessdata.UserAccesslevel < accessdata.Accesslevel) 
                    {
                        if (!string.IsNullOrWhiteSpace(accessdata.Email)) 
                        {
                            accessdata.Email = "*****";
                        }
                        if (!string.IsNullOrWhiteSpace(accessdata.Url))
                        {
                            accessdata.Url = "*****";
                        }
                        if (!string.IsNullOrWhiteSpace(accessdata.NoteWithAccesslevel))
                        {
                            accessdata.NoteWithAccesslevel = "*****";
                        }
                    }

                }
            }

            // save protocol          
            await ServicemanagementHelper.WriteAccessdataProtocoll(_Context, _CustomerContextReadOnly, _UserContext, companyId, userID, request.CustomerId, "", Common.Enums.HistoricalAccessdataType.Show, "", cancellationToken);
            // The protocol entry above carries the request's CustomerId, which is blank when no
            // customer filter was given.
            return itemsResult;
		}
	}
}
