/*
 * A MediatR request for a list of definition DTOs, carrying a type and an optional OnlyForApp
 * flag.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield
{
  public class
    AdditionalfieldDefinitionQuery : IRequest<List<AdditionalfieldDefinitionDto>>
  {
    public AdditionalfieldType Type { get; set; }
    public bool? OnlyForApp { get; set; }
  }
}
