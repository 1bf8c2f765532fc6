/*
 * Holds one ZusatzFelder record as auto-properties with no logic. Beside ZusFeldDefID and Position
 * it has a long list of optional string IDs and value slots in four types: Zeichen as string, Zahl
 * as decimal, Datum as nullable date and Logisch as bool. Each type has a base slot plus extras
 * numbered 1 to 10, and ZeichenGross adds one more text. Twenty-five virtual navigations at the
 * end reference other entity classes, including ZahlungsartenDb and VKTransportgruendeDb from this
 * folder.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales;

public class ZusatzFelderDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    #region Interface - IEntityWithFirmaID

    public string FirmaID { get; set; }

    #endregion

    #region Interface - IEntityWithUpdateCnt

    public long? UpdateCnt { get; set; }

    #endregion

    #region Interface - IEntityWithCreateUpdateModift

    #region IEntityWithCreateUpdate implementieren
    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }
    #endregion


    #endregion

    public string ID { get; set; }

    /// <summary>
    /// ZusFeldDefID is only a string here, and this class has no navigation to a definition entity.
    /// </summary>
    public string ZusFeldDefID { get; set; }

    /// <summary>
    /// The ID properties are independent nullable strings. Nothing in this class requires exactly
    /// one of them to be set, so a record with both KunID and ArtID filled is stored as it is.
    /// </summary>
    public string KunID { get; set; }

    public string LiefID { get; set; }

    public string ArtID { get; set; }

    public string DokID { get; set; }

    public int Position { get; set; }

    /// <summary>
    /// A new instance holds null for Zeichen and Datum but 0 for Zahl and false for Logisch. An
    /// unset number or flag therefore reads the same as a stored 0 or false.
    /// </summary>
    public string Zeichen { get; set; }

    public decimal Zahl { get; set; }

    public DateTime? Datum { get; set; }

    public bool Logisch { get; set; }

    public string MitArbID { get; set; }

    public string PrjID { get; set; }

    public string KzusAdrID { get; set; }

    public string VertrID { get; set; }

    public string FirmenGrpID { get; set; }

    public string KmpID { get; set; }

    public string RscID { get; set; }

    public string LZusAdrID { get; set; }

    public string FraID { get; set; }

    public string KorrAdrID { get; set; }

    public string Snid { get; set; }

    public string SMVertrID { get; set; }

    public string LgID { get; set; }

    public string LGBewID { get; set; }

    public string LgbID { get; set; }

    public string KontaktID { get; set; }

    public string WdbID { get; set; }

    public string ArtKalkID { get; set; }

    public string AnlID { get; set; }

    public string FKID { get; set; }

    /// <summary>
    /// These are the first two extra slots per type; slots 3 to 10 follow after the remaining ID
    /// properties.
    /// </summary>
    public string ZeichenZus1 { get; set; }

    public string ZeichenZus2 { get; set; }

    public decimal ZahlZus1 { get; set; }

    public decimal ZahlZus2 { get; set; }

    public DateTime? DatumZus1 { get; set; }

    public DateTime? DatumZus2 { get; set; }

    public bool LogischZus1 { get; set; }

    public bool LogischZus2 { get; set; }

    /// <summary>
    /// ZeichenGross is one further text slot, besides Zeichen and ZeichenZus1 to ZeichenZus10.
    /// </summary>
    public string ZeichenGross { get; set; }

    public string KontoID { get; set; }

    public string QkID { get; set; }

    public string BuchungID { get; set; }

    public string StuID { get; set; }

    public string KoeID { get; set; }

    public string AngBewID { get; set; }

    public string AufBewID { get; set; }

    public string VKLfsBewID { get; set; }

    public string VKRecBewID { get; set; }

    public string KassBewID { get; set; }

    public string KlaID { get; set; }

    public string RAufID { get; set; }

    public string RBestID { get; set; }

    public string MwStID { get; set; }

    public string ProdID { get; set; }

    public string LandID { get; set; }

    public string KmpAdrID { get; set; }

    public string BnkKtoID { get; set; }

    public string ZartID { get; set; }

    public string VKTransportID { get; set; }

    public string DepotID { get; set; }

    public string VersartID { get; set; }

    public string VersmittelID { get; set; }

    public string ArbschrittID { get; set; }

    public string PSPDetID { get; set; }

    public string LiefBedID { get; set; }

    public string TemreportdatKode { get; set; }

    public string StplID { get; set; }

    public string VertrKunPrID { get; set; }

    public string PspVersID { get; set; }

    public string HerstellID { get; set; }

    public string BuchSchabID { get; set; }

    public string MaSpBewID { get; set; }

    public string RegID { get; set; }

    public string AdrID { get; set; }

    public string EkTransportID { get; set; }

    public string CallID { get; set; }

    public string AbschlagzID { get; set; }

    /// <summary>
    /// The extra slots continue from 3 to 10 for text, then number, date and flag, with the same
    /// default values as the base slots.
    /// </summary>
    public string ZeichenZus3 { get; set; }

    public string ZeichenZus4 { get; set; }

    public string ZeichenZus5 { get; set; }

    public string ZeichenZus6 { get; set; }

    public string ZeichenZus7 { get; set; }

    public string ZeichenZus8 { get; set; }

    public string ZeichenZus9 { get; set; }

    public string ZeichenZus10 { get; set; }

    public decimal ZahlZus3 { get; set; }

    public decimal ZahlZus4 { get; set; }

    public decimal ZahlZus5 { get; set; }

    public decimal ZahlZus6 { get; set; }

    public decimal ZahlZus7 { get; set; }

    public decimal ZahlZus8 { get; set; }

    public decimal ZahlZus9 { get; set; }

    public decimal ZahlZus10 { get; set; }

    public DateTime? DatumZus3 { get; set; }

    public DateTime? DatumZus4 { get; set; }

    public DateTime? DatumZus5 { get; set; }

    public DateTime? DatumZus6 { get; set; }

    public DateTime? DatumZus7 { get; set; }

    public DateTime? DatumZus8 { get; set; }

    public DateTime? DatumZus9 { get; set; }

    public DateTime? DatumZus10 { get; set; }

    public bool LogischZus3 { get; set; }

    public bool LogischZus4 { get; set; }

    public bool LogischZus5 { get; set; }

    public bool LogischZus6 { get; set; }

    public bool LogischZus7 { get; set; }

    public bool LogischZus8 { get; set; }

    public bool LogischZus9 { get; set; }

    public bool LogischZus10 { get; set; }

    public string KlaDefID { get; set; }

    public string AnfBewID { get; set; }

    public string BestBewID { get; set; }

    public string EKLfsBewID { get; set; }

    public string EKRecBewID { get; set; }

    public string VKChnID { get; set; }

    /// <summary>
    /// Some ID names use different casing, such as Vpkid, Smfakartid and Fakschabid. The navigation
    /// names Verpackungen_Vpkid and FakturierSchablonen_Fakschabid repeat that exact spelling.
    /// </summary>
    public string Vpkid { get; set; }

    public string AktID { get; set; }

    public string TeamID { get; set; }

    public string TourID { get; set; }

    public string Smfakartid { get; set; }

    public string Fakschabid { get; set; }

    public string DokZustandID { get; set; }

    public string SMZustandID { get; set; }

    public string OutTID { get; set; }

    public string AngStuID { get; set; }

    public string AufStuID { get; set; }

    public string VKLfsStuID { get; set; }

    public string VKRecStuID { get; set; }

    public string KassStuID { get; set; }

    public string ArtMerkWertID { get; set; }

    public string JobID { get; set; }

    public string PrjArtID { get; set; }

    public string LagerBewID { get; set; }

    public string LagerID { get; set; }

    public string MassID { get; set; }

    #region Navigationsproperties für EF-Core

    /// <summary>
    /// Every navigation in this region is virtual, so EF Core lazy-loading proxies can override it
    /// when enabled; otherwise each one stays null until it is loaded with Include or assigned.
    /// </summary>
    public virtual KundenDb Kunden { get; set; }

    public virtual ArtikelDb Artikel { get; set; }

    public virtual DokumenteDb Dokumente { get; set; }

    public virtual MitarbeiterDb Mitarbeiter { get; set; }

    public virtual KundenZusatzAdressenDb KundenZusatzAdressen { get; set; }

    public virtual VertreterDb Vertreter { get; set; }

    public virtual SeriennummernDb Seriennummern { get; set; }

    /// <summary>
    /// KontenDb and KostenebenenDb are also referenced from VKTransportgruendeDb, where the
    /// navigations have suffixed names.
    /// </summary>
    public virtual KontenDb Konten { get; set; }

    public virtual KostenebenenDb Kostenebenen { get; set; }

    public virtual AngeboteBewegungenDb AngeboteBewegungen { get; set; }

    public virtual AuftraegeBewegungenDb AuftraegeBewegungen { get; set; }

    public virtual VKLieferscheineBewegungenDb VKLieferscheineBewegungen { get; set; }

    /// <summary>
    /// This is one of four Bewegungen classes referenced here, along with AngeboteBewegungen,
    /// AuftraegeBewegungen and VKLieferscheineBewegungen.
    /// </summary>
    public virtual VKRechnungenBewegungenDb VKRechnungenBewegungen { get; set; }

    public virtual MwStKodesDb MwStKodes { get; set; }

    /// <summary>
    /// This points at ZahlungsartenDb, the class that also refers to itself through
    /// Zahlungsarten_ZArtAlternativZArtID.
    /// </summary>
    public virtual ZahlungsartenDb Zahlungsarten { get; set; }

    public virtual VKTransportgruendeDb VKTransportgruende { get; set; }

    public virtual RegisterDb Register { get; set; }

    public virtual AdressenDb Adressen { get; set; }

    /// <summary>
    /// These two navigations carry a suffix, unlike the navigations around them, which are named
    /// after their type alone.
    /// </summary>
    public virtual VerpackungenDb Verpackungen_Vpkid { get; set; }

    public virtual FakturierSchablonenDb FakturierSchablonen_Fakschabid { get; set; }

    public virtual DokumenteZustaendeDb DokumenteZustaende { get; set; }

    /// <summary>
    /// Three Stuecklisten references follow, each with its own type.
    /// </summary>
    public virtual AngeboteStuecklistenDb AngeboteStuecklisten { get; set; }

    public virtual AuftraegeStuecklistenDb AuftraegeStuecklisten { get; set; }

    public virtual VKLieferscheineStuecklistenDb VKLieferscheineStuecklisten { get; set; }

    public virtual MasseinheitenDb Masseinheiten { get; set; }

    #endregion
}
