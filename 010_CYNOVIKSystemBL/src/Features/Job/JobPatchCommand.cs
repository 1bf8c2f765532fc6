/*
 * Loads a job by id through the writable SystemContext, sets AusfuehrungJetzt to 1 when Execute is
 * true, then saves. An unknown id throws InvalidOperationException. When Execute is null or false,
 * nothing changes, but SaveChangesAsync still runs and true is returned.
 */
using CYNOVIK.System.BL.Radix.Infrastructure;
using MediatR;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Features.Job;

public class JobPatchCommand : IRequest<bool>
{
    public string Id { get; set; } = null!;
    public bool? Execute { get; set; }
}

public class JobCommandHandler(SystemContext context, ICurrentUserResolverService currentUserResolverService) : IRequestHandler< JobPatchCommand, bool>
{ 
    
   

     public async Task<bool> Handle(JobPatchCommand request, CancellationToken cancellationToken)
    {
      

        var item = await context.Jobs.Where(q => q.ID == request.Id).FirstOrDefaultAsync(cancellationToken);
        if (item == null)
        {
            throw new InvalidOperationException("Job not found!");
        }

        // False is handled like null: this handler never sets the flag back to 0.
        if (request.Execute.HasValue)
        {
            if (request.Execute.Value)
            {
                item.AusfuehrungJetzt = 1;
            }
    
        }

        await context.SaveChangesAsync(cancellationToken);
      
        return true;
    }
}
