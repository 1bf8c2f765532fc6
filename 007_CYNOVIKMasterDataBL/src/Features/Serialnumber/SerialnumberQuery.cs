/*
 * Lists the service tickets linked to one serial number. The handler first checks the id, then
 * queries the ticket-article rows in the read-only service management context. Each row is turned
 * into a ticket DTO, and the state text is picked for the current user's language. After the list
 * is loaded, each code is rewritten in memory.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using MediatR;
using Microsoft.EntityFrameworkCore;
using static Ardalis.GuardClauses.Guard;

namespace CYNOVIK.MasterData.BL.Features.Serialnumber
{
    public class SerialnumberTicketQuery : IRequest<List<SerialnumberTicketDto>>
    {
        public string SerialnumberId { get; set; }
    }

    public class SerialnumberTicketQueryHandler : IRequestHandler<SerialnumberTicketQuery, List<SerialnumberTicketDto>>
    {
        
        #region ctor / globals

        /// <summary>
        /// Read-only context, used here only for this query.
        /// </summary>
        private readonly ServicemanagementContextReadOnly _ContextReadOnly;
        /// <summary>
        /// Gives the user language that picks one of the three state descriptions.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public SerialnumberTicketQueryHandler(ServicemanagementContextReadOnly contextReadOnly,
                                              ICurrentUserResolverService currentUserResolverService)
        {
            _ContextReadOnly = contextReadOnly;
            _CurrentUserResolverService = currentUserResolverService;
           
        }

        #endregion ctor /globals

        /// <summary>
        /// Reads the user language before the guard runs, so an invalid request still calls the
        /// resolver.
        /// </summary>
        public async Task<List<SerialnumberTicketDto>> Handle(SerialnumberTicketQuery request, CancellationToken cancellationToken)
        {
            // query
            var language = _CurrentUserResolverService.GetUserLanguage();
            // Throws before any database access if the serial number id is null, empty or
            // whitespace.
            Against.NullOrWhiteSpace(request.SerialnumberId);
            // Only rows whose ticket is set are kept. The code joins the trimmed register code,
            // year and number with dashes, for example "TK  ", 5 and 17 give "TK-5-17".
            var result = await _ContextReadOnly.TicketsArtikel
                                         .Where(q => q.Snid == request.SerialnumberId && q.Tickets != null)
                                         .Select(q => new SerialnumberTicketDto()
                                         {
                                             Id = q.Tickets!.ID,
                                             DocumentId = q.Tickets!.DokID,
                                             DocumentDate = q.Tickets!.Dokumente!.Datum,
                                             Code = q.Tickets!.Register_TckRegID.Kode.Trim() + "-" + q.Tickets!.KJahr + "-" + q.Tickets!.Nummer,
                                             State = (SMState)q.Tickets!.SMZustaende!.Status,
                                             StateCode = CommonHelper.GetLanguageDescription(language, q.Tickets!.SMZustaende!.Bezeichnung1,
                                                                            q.Tickets!.SMZustaende!.Bezeichnung2,
                                                                            q.Tickets!.SMZustaende!.Bezeichnung3),
                                             Description = q.Tickets!.Beschreibung,
                                         }).ToListAsync(cancellationToken);
            if (result.Any())
            {
                foreach (SerialnumberTicketDto item in result)
                {
                    // Runs on each loaded item and replaces the code with the RadixHelper result.
                    item.Code = RadixHelper.GetCodeWithoutDoubleYear(item.Code);
                }
            }
            // When no ticket matches, this is an empty list, not null.
            return result;
        }
    }
}
