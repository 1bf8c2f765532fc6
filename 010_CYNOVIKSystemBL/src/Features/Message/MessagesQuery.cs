/*
 * Returns one user's INFO and WARNING entries from Meldungen as MessageDto, oldest MeldDatumZeit
 * first, optionally filtered by read state. The user is the current user unless the request gives
 * a non-blank UserId, which replaces it.
 */
using CYNOVIK.System.BL.Radix.Infrastructure;
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Features.Message;

public class MessagesQuery : IRequest<List<MessageDto>>
{
    public string? UserId { get; set; }

    public bool? Read { get; set; }
}

public class MessagesQueryHandler(SystemContextReadOnly context, ICurrentUserResolverService currentUserResolverService) : IRequestHandler<MessagesQuery, List<MessageDto>>
{ 
    private SystemContextReadOnly _Context = context;
    private ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;

     public async Task<List<MessageDto>> Handle(MessagesQuery request, CancellationToken cancellationToken)
    {
        var userId = _CurrentUserResolverService.GetUserID();
        // A whitespace-only UserId such as "  " is ignored, so the current user is still queried.
        if (!string.IsNullOrWhiteSpace(request.UserId))
        {
            userId = request.UserId;
        }

        var filterCommands = new List<string> { "INFO", "WARNING" };
        
        // Entries are matched by their ID column against the user id; any MeldBefehl other than
        // INFO or WARNING is left out.
        var query = _Context.Meldungen.Where(q => q.ID == userId && filterCommands.Contains(q.MeldBefehl));

        // A null Read returns both read and unread entries.
        if (request.Read!=null)
        {
            query = query.Where(q => q.MeldGelesen == request.Read.Value);
        }
        
        var result = await query.OrderBy(q=>q.MeldDatumZeit).Select(q=> new MessageDto {DateTime = q.MeldDatumZeit, Description = q.MeldText,DescriptionHtml=q.MeldTextHTML,Read=q.MeldGelesen}).ToListAsync(cancellationToken);

        return result;

    }
}
