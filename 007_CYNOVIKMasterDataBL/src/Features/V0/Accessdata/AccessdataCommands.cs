/*
 * MediatR request messages for writes to access data: create, partial update, full update, delete
 * and password replacement. Create, patch and put share AccessdataCommand's fields and, like the
 * password replacement, return an AccessdataWriteResult pairing a VaultState with a Data string.
 * Delete returns only a bool. Every request carries a VaultSessionId, and every request except
 * create names its target record by Id.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata
{
    public class AccessdataWriteResult
    {
        public Common.Enums.VaultState VaultState { get; set; }
        public string Data { get; set; }
    }

    public class AccessdataCommand : IRequest<AccessdataWriteResult>
    {
        public string VaultSessionId { get; set; }
        public string AccessdatagroupId { get; set; }
        public string SerialnumberId { get; set; }
        public string Note { get; set; }
        public string Note2 { get; set; }
        public string NoteWithAccesslevel { get; set; }
        public string Email { get; set; }
        public string Url { get; set; }
        public string User { get; set; }
    }

    public class AccessdataPostCommand : AccessdataCommand
    {
        public string CustomerId { get; set; }
        public int? Accesslevel { get; set; }
        public string Password { get; set; }
    }

    public class AccessdataPatchCommand : AccessdataCommand
    {
        public string Id { get; set; }
        /// <summary>
        /// Nullable, unlike in AccessdataPutCommand, so a patch request can leave the flag unset as
        /// null.
        /// </summary>
        public bool? Inactive { get; set; }
    }
    public class AccessdataPutCommand : AccessdataCommand
    {
        public string Id { get; set; }
        /// <summary>
        /// Non-nullable, so a put whose Inactive is never assigned still carries false.
        /// </summary>
        public bool Inactive { get; set; }
    }

    public class AccessdataDeleteCommand : IRequest<bool>
    {
        public string VaultSessionId { get; set; }
        public string Id { get; set; }
    }

    public class AccessdataPasswordPutCommand : IRequest<AccessdataWriteResult>
    {
        public string VaultSessionId { get; set; }
        public string Id { get; set; }
        public string Password { get; set; }
    }
}
