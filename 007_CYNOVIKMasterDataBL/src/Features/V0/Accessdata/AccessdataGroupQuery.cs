/*
 * Request and result shapes for listing the current company's access-data groups. Data is left
 * null when the vault session is closed, and an InactiveAlso of null counts as false.
 */
using MediatR;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata
{
	public class AccessdataGroupResult
	{
		public VaultState VaultState { get; set; }
		public List<AccessdataGroupDto>? Data { get; set; }
	}

	public class AccessdataGroupDto
	{
		public string? Id { get; set; }
		public string? Code { get; set; }
		public string? Description { get; set; }
		public bool? Inactive { get; set; }
	}

	public class AccessdataGroupQuery : IRequest<AccessdataGroupResult>
	{
		public string? VaultSessionId { get; set; }
		public bool? InactiveAlso { get; set; }
	}
}
