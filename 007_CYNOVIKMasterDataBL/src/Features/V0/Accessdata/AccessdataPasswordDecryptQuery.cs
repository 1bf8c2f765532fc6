/*
 * Requests decryption of one access-data record's password within a vault session.
 */
using MediatR;



namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata
{
    public class AccessdataPasswordDecryptQuery : IRequest<AccessdataPasswordDecryptResult>
    {
        public string VaultSessionId { get; set; }
        public string Id { get; set; }
    }
}
