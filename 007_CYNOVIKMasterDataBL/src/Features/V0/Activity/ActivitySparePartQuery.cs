/*
 * MediatR request carrying an ActivityId and a list of Ids, whose handler returns a List of
 * ActivitySparePartDto.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity;

public class ActivitySparePartQuery : IRequest<List<ActivitySparePartDto>>
{
    public string ActivityId { get; set; }
    public List<string> Ids { get; set; }
}
