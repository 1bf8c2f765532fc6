/*
 * Defines three MediatR requests: one returns a single AdditionalfieldsDto for one foreign key,
 * type and optional app filter, and the ticket and activity variants return a list of
 * AdditionalfieldsDto for several foreign keys.
 */
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

public class AdditionalfieldsQuery : IRequest<AdditionalfieldsDto>
{
    public AdditionalfieldType Type { get; set; }
    public string? FkId { get; set; }
    public bool? OnlyForApp { get; set; }
}

public class AdditionalfieldsTicketsQuery : IRequest<List<AdditionalfieldsDto>>
{
    public List<string>? FkIds { get; set; }
}

public class AdditionalfieldsActivitiesQuery : IRequest<List<AdditionalfieldsDto>>
{
    public List<string>? FkIds { get; set; }
}
