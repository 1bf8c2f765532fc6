using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

/// <summary>
/// All field values of one record of one type.
/// </summary>
public class AdditionalfieldsDto
{
    public string FkId { get; set; } = null!;
    /// <summary>
    /// Type.
    /// </summary>
    public AdditionalfieldType Type { get; set; }
    /// <summary>
    /// Additionalfields
    /// </summary>
    public List<Additionalfield> Additionalfields { get; set; } = null!;
}

/// <summary>
/// One field of a record, combining definition data with its stored value.
/// </summary>
public class Additionalfield
{
    /// <summary>
    /// AdditionalfieldId
    /// </summary>
    public string? Id { get; set; }
    /// <summary>
    /// AdditionalfieldDefinitionId
    /// </summary>
    public string? DefinitionId { get; set; }
    /// <summary>
    /// Code.
    /// </summary>
    public string DefinitionCode { get; set; } = null!;
    /// <summary>
    /// Description.
    /// </summary>
    public string? DefinitionDescription { get; set; }
    /// <summary>
    /// Type.
    /// </summary>
    public AdditionalfieldFieldType DefinitionFeldType { get; set; }
    /// <summary>
    /// FeldFieldspec.
    /// </summary>
    public string? DefinitionFeldFieldspec { get; set; }
    /// <summary>
    /// IsMandatory.
    /// </summary>
    public bool DefinitionIsMandatory { get; set; }
    /// <summary>
    /// FieldDecimal.
    /// </summary>
    public int DefinitionFieldDecimal { get; set; }
    /// <summary>
    /// FieldLength.
    /// </summary>
    public int DefinitionFieldLength { get; set; }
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
    /// Description for additionalfield typ 'string'.
    /// </summary>
    public string? Description { get; set; }
}
