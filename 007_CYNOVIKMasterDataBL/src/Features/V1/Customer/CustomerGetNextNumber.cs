/*
 * Request expecting a long reply; its three optional bounds stay null unless set.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Customer;

public class CustomerGetNextNumber : IRequest<long>
{
    public long? NumberToUse { get; set; }
    public long? NumberMin { get; set; }
    public long? NumberMax { get; set; }
}
