/*
 * MediatR handler that returns the stored bytes of one graphic, looked up by its ID in the
 * read-only context. It returns null when the ID is blank or no row matches.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.System.BL.Radix.Infrastructure;

namespace CYNOVIK.System.BL.Features.Graphic;

public class GraphicQueryHandler: IRequestHandler<GraphicQuery, byte[]>
{
  private readonly SystemContextReadOnly _Context;
  private readonly ICurrentUserResolverService _CurrentUserResolverService;

  public GraphicQueryHandler(SystemContextReadOnly context, ICurrentUserResolverService currentUserResolverService)
  {
    this._Context = context;
    this._CurrentUserResolverService = currentUserResolverService;
  }
  
  public async Task<byte[]> Handle(GraphicQuery request, CancellationToken cancellationToken)
  {
    if (!string.IsNullOrWhiteSpace(request.Id))
    {
      // Projects to ID and Daten only, so that other columns are not loaded. FirstOrDefaultAsync
      // yields null when nothing matches.
      var grafik = await this._Context.Grafiken.Where(q => q.ID == request.Id).Select(q => new {q.ID, q.Daten}).FirstOrDefaultAsync(cancellationToken);

      if (grafik != null)
        return grafik.Daten;
    }

    return null;
  }
}
