/*
 * Declares a MediatR request that yields a list of AdditionalfieldDefinitionDto, carrying ids, a
 * type and a nullable app flag.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield
{
    public class AdditionalfieldDefinitionQuery : IRequest<List<AdditionalfieldDefinitionDto>>
    {
        public List<string> Ids { get; set; }
        public AdditionalfieldType Type { get; set; }
        public bool? OnlyForApp { get; set; }
    }
}
