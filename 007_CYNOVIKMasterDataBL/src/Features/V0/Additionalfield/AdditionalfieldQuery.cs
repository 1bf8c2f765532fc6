/*
 * Requests stored additional-field values of one Type, optionally narrowed to one definition and
 * to given foreign-key ids.
 */
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

public class AdditionalfieldQuery : IRequest<List<AdditionalfieldDto>>
{
    public AdditionalfieldType Type { get; set; }
    public string? DefId { get; set; }
    public List<string>? FkIds { get; set; }
}
