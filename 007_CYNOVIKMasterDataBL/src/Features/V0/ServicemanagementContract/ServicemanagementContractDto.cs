
/*
 * Carries a contract's identity, validity period, termination, completion and renewal flags, and
 * linked serial-number and customer IDs, all nullable.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.ServicemanagementContract;

public class ServicemanagementContractDto 
{
    public string? Id { get; set; }
    public string? Code { get; set; }
    public string? Description { get; set; }
    public string? ContractType { get; set; }
    public DateTime? ValidFrom { get; set; }
    public DateTime? ValidUntil { get; set; }
    public DateTime? TerminatedOn { get; set; }
    public bool? IsDone { get; set; }
    public bool? IsAutomaticRenewal { get; set; }
    public string? SerialnumberId { get; set; }
    public string? CustomerId { get; set; }
    public DateTime? Blocked { get; set; }
}
