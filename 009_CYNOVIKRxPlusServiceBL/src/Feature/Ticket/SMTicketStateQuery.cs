/*
 * Lists ticket states for the current company from the state table, sorted by code. They can be
 * narrowed by a single id, a list of ids, or a trimmed code. Each row gets a language-specific
 * description, its status cast to SMState, and a default flag set when its id equals the
 * configured new-ticket state id. When asked, three fixed closing pseudo-states with string ids
 * are appended after the database rows.
 */
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.RxPlusService.BL.Config;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;

namespace CYNOVIK.RxPlusService.BL.Feature.Ticket
{
    public class SMTicketStateDto
    {
        public string Id { get; set; } = default!;
        public string Code { get; set; } = default!;
        public string? Description { get; set; }
        public SMState State { get; set; }
        public bool IsDefault { get; set; }
    }

    public class SMTicketStateQuery : IRequest<List<SMTicketStateDto>>
    {
        public string Id { get; set; } = default!;
        public List<string> Ids { get; set; } = default!;
        public string Code { get; set; } = default!;
        public bool AddClosingStates { get; set; }
    }

    public class SMTicketStateQueryHandler : IRequestHandler<SMTicketStateQuery, List<SMTicketStateDto>>
    {
        private readonly ServicemanagementContext _Context;
        private readonly RxPlusServiceConfig _Config;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;


        public SMTicketStateQueryHandler(ServicemanagementContext context, IOptionsSnapshot<RxPlusServiceConfig> config, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _Config = config.Value;
            _CurrentUserResolverService = currentUserResolverService;
        }


        public async Task<List<SMTicketStateDto>> Handle(SMTicketStateQuery request, CancellationToken cancellationToken)
        {
            string companyId = _CurrentUserResolverService.GetCompanyID();
            UserLanguage language = _CurrentUserResolverService.GetUserLanguage();

            // Only active rows that are flagged as ticket states and belong to the user's company
            // are considered.
            IQueryable<SMZustaendeDb> queryZustaende = _Context.SMZustaende.WhereOnlyActive().Where(q => q.Ticket && q.FirmaID == companyId);

            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                // A single Id overwrites any Ids list on the request object itself, so the caller
                // sees the changed list afterwards.
                request.Ids = new List<string>() { request.Id };
            }

            // If Ids is null or empty, no id filter is applied.
            if (request.Ids != null && request.Ids.Count > 0)
            {
                queryZustaende = queryZustaende.Where(q => request.Ids.Contains(q.ID));
            }

            if (!string.IsNullOrWhiteSpace(request.Code))
            {
                // The code is compared exactly against the trimmed column, with no change of case.
                queryZustaende = queryZustaende.Where(q => q.Kode.Trim() == request.Code);
            }

            // IsDefault is true for a row only when its id equals StateId_TicketNew from
            // configuration.
            List<SMTicketStateDto> result = await queryZustaende.OrderBy(q => q.Kode).Select(q => new SMTicketStateDto
            {
                Id = q.ID,
                Code = q.Kode.Trim(),
                Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                State = (SMState)q.Status,
                IsDefault = q.ID == _Config.StateId_TicketNew
            }).ToListAsync(cancellationToken);

            // These entries are added after sorting, so they come last. The id and code filters do
            // not apply to them, so they appear even when no database row matched. IsDefault stays
            // false for them.
            if (request.AddClosingStates)
            {
                result.Add(new SMTicketStateDto
                {
                    Id = "Closing",
                    Code = "CLOSING",
                    Description = CommonHelper.GetLanguageDescription(language, "Abgeschlossen", "Completato", "Completed"),
                    State = SMState.TicketClosing
                });
                result.Add(new SMTicketStateDto
                {
                    Id = "ClosingWithVerification",
                    Code = "CLOSINGWITHVERIFICATION",
                    Description = CommonHelper.GetLanguageDescription(language, "Abgeschlossen mit Kontrolle", "Completato con il controllo", "Completed with control"),
                    State = SMState.TicketClosingWithVerification
                });
                result.Add(new SMTicketStateDto
                {
                    Id = "ClosingWithAFollowupVisit",
                    Code = "CLOSINGWITHAFOLLOWUPVISIT",
                    Description = CommonHelper.GetLanguageDescription(language, "Abgeschlossen mit Nachbesuch", "Completato con la visita di follow-up", "Completed with follow-up visit"),
                    State = SMState.TicketClosingWithAFollowUpVisit
                });
            }

            return result;
        }
    }
}
