/*
 * Writes one protocol entry through ProtocollHelper.CreateProtocoll. The entry combines the
 * current user's company and user IDs with the request's command, destination and text. The
 * handler returns true once the helper's task completes, and any exception from the helper
 * propagates to the caller unchanged.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CYNOVIK.MasterData.BL.Common.Helpers;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMProtocolPostCommand : IRequest<bool>
    {
        /// <summary>  
        /// Protocoll Command.
        /// </summary>
        public string Command { get; set; }

        /// <summary>  
        /// Protocoll Destination.
        /// </summary>
        public string Destination { get; set; }

        /// <summary>  
        /// Protocoll Text.
        /// </summary>
        public string Text { get; set; }
    }

    public class SMProtocolPostCommandHandler :
        IRequestHandler<SMProtocolPostCommand, bool>
    {
        private readonly ProtokollContext _ProtokollContext;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public SMProtocolPostCommandHandler(
            ProtokollContext protokollContext,
            ICurrentUserResolverService currentUserResolverService
        )
        {
            this._ProtokollContext = protokollContext;
            this._CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<bool> Handle(SMProtocolPostCommand request, CancellationToken cancellationToken)
        {
            var companyId = this._CurrentUserResolverService.GetCompanyID();
            var userId = this._CurrentUserResolverService.GetUserID();

            await ProtocollHelper.CreateProtocoll(this._ProtokollContext, companyId, userId, request.Command, request.Destination, request.Text, cancellationToken);

            return true;
        }
    }
}
