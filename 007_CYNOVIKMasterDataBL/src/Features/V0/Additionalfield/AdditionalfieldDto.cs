using System;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

/// <summary>
/// One field value of a record, with its definition data and descriptions in every language.
/// </summary>
public class AdditionalfieldDto
{
    /// <summary>
    /// Id of the record the value belongs to.
    /// </summary>
    public string FkId { get; set; } = null!;
    /// <summary>
    /// AdditionalfieldId.
    /// </summary>
    public string? Id { get; set; }
    /// <summary>
    /// AdditionalfieldDefinitionId.
    /// </summary>
    public string DefId { get; set; } = null!;
    /// <summary>
    /// Definition code and descriptions are carried per language, not resolved to the user's
    /// language.
    /// </summary>
    public string DefCode { get; set; } = null!;
    public string? DefDescriptionDE { get; set; }
    public string? DefDescriptionIT { get; set; }
    public string? DefDescriptionEN { get; set; }
    public AdditionalfieldFieldType DefFeldType { get; set; }
    public string? DefFeldFieldspec { get; set; }
    /// <summary>
    /// String value for additionalfield type 'string'.
    /// </summary>
    public string? StringValue { get; set; }
    /// <summary>
    /// Date value for additionalfield type 'DateTime'.
    /// </summary>
    public DateTime? DateValue { get; set; }
    /// <summary>
    /// Number value for additionalfield type 'decimal'.
    /// </summary>
    public decimal? NumberValue { get; set; }
    /// <summary>
    /// Logic value for additionalfield typ 'boolean'.
    /// </summary>
    public bool? LogicValue { get; set; }
    /// <summary>
    /// Descriptions of the selected value in each language.
    /// </summary>
    public string? DescriptionDE { get; set; }
    public string? DescriptionIT { get; set; }
    public string? DescriptionEN { get; set; }
}
