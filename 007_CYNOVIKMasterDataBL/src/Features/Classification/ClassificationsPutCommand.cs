/*
 * Batch request answered with a bool, where one FkId and ClassificationFkType apply to every
 * ClassificationPutCommand in the list, and each item brings its own Id.
 */
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Classification;

public class ClassificationsPutCommand : IRequest<bool>
{
    public string FkId { get; set; }
    public ClassificationFkType Type { get; set; }
    public List<ClassificationPutCommand> Classifications { get; set; }
}
