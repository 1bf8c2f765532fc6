/*
 * A MediatR request carrying a session id and master password; its handler rejects blank values
 * and answers with a bool.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Accessdata
{
    public class AccessdataVaultQuery : IRequest<bool>
    {
        public string SessionId { get; set; }

        public string Masterpassword { get; set; }
    }
}
