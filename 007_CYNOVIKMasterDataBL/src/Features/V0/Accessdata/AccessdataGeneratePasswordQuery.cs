/*
 * Request and result shapes for generating a password and for reading the generator's default
 * length and complexity. Each result pairs the vault state with its data, which the handler leaves
 * null when the session is closed.
 */
using JalraRo.Radix.Security.Passwords;
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata;

public class AccessdataGeneratePasswordResult
{
    public VaultState VaultState { get; set; }
    public string? Data { get; set; }
}

public class AccessdataGeneratePasswordQuery : IRequest<AccessdataGeneratePasswordResult>
{
    public string? VaultSessionId { get; set; }
    /// <summary>
    /// Null, zero or negative falls back to the generator's default length.
    /// </summary>
    public int? Length { get; set; }
    public PasswordComplexity? PasswordComplexity { get; set; }
}

public class AccessdataGeneratePasswordDefaultValuesDto
{
    public int Length { get; set; }
    public PasswordComplexity PasswordComplexity { get; set; }
}

public class AccessdataGeneratePasswordDefaultValuesResult
{
    public VaultState VaultState { get; set; }
    public AccessdataGeneratePasswordDefaultValuesDto? Data { get; set; }
}

public class AccessdataGeneratePasswordDefaultValuesQuery : IRequest<AccessdataGeneratePasswordDefaultValuesResult>
{
    public string? VaultSessionId { get; set; }
}
