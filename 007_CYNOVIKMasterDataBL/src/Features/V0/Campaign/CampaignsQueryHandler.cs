/*
 * Answers a CampaignQuery by reading the current user's company campaigns from the read-only
 * master data context and projecting them to CampaignDto. The company comes from the current-user
 * service and never from the request. The optional Id and date filters are appended to one
 * IQueryable, which runs once in ToListAsync. Year takes the first four characters of KJahr, so a
 * value starting "2023" gives 2023, and a campaign without a register gets an empty Register.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Common.Helpers;

namespace CYNOVIK.MasterData.BL.Features.V0.Campaign
{
    public class CampaignsQueryHandler : IRequestHandler<CampaignQuery, List<CampaignDto>>
    {
        private readonly MasterDataContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public CampaignsQueryHandler(MasterDataContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Given a request record (with optional filters), the function returns campaigns.
        /// </summary>
        public async Task<List<CampaignDto>> Handle(CampaignQuery request, CancellationToken cancellationToken)
        {
            // Get current user informations
            string companyId = _CurrentUserResolverService.GetCompanyID();
            string userId = _CurrentUserResolverService.GetUserID();
            var language = _CurrentUserResolverService.GetUserLanguage();
            // Throws before any query is built when no company can be resolved for the user.
            Guard.Against.NullOrWhiteSpace(companyId);

            // Each later filter narrows this company-scoped query, and nothing reaches the
            // database until ToListAsync below.
            var query = _Context.Kampagnen.Where(q => q.FirmaID == companyId);

            // Check if Identifier exist
            if (!string.IsNullOrWhiteSpace(request.Id))
                query = query.Where(q => q.ID == request.Id);

            // Both bounds are inclusive and test only Startdatum, so a campaign that starts
            // exactly on Until is kept. A row with a null Startdatum drops out whenever either
            // bound is set.
            if (request.From is not null)
                query = query.Where(q => q.Startdatum >= request.From);

            if (request.Until is not null)
                query = query.Where(q => q.Startdatum <= request.Until);

            // Execute query and return campaigns
            return await query
                .Select(q => new CampaignDto()
                {
                    Id = q.ID,
                    CompanyId = q.FirmaID,
                    Register = q.Register != null ? q.Register.Kode.Trim() : "",
                    Year = int.Parse(q.KJahr.Substring(0, 4)),
                    Number = q.Nummer,
                    Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                    StartDate = q.Startdatum,
                    EndDate = q.Endedatum
                })
                .ToListAsync(cancellationToken);
        }
    }
}
