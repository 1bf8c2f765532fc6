using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Classification
{
    /// <summary>
    /// Handles the V1 classification commands by handing them to the classification command
    /// handler of Features.Classification (for the V0 requests), which does the same job for the same request shape
    /// (the V1 items name the definition DefinitionId instead of ClassificationDefinitionId).
    /// </summary>
    public class ClassificationCommandHandler : IRequestHandler<ClassificationsPostCommand, bool>,
                                                IRequestHandler<ClassificationsPatchCommand, bool>,
                                                IRequestHandler<ClassificationDeleteCommand, bool>
    {
        private readonly IMediator _mediator;

        public ClassificationCommandHandler(IMediator mediator)
        {
            _mediator = mediator;
        }

        public async Task<bool> Handle(ClassificationsPostCommand request, CancellationToken cancellationToken)
        {
            return await _mediator.Send(new Features.V0.Classification.ClassificationsPostCommand
            {
                FkId = request.FkId,
                Type = request.Type,
                Classifications = request.Classifications?.Select(q => new Features.V0.Classification.ClassificationBase
                {
                    ClassificationId = q.ClassificationId,
                    ClassificationDefinitionId = q.DefinitionId,
                    Value = q.Value
                }).ToList()
            }, cancellationToken);
        }

        /// <summary>
        /// A patch sets the entries that carry a classification; entries without one are left out,
        /// so a null field changes nothing (the put handler would delete such an entry).
        /// </summary>
        public async Task<bool> Handle(ClassificationsPatchCommand request, CancellationToken cancellationToken)
        {
            return await _mediator.Send(new Features.V0.Classification.ClassificationsPutCommand
            {
                FkId = request.FkId,
                Type = request.Type,
                Classifications = request.Classifications?
                    .Where(q => !string.IsNullOrWhiteSpace(q.ClassificationId) || (!string.IsNullOrWhiteSpace(q.DefinitionId) && !string.IsNullOrWhiteSpace(q.Value)))
                    .Select(q => new Features.V0.Classification.ClassificationPutCommand
                    {
                        Id = q.Id,
                        ClassificationId = q.ClassificationId,
                        ClassificationDefinitionId = q.DefinitionId,
                        Value = q.Value
                    }).ToList()
            }, cancellationToken);
        }

        public async Task<bool> Handle(ClassificationDeleteCommand request, CancellationToken cancellationToken)
        {
            return await _mediator.Send(new Features.V0.Classification.ClassificationDeleteCommand
            {
                Id = request.Id,
                Type = request.Type
            }, cancellationToken);
        }
    }
}
