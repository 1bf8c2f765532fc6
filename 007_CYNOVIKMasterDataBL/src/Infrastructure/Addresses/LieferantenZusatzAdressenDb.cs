/*
 * Holds one row of LieferantenZusatzAdressenDb for Entity Framework Core, linked to a
 * LieferantenDb row through LiefID and to an AdressenDb row through AdrID. Many of its columns
 * repeat columns of LieferantenDb with the same names and types, among them the payment stop
 * groups, the two delivery-term sets, the five discounts and the audit fields, so a change to one
 * of those on LieferantenDb should be checked against this class too.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses;

public class LieferantenZusatzAdressenDb
    : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    /// <summary>
    /// Key of the owning LieferantenDb row, loaded through Lieferanten_LiefID; LieferantenDb has no
    /// collection of these rows, so the link can only be followed from this side.
    /// </summary>
    public string LiefID { get; set; }
    public string AdrID { get; set; }
    public string MwStID { get; set; }
    public string WaehrID { get; set; }
    public string ZartID { get; set; }
    public string FraID { get; set; }
    public string VersArtID { get; set; }
    public string VersMittelID { get; set; }
    public string FirmaID { get; set; }
    /// <summary>
    /// Typ is a plain int and Vorschlag a plain bool; nothing here limits Typ to a range or keeps
    /// Vorschlag true on only one row per LiefID.
    /// </summary>
    public int Typ { get; set; }
    public bool Vorschlag { get; set; }
    public string Suchbegriff { get; set; }
    public string ZahlStop1Von { get; set; }
    public string ZahlStop1Bis { get; set; }
    public string ZahlStop1Ziel { get; set; }
    public string ZahlStop2Von { get; set; }
    public string ZahlStop2Bis { get; set; }
    public string ZahlStop2Ziel { get; set; }
    public string PreisSchlID { get; set; }
    public string LiefBedID { get; set; }
    public decimal LiefBedWert { get; set; }
    public int LiefBedAnzahlKM { get; set; }
    public int LiefBedAnzahlFahrtZeit { get; set; }
    public decimal VerpackSpesen { get; set; }
    public string VerpackArt { get; set; }
    public bool SpesenBerech { get; set; }
    public string Bemerkung { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public double RechnungsRabatt1 { get; set; }
    public double RechnungsRabatt2 { get; set; }
    public double RechnungsRabatt3 { get; set; }
    public double RechnungsRabatt4 { get; set; }
    public double RechnungsRabatt5 { get; set; }
    /// <summary>
    /// Has no counterpart of the same name on LieferantenDb, unlike most of the columns around it.
    /// </summary>
    public string PreisListeKlaID { get; set; }
    public string LiefBedID2 { get; set; }
    public decimal LiefBedWert2 { get; set; }
    public int LiefBedAnzahlKM2 { get; set; }
    public int LiefBedAnzahlFahrtZeit2 { get; set; }

    /// <summary>
    /// Virtual like the navigations on LieferantenDb, so it stays null unless loaded or set.
    /// </summary>
    public virtual LieferantenDb Lieferanten_LiefID { get; set; }
    public virtual AdressenDb Adressen { get; set; }
}
