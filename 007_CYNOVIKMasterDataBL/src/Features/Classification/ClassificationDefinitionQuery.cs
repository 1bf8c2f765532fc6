/*
 * Defines a MediatR request that carries a ClassificationFkType, an Id and a Code, and whose
 * handler returns a list of definition DTOs, each holding an id, a code and a description.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Classification;

public partial class ClassificationDefinitionQuery : IRequest<List<ClassificationDefinitionDto>>
{
    public ClassificationFkType Type { get; set; }
    public string Id { get; set; }

    public string Code { get; set; }
}

public partial class ClassificationDefinitionDto
{
    public string Id { get; set; }
    public string Code { get; set; }
    public string Description { get; set; }
}
