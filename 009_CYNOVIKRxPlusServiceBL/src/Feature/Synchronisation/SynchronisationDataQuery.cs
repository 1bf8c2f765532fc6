/*
 * MediatR request and result pair for device synchronisation data: the query names a device, a
 * data type and a block number, and the result echoes these keys with an untyped payload.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Feature.Synchronisation
{
    public class SynchronisationDataDto
    {
        public string DeviceId { get; set; } = default!;
        public AppSyncDataType Type { get; set; }
        public int BlockNumber { get; set; } = 0;
        public object Data { get; set; } = default!;
    }

    public class SynchronisationDataQuery : IRequest<SynchronisationDataDto>
    {
        public string DeviceId { get; set; } = default!;
        public AppSyncDataType Type { get; set; }
        public int BlockNumber { get; set; } = 0;
    }
}
