/*
 * Holds one ZusatzFelderDb value row of a company. ZusFeldDefID ties the row to a
 * ZusatzFelderDefDb definition, and a long list of nullable string key columns, such as KunID,
 * LiefID, ArtID and VertrID, sits alongside it. The value itself is stored in typed columns, each
 * with a base column and numbered extras: Zeichen and ZeichenZus1-10 as strings (plus
 * ZeichenGross), Zahl and ZahlZus1-10 as decimals, Datum and DatumZus1-10 as nullable dates, and
 * Logisch and LogischZus1-10 as bools. Virtual navigation properties exist for only part of the
 * key strings; the rest remain bare strings.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class ZusatzFelderDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        /// <summary>
        /// Key of the ZusatzFelderDefDb row. The ZusatzFelderDef navigation reaches that type, and
        /// ZusatzFelderDefDb declares no collection back, so the link can only be navigated from
        /// this side.
        /// </summary>
        public string ZusFeldDefID { get; set; }
        public string FirmaID { get; set; }
        /// <summary>
        /// These key strings are nullable reference types, and nothing in this class limits how
        /// many are set at once. A row with none, one or several of them filled is equally accepted
        /// here, so any rule about which key applies has to be enforced elsewhere.
        /// </summary>
        public string KunID { get; set; }
        public string LiefID { get; set; }
        public string ArtID { get; set; }
        public int Position { get; set; }
        /// <summary>
        /// Zeichen and Datum can be null, but Zahl and Logisch are non-nullable. An unused number
        /// therefore reads as 0 and an unused flag as false, and neither can be told apart from a
        /// stored 0 or false. The same split holds for every numbered extra.
        /// </summary>
        public string Zeichen { get; set; }
        public decimal Zahl { get; set; }
        public DateTime? Datum { get; set; }
        public bool Logisch { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string DokID { get; set; }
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
        /// Extras 1 and 2 of each value type are declared here, and extras 3 to 10 follow much
        /// further down after AbschlagzID. Because there is no array, code that walks all extras
        /// must name each of the forty properties. For example, the fifth decimal extra is
        /// ZahlZus5, declared in the lower block.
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
        /// ZeichenGross is a separate string and is not one of the numbered ZeichenZus extras, so
        /// loops over ZeichenZus1-10 skip it.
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
        /// <summary>
        /// TemreportdatKode ends in Kode rather than ID, unlike the key strings around it.
        /// </summary>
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
        /// Extras 3 to 10 for all four value types, in the same type order as the base columns:
        /// strings, decimals, nullable dates, bools.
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
        /// <summary>
        /// The key-string list resumes here after the value extras. Keys such as JobID, LagerID and
        /// CallID have no navigation property in this class and can only be used as raw values.
        /// </summary>
        public string KlaDefID { get; set; }
        public string AnfBewID { get; set; }
        public string BestBewID { get; set; }
        public string EKLfsBewID { get; set; }
        public string EKRecBewID { get; set; }
        public string VKChnID { get; set; }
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

        /// <summary>
        /// Navigation properties are virtual, so Entity Framework Core proxies can override them
        /// when lazy loading is enabled. This class does not declare which key string each one
        /// pairs with. Only Lieferanten_LiefID, Versandarten_VersartID and
        /// Versandmittel_VersmittelID carry a suffix that repeats a key property name above, and
        /// the rest use the bare type name.
        /// </summary>
        public virtual ZusatzFelderDefDb ZusatzFelderDef { get; set; }
        public virtual KundenDb Kunden { get; set; }
        public virtual LieferantenDb Lieferanten_LiefID { get; set; }
        public virtual ArtikelDb Artikel { get; set; }
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
        public virtual ProjekteDb Projekte { get; set; }
        public virtual KundenZusatzAdressenDb KundenZusatzAdressen { get; set; }
        public virtual VertreterDb Vertreter { get; set; }
        public virtual FirmenGruppenDb FirmenGruppen { get; set; }
        public virtual KampagnenDb Kampagnen { get; set; }
        public virtual LieferantenZusatzAdressenDb LieferantenZusatzAdressen { get; set; }
        public virtual FraechterDb Fraechter { get; set; }
        public virtual KorrespondenzAdressenDb KorrespondenzAdressen { get; set; }
        public virtual SeriennummernDb Seriennummern { get; set; }
        public virtual KontakteDb Kontakte { get; set; }
        public virtual KontenDb Konten { get; set; }
        public virtual StuecklistenDb Stuecklisten { get; set; }
        public virtual KostenebenenDb Kostenebenen { get; set; }
        public virtual KlassifizierungenDb Klassifizierungen { get; set; }
        public virtual MwStKodesDb MwStKodes { get; set; }
        public virtual LandesbezeichnungenDb Landesbezeichnungen { get; set; }
        public virtual KampagnenAdressenDb KampagnenAdressen { get; set; }
        public virtual ZahlungsartenDb Zahlungsarten { get; set; }
        public virtual DepotsDb Depots { get; set; }
        public virtual VersandartenDb Versandarten_VersartID { get; set; }
        public virtual VersandmittelDb Versandmittel_VersmittelID { get; set; }
        public virtual LieferbedingungenDb Lieferbedingungen { get; set; }
        public virtual StellplaetzeDb Stellplaetze { get; set; }
        public virtual HerstellerDb Hersteller { get; set; }
        public virtual RegisterDb Register { get; set; }
        public virtual AdressenDb Adressen { get; set; }
        public virtual KlassifizierungsDefDb KlassifizierungsDef { get; set; }
        public virtual TeamsDb Teams { get; set; }
        public virtual DokumenteZustaendeDb DokumenteZustaende { get; set; }
        public virtual MasseinheitenDb Masseinheiten { get; set; }
    }
}
