/*
 * Defines a request made of a type, an optional foreign-key id and an optional app filter. Its
 * response groups Additionalfield entries under that FkId and type.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield
{
    public class AdditionalfieldsQuery : IRequest<AdditionalfieldsDto>
    {
        public AdditionalfieldType Type { get; set; }

        public string? FkId { get; set; }

        public bool? OnlyForApp { get; set; }
    }

    public class AdditionalfieldsDto
    {
        public string? FkId { get; set; }

        public AdditionalfieldType Type { get; set; }

        public List<Additionalfield>? Additionalfields { get; set; }
    }

    /// <summary>
    /// Each entry merges definition data, including the mandatory flag, with a value held in one of
    /// four typed properties. It has a single Description rather than the per-language texts of
    /// AdditionalfieldDto.
    /// </summary>
    public class Additionalfield
    {
        public string? Id { get; set; }

        public string? DefinitionId { get; set; }

        public string? DefinitionCode { get; set; }

        public string? DefinitionDescription { get; set; }

        public AdditionalfieldFieldType DefinitionFeldType { get; set; }

        public string? DefinitionFeldFieldspec { get; set; }

        public bool DefinitionIsMandatory { get; set; }

        public string? StringValue { get; set; }

        public DateTime? DateValue { get; set; }

        public decimal? NumberValue { get; set; }

        public bool? LogicValue { get; set; }

        public string? Description { get; set; }
    }
}
