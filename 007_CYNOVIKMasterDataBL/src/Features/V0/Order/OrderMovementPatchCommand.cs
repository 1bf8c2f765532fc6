/*
 * Update request made of every shared movement field plus the Id of the movement to change.
 */
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;

namespace CYNOVIK.MasterData.BL.Features.V0.Order
{
    public class OrderMovementPatchCommand : OrderMovementCommand
    {
        public string Id { get; set; }
    }
}
