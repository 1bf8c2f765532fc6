/*
 * Defines MediatR requests to create, patch and delete a quality control record, with create and
 * patch both carrying lists of the shared QualityControlValue entries; every field is nullable, so
 * nothing here requires any of them.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.QualityControl;

public class QualityControlPostCommand : IRequest<string>
{
    public string? ArticleId { get; set; }
    public string? SerialnumberId { get; set; }
    public string? ProductionId { get; set; }
    public string? ActivityId { get; set; }
    public string? EmployeeId { get; set; }
    public string? RegisterId { get; set; }
    public string? Denomination { get; set; }
    public DateTime? Date { get; set; }
    public List<QualityControlValue>? Values { get; set; }
}
public class QualityControlPatchCommand : IRequest<string>
{
    public string? Id { get; set; }
    public List<QualityControlValue>? Values { get; set; }
}
/// <summary>
/// Unlike create and patch, whose handlers answer with a string, this request's handler answers
/// with a bool.
/// </summary>
public class QualityControlDeleteCommand : IRequest<bool>
{
    public string? Id { get; set; }
}
/// <summary>
/// The empty primary constructor takes no parameters, so values are set through the property
/// setters.
/// </summary>
public class QualityControlValue()
{
    public string? QualityCharacteristicId { get; set; }
    public string? Value { get; set; }
    public string? Note { get; set; }
    public int? Order { get; set; }
}
