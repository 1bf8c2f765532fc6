/*
 * Lists the service tickets linked to one serial number. It reads ticket article rows that carry
 * that serial number id and have a ticket from the read-only service management context. Each
 * ticket becomes a DTO with a code built from register code, year and number, and a state text
 * picked by the user's language. Each code is then post-processed through
 * RadixHelper.GetCodeWithoutDoubleYear.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using System.Linq;

//Query handler with DTO
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber
{
    public class SerialnumberTicketDto
    {
        public string Id { get; set; }

        public string DocumentId { get; set; }

        public string Code { get; set; }

        public DateTime? DocumentDate { get; set; }

        public string Description { get; set; }

        public SMState State { get; set; }

        public string StateCode { get; set; }
    }
    public class SerialnumberTicketQuery : IRequest<List<SerialnumberTicketDto>>
    {
        public string SerialnumberId { get; set; }
    }
    public class SerialnumberTicketQueryHandler : IRequestHandler<SerialnumberTicketQuery, List<SerialnumberTicketDto>>
    {
        private readonly ServicemanagementContextReadOnly _ContextReadOnly;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public SerialnumberTicketQueryHandler(ServicemanagementContextReadOnly contextReadOnly, ICurrentUserResolverService currentUserResolverService)
        {
            _ContextReadOnly = contextReadOnly;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<List<SerialnumberTicketDto>> Handle(SerialnumberTicketQuery request, CancellationToken cancellationToken)
        {
            var language = _CurrentUserResolverService.GetUserLanguage();
            // A null, empty or whitespace serial number id throws here, before any query runs.
            Guard.Against.NullOrWhiteSpace(request.SerialnumberId);
            // Yields one DTO per matching article row, so a ticket that holds the serial number on
            // several rows appears several times.
            var result = await _ContextReadOnly.TicketsArtikel.Where(q => q.Snid == request.SerialnumberId && q.Tickets != null).Select(q => new SerialnumberTicketDto
            {
                Id = q.Tickets.ID,
                DocumentId = q.Tickets.DokID,
                DocumentDate = q.Tickets.Dokumente.Datum,
                Code = $"{q.Tickets.Register_TckRegID.Kode.Trim()}-{q.Tickets.KJahr}-{q.Tickets.Nummer}",
                State = (SMState)q.Tickets.SMZustaende.Status,
                StateCode = CommonHelper.GetLanguageDescription(language, q.Tickets.SMZustaende.Bezeichnung1, q.Tickets.SMZustaende.Bezeichnung2, q.Tickets.SMZustaende.Bezeichnung3),
                Description = q.Tickets.Beschreibung
            })
            .ToListAsync(cancellationToken);

            // The code is rewritten in memory after loading; an empty list is returned as it is.
            if (result.Any())
            {
                foreach (var dto in result)
                {
                    dto.Code = RadixHelper.GetCodeWithoutDoubleYear(dto.Code);
                }
            }

            return result;
        }
    }
}
