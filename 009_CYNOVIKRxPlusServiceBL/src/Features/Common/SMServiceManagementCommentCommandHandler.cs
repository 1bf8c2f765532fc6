/*
 * Creates a service management comment and returns it as stored. Handle copies the request fields
 * into a ServiceManagementCommentPostCommand and sends it through MediatR to get the new id. It
 * then sends a ServiceManagementCommentQuery for that id and returns the first match, or null when
 * nothing comes back.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment;
using MediatR;


namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMServiceManagementCommentCommandHandler : IRequestHandler<SMServiceManagementCommentPostCommand, ServiceManagementCommentDto>
    {
        private IMediator _Mediator;
        
        // Dependency-Injection Konstruktor
        public SMServiceManagementCommentCommandHandler(IMediator mediator, ICurrentUserResolverService currentUserResolverService)
        {
            _Mediator = mediator;
        }

        public async Task<ServiceManagementCommentDto> Handle(SMServiceManagementCommentPostCommand postCommand, CancellationToken cancellationToken)
        {
            var smtPostCommand = new ServiceManagementCommentPostCommand()
            {
                Date = postCommand.Date,
                External = postCommand.External,
                Note = postCommand.Note,
                Type = postCommand.Type,
                ContactId = postCommand.ContactId,
                EmployeeId = postCommand.EmployeeId,
                FkId = postCommand.FkId,
                ReadOn = postCommand.ReadOn,
                SentOn = postCommand.SentOn,
                NoteNoHtml = postCommand.NoteNoHtml
            };

            // The post has to finish first because the query below needs the id that it returns.
            var id = await _Mediator.Send(smtPostCommand, cancellationToken);
            var services = await _Mediator.Send(new ServiceManagementCommentQuery{Id = id}, cancellationToken);
            if (services.Any())
            {
                return services.First();
            }

            return null;
        }
    }
}
