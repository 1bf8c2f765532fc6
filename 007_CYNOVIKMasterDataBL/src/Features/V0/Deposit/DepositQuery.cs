/*
 * Two MediatR queries share the Id and Code filters inherited from DepositBaseQuery. DepositQuery
 * expects full DepositDto records, while DepositIdsQuery expects only their ids.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Deposit
{
    public class DepositBaseQuery
    {
        public string Id { get; set; }
        public string Code { get; set; }
    }

    public class DepositQuery : DepositBaseQuery, IRequest<List<DepositDto>>
    {
    }

    public class DepositIdsQuery : DepositBaseQuery, IRequest<List<string>>
    {
        /// <summary>
        /// Nullable, so a handler can tell an omitted flag from an explicit false.
        /// </summary>
        public bool? UseUserDepositFilter { get; set; }
    }
}
