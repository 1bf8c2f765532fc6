/*
 * MediatR request whose handler answers with a list of ActivityTimeDto; each property is a
 * settable criterion.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity
{
    public class ActivityTimeQuery : IRequest<List<ActivityTimeDto>>
    {
        public string Id { get; set; }
        public string IdOpenFromIos { get; set; }
        public List<string> Ids { get; set; }
        public string ActivityId { get; set; }
        public string EmployeeId { get; set; }
        /// <summary>
        /// Nullable flags let a caller leave these unset instead of forcing true or false.
        /// </summary>
        public bool? OpenTime { get; set; }
        public bool? OnlyTheActivityTimesOfTheCurrentEmployee { get; set; }
    }
}
