using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

/// <summary>
/// When Ids holds at least one entry, the Type and OnlyForApp filters are not applied.
/// </summary>
public class AdditionalfieldDefinitionQuery : IRequest<List<AdditionalfieldDefinitionDto>>
{
    /// <summary>
    /// Filter by additionalfield type. Default zero for all.
    /// </summary>
    public AdditionalfieldType Type { get; set; }
    /// <summary>
    /// Filter by additionalfield id. Default null or empty for all.
    /// </summary>
    public List<string>? Ids { get; set; }
    /// <summary>
    /// Filter by onlyforApp, true => AdditionalField visible just for app, false => AdditionalField visible for Yakkuma and all apps.
    /// </summary>
    public bool? OnlyForApp { get; set; }
}
