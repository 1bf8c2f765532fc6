/*
 * Carries a MediatR query for access data records, filtered by customer, serial number, group and
 * search text and tied to a vault session, together with the result shape it yields. The result
 * pairs a VaultState with an optional list of flat records.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata
{
    public class AccessdataResult
    {
        public VaultState VaultState { get; set; }
        /// <summary>
        /// Nullable, so callers must check for null before enumerating the records.
        /// </summary>
        public List<AccessdataDto>? Data { get; set; }
    }

    public class AccessdataDto
    {
        public string? Id { get; set; }
        public string? CustomerId { get; set; }
        public string? AccessdatagroupId { get; set; }  
        public string? Accessdatagroup { get; set; }
        public bool AccessdatagroupBlocked { get; set; }
        public string? Note { get; set; }
        public string? Note2 { get; set; }
        public string? NoteWithAccesslevel { get; set; }
        public int? Accesslevel { get; set; }
        public int? UserAccesslevel { get; set; }
        public string? User { get; set; }
        /// <summary>
        /// Only a flag is exposed; the record type has no field holding the password itself.
        /// </summary>
        public bool? PasswordAvailable { get; set; }
        public string? Email { get; set; }
        public string? Url { get; set; }
        public DateTime? LastModification { get; set; }
        public string? LastModificationUserId { get; set; }
        public string? LastModificationUser { get; set; }
        public string? SerialnumberId { get; set; }
        public string? Serialnumber { get; set; }
        public bool? OTPActive { get; set; }
        public bool? Inactive { get; set; }
    }

    /// <summary>
    /// Implementing IRequest&lt;AccessdataResult&gt; makes MediatR's Send return an
    /// AccessdataResult for this query.
    /// </summary>
    public class AccessdataQuery : IRequest<AccessdataResult>
    {
        public string? VaultSessionId { get; set; }
        public string? CustomerId { get; set; }
        public string? SerialnumberId { get; set; }
        public string? AccessdatagroupId { get; set; }
        public string? Searchtext { get; set; }
        public bool? InactiveAlso { get; set; }
    }
}
