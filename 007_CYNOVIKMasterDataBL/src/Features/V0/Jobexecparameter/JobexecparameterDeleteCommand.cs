/*
 * MediatR request carrying a single string Id, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Jobexecparameter;

public class JobexecparameterDeleteCommand : IRequest<bool>
{
    public string Id { get; set; }
}
