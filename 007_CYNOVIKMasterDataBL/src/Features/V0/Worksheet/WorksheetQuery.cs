/*
 * Carries the inputs of a MediatR request that is answered with a list of WorksheetDto.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Worksheet;

public class WorksheetQuery : IRequest<List<WorksheetDto>>
{
    // Attributes
    public string? Id { get; set; }
    public int Number { get; set; }
    public int DaysBackSetAsOpen { get; set; }
}
