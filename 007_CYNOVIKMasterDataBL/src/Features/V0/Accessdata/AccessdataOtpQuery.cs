/*
 * Request and result shapes for reading a one-time password of the access-data entry given by Id,
 * together with a remaining-seconds count and the vault state.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata;

public class AccessdataOtpResult
{
    public VaultState VaultState { get; set; }
    public AccessdataOtpDto? Data { get; set; }
}

public class AccessdataOtpDto
{
    public string? Otp { get; set; }
    public long RemainingSeconds { get; set; }
}

public class AccessdataOtpQuery : IRequest<AccessdataOtpResult>
{
    public string? VaultSessionId { get; set; }
    public string? Id { get; set; }
}
