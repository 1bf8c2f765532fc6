/*
 * MediatR request that names one delivery note by Id and expects a bool reply from its handler.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.DeliveryNote
{
    public class DeliveryNoteDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
