namespace CYNOVIK.MasterData.BL.Common.Helpers;

/// <summary>
/// One extra-field definition with its formats, as AdditionalfieldHelper.ReadList reads it.
/// </summary>
public class DefQueryItem
{
    public string Id { get; set; }

    public string FormatId { get; set; }

    public string Code { get; set; }

    public string FieldFieldspec { get; set; }

    public string FieldKode { get; set; }

    public int FieldType { get; set; }

    public string DescriptionDE { get; set; }

    public string DescriptionIT { get; set; }

    public string DescriptionEN { get; set; }

    public string ZusatzFormatText { get; set; }

    public string LeftFormatView { get; set; }

    public string LeftFormatEdit { get; set; }

    public string LeftFormatPrint { get; set; }

    public int LeftFormatType { get; set; }
}

/// <summary>
/// Kind, key field and field type of one extra-field definition, as AdditionalfieldHelper reads it
/// before writing a value.
/// </summary>
public class DefQueryItem3
{
    public string Id { get; set; }

    public int Typ { get; set; }

    public string FKCode { get; set; }

    public string FKFieldspec { get; set; }

    public int FieldType { get; set; }
}
