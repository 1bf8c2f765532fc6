/*
 * MediatR request answered with a string, carrying one classification value together with its
 * ClassificationId and ClassificationDefinitionId.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Classification
{
    public class ClassificationBase : IRequest<string>
    {
        public string ClassificationId { get; set; }
        public string ClassificationDefinitionId { get; set; }
        public string Value { get; set; }
    }
}
