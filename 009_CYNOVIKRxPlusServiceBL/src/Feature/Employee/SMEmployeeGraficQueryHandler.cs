/*
 * Forwards an employee graphic request to the master-data EmployeeGraficQuery through MediatR and
 * returns that query's string unchanged. The graphic definition id is not taken from the caller
 * but from RxPlusServiceConfig.
 */
using CYNOVIK.MasterData.BL.Features.V0.Employee;
using CYNOVIK.RxPlusService.BL.Config;
using MediatR;
using Microsoft.Extensions.Options;

namespace CYNOVIK.RxPlusService.BL.Feature.Employee {
  public class SMEmployeeGraficQuery : IRequest<string> {
    public string? EmployeeId { get; set; }
  }

  public class SMEmployeeGraficQueryHandler : IRequestHandler<SMEmployeeGraficQuery, string> {
    private readonly IMediator _Mediator;
    private readonly RxPlusServiceConfig _Config;

    public SMEmployeeGraficQueryHandler(IMediator mediator, IOptionsSnapshot<RxPlusServiceConfig> config, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService) {
      // The configuration value is read once, when the handler is constructed, so every request
      // this instance handles uses the same graphic definition id.
      this._Config = config.Value;
      this._Mediator = mediator;
    }

    public async Task<string> Handle(SMEmployeeGraficQuery request, CancellationToken cancellationToken) {
      var result = await this._Mediator.Send(new EmployeeGraficQuery {
        EmployeeId = request.EmployeeId,
        GraphicDefinitionId = this._Config.EmployeeGraphicDefinitionId
      });
      return result;
    }
  }
}
