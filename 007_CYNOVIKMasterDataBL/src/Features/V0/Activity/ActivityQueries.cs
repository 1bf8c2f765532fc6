/*
 * Answers MediatR queries for the current user's company's activity types, optionally narrowed to
 * one id. ActivityTypesQueryHandler reads the company id and language from the current-user
 * resolver. It filters the read-only servicemanagement context's AktivitaetenArten by that
 * company. It then returns each row as an ActivityTypeDto, ordered by Kode.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity
{
    public class ActivityTypeDto
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public ActivityType Type { get; set; }
    }

    public class ActivityTypesQuery : IRequest<List<ActivityTypeDto>>
    {
        /// <summary>
        /// Optional: null, empty or whitespace returns every activity type of the company.
        /// </summary>
        public string Id { get; set; }
    }

    public class ActivityTypesQueryHandler : IRequestHandler<ActivityTypesQuery, List<ActivityTypeDto>>
    {
        private readonly ServicemanagementContextReadOnly _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;
        public ActivityTypesQueryHandler(ServicemanagementContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<ActivityTypeDto>> Handle(ActivityTypesQuery request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var language = _CurrentUserResolverService.GetUserLanguage();

            // The company filter is always applied, so an Id belonging to another company yields
            // an empty list.
            var query = _Context.AktivitaetenArten.Where(q => q.FirmaID == companyId);

            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                query = query.Where(q => q.ID == request.Id);
            }

            // Code is trimmed, Description takes one of the three Bezeichnung columns chosen by
            // the user's language, and EingabeArt is cast directly to ActivityType.
            List<ActivityTypeDto> dtos = await query
                .OrderBy(q => q.Kode)
                .Select(q => new ActivityTypeDto()
                {
                    Id = q.ID,
                    Code = q.Kode.Trim(),
                    Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                    Type = (ActivityType)q.EingabeArt,
                }).ToListAsync(cancellationToken);

            return dtos;
        }
    }
}
