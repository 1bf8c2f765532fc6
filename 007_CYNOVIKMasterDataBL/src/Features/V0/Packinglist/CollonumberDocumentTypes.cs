namespace CYNOVIK.MasterData.BL.Features.V0.Packinglist;

/// <summary>
/// Document kinds of an invoicing template (FakturierSchablonen.DokumentArt) whose parcels are
/// still on the way; the same three codes 13, 15 and 16 are used by the serial number quantity
/// query for the parcels of open delivery documents.
/// </summary>
public enum FakturiermodiDokumentart
{
    Dokumentart_Lieferschein = 13,
    Dokumentart_SerienLieferschein = 15,
    Dokumentart_Avisierung = 16
}

/// <summary>
/// Status of a document state (DokumenteZustaende.Status); 3 is the closed (booked out) state
/// that the serial number quantity query leaves out as well.
/// </summary>
public enum Documentstateenum
{
    closed = 3
}
