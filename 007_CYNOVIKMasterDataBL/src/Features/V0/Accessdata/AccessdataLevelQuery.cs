/*
 * Request and result shapes for the current user's access level on a customer and access-data
 * group, where Data stays 0 on a closed session.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata;

public class AccessdataLevelResult
{
    public VaultState VaultState { get; set; }
    public int Data { get; set; }
}

public class AccessdataLevelQuery : IRequest<AccessdataLevelResult>
{
    public string? VaultSessionId { get; set; }
    public string? CustomerId { get; set; }
    public string? AccessdatagroupId { get; set; }
}
