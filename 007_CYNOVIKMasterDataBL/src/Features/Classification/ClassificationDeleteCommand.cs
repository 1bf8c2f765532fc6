/*
 * MediatR request answered with a bool, naming a classification by Id together with its
 * ClassificationFkType.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Classification;

public class ClassificationDeleteCommand : IRequest<bool>
{
    public string Id { get; set; }
    public ClassificationFkType Type { get; set; }
}
