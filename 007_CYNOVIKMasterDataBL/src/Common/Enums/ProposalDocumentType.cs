namespace CYNOVIK.MasterData.BL.Common.Enums;

/// <summary>
/// Document proposed for a customer (Kunden.DokVorschlag); the stored codes are passed through as numbers.
/// </summary>
public enum ProposalDocumentType
{
}
