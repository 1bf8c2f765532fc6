using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.DeliveryNote;

/// <summary>
/// DeliveryNote query handler
/// </summary>
public partial class DeliveryNoteQueryHandler : IRequestHandler<DeliveryNoteQuery, List<DeliveryNoteDto>>,
                                                IRequestHandler<DeliveryNoteListQuery, List<IdCodeDescription>>,
                                                IRequestHandler<DeliveryNoteCountQuery, long>
{
}
