/*
 * A MediatR request to delete one additional field by its Id, answered with a bool.
 */
using MediatR;


namespace CYNOVIK.MasterData.BL.Features.V1.AdditionalField
{
    public class AdditionalFieldDeleteCommand :  IRequest<bool>
    {
         public string Id { get; set; }
    }
}
