/*
 * Passes a serial-number search on to the master-data SerialnumberQuery through MediatR and
 * returns its list unchanged. Every filter and paging value is copied one to one, with SearchText
 * mapped to Searchtext, and the cancellation token is forwarded.
 */
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Feature.SerialNumber {
  public class SMSerialNumberQuery : IRequest<List<SerialnumberDto>> {
    public string? Id { get; set; }
    public string? Number { get; set; }
    public string? ArticleId { get; set; }
    public string? CustomerId { get; set; }
    public string? ShippingAddressId { get; set; }
    public string? TicketIdToIgnore { get; set; }
    public string? SearchText { get; set; }
    /// <summary>
    /// Nullable, so an unset value is passed on as null rather than false.
    /// </summary>
    public bool? DevicesOnly { get; set; }
    /// <summary>
    /// Skip and Take are plain ints and are 0 when the caller does not set them; they are forwarded
    /// as they are.
    /// </summary>
    public int Skip { get; set; }
    public int Take { get; set; }
  }

  public class SMSerialNumberQueryHandler : IRequestHandler<SMSerialNumberQuery, List<SerialnumberDto>> {
    private IMediator _Mediator;
    public SMSerialNumberQueryHandler(
      IMediator mediator
    ) {
      this._Mediator = mediator;
    }

    public async Task<List<SerialnumberDto>> Handle(SMSerialNumberQuery request, CancellationToken cancellationToken) {
      return await this._Mediator.Send(new SerialnumberQuery {
        Id = request.Id,
        Number = request.Number,
        Searchtext = request.SearchText,
        ArticleId = request.ArticleId,
        CustomerId = request.CustomerId,
        ShippingAddressId = request.ShippingAddressId,
        DevicesOnly = request.DevicesOnly,
        TicketIdToIgnore = request.TicketIdToIgnore,
        Skip = request.Skip,
        Take = request.Take,
      }, cancellationToken);
    }
  }
}
