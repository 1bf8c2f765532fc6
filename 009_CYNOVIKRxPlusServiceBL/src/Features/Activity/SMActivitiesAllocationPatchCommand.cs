/*
 * MediatR request that names a list of activity Ids and one EmployeeId, and is answered with a
 * bool.
 */
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    public class SMActivitiesAllocationPatchCommand : IRequest<bool>
    {
        #region Atributes

        public List<string>? Ids { get; set; }
        public string? EmployeeId { get; set; }

        #endregion Atributes
    }
}
