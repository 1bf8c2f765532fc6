/*
 * Describes one article record as a persistence entity. It holds identifiers and codes, references
 * to units, accounts, hazard data and other lookups as string IDs, numeric and flag settings,
 * audit stamps, and navigation properties to unit-of-measure rows and to other articles. Every
 * member is an auto-property with no logic, so values change only when something assigns them,
 * such as database materialization or a caller. A string ID and the navigation object next to it
 * are separate properties. Assigning one does not update the other inside this class.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase
{
    /// <summary>
    /// Implementing the two interfaces lets generic code handle an ArtikelDb through those
    /// interface types. That code can work with FirmaID or the audit members without naming this
    /// class.
    /// </summary>
    public class ArtikelDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID
    {
        /// <summary>
        /// ID and FirmaID have neither an initializer nor a StringLength attribute. A new instance
        /// holds null in both until they are assigned, and no length limit is declared for them
        /// here.
        /// </summary>
        public string ID { get; set; }

        public string FirmaID { get; set; }
        /// <summary>
        /// The pattern `= null!` declares a non-nullable string but starts it as null, and the
        /// null-forgiving operator silences the compiler warning. A freshly constructed ArtikelDb
        /// therefore returns null from every such property until it is set, even though the type
        /// says string.
        /// </summary>
        public string MassID { get; set; } = null!;
        public string ArtMerkID1 { get; set; } = null!;
        public string ArtMerkID2 { get; set; } = null!;
        public string ArtMerkID3 { get; set; } = null!;
        public string ArtMerkID4 { get; set; } = null!;
        public string ErloesKontoID { get; set; } = null!;
        public string ErloesLizenzKontoID { get; set; } = null!;
        public string AufwandsKontoID { get; set; } = null!;
        public string MwStID { get; set; } = null!;
        public string HerstellID { get; set; } = null!;
        public string GefahrID { get; set; } = null!;
        public string ArtLaengeMassID { get; set; } = null!;
        public string ArtBreiteMassID { get; set; } = null!;
        public string ArtHoeheMassID { get; set; } = null!;
        /// <summary>
        /// Entity Framework Core reads StringLength as the column's maximum length, and
        /// DataAnnotations validation reports longer values. The setter itself does not check
        /// anything. Assigning a 90-character Kode keeps all 90 characters on the object, and the
        /// 80 limit only matters when validation runs or when the value reaches the column.
        /// </summary>
        [StringLength(80)]
        public string Kode { get; set; } = null!;
        [StringLength(80)]
        public string KodeAlt { get; set; } = null!;
        [StringLength(1024)]
        public string SuchText { get; set; } = null!;
        [StringLength(80)]
        public string Barcode { get; set; } = null!;
        [StringLength(80)]
        public string SortierFeld { get; set; } = null!;
        /// <summary>
        /// These int counters and settings are non-nullable, so a new instance starts at 0. A
        /// stored 0 cannot be told apart from a value that was never set.
        /// </summary>
        public int ArtikelBezNr { get; set; }
        public int AngebotBezNr { get; set; }
        public int AuftragBezNr { get; set; }
        public int LieferscheinBezNr { get; set; }
        public int RechnungBezNr { get; set; }
        public int BestellungBezNr { get; set; }
        public int KatalogBezNr { get; set; }
        /// <summary>
        /// Plain bool flags start as false on a new instance and cannot express "unknown". The two
        /// bool? members further down can.
        /// </summary>
        public bool LagerBewegung { get; set; }
        public int Artikeltyp { get; set; }
        public int Bilanzaufteilung { get; set; }
        [StringLength(100)]
        public string Katalog { get; set; } = null!;
        [StringLength(80)]
        public string Modell { get; set; } = null!;
        public double Ausschuss { get; set; }
        [StringLength(5)]
        public string UNNummer { get; set; } = null!;
        public string IntraGrpID { get; set; } = null!;
        public double IntraUmrechnung { get; set; }
        [StringLength(2)]
        public string IntraUrsprungsLand { get; set; } = null!;
        public int SummenFeld { get; set; }
        /// <summary>
        /// Seriennummer is a nullable bool with three states: null, true and false. The other
        /// serial-number flags such as SNProduktionsNr are plain bool. Callers should compare with
        /// `== true` or check HasValue rather than reading it as a bool directly.
        /// </summary>
        public bool? Seriennummer { get; set; }
        public int SNAutomatisch { get; set; }
        [StringLength(3)]
        public string SNVorspann { get; set; } = null!;
        public bool SNProduktionsNr { get; set; }
        public int SNAusgang { get; set; }
        public double LaengeUmrechnung { get; set; }
        public double BreiteUmrechnung { get; set; }
        public double HoeheUmrechnung { get; set; }
        public double LaengeVorgabe { get; set; }
        public double BreiteVorgabe { get; set; }
        public double HoeheVorgabe { get; set; }
        public string ABC { get; set; } = null!;
        public bool Statistik { get; set; }
        public string Bemerkung { get; set; } = null!;
        public bool Auslaufartikel { get; set; }
        /// <summary>
        /// Gesperrt is a nullable timestamp, and Inaktiv and Auslaufartikel are separate flags.
        /// Nothing in this class derives one from another, so each has to be set on its own.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }

        /// <summary>
        /// The audit timestamps are nullable and start as null. None of them is stamped
        /// automatically by this class, because the setters only store what they receive.
        /// </summary>
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// UpdateCnt is a nullable long with a plain setter, so this class never increments it. It
        /// holds null until something assigns a number.
        /// </summary>
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; } = null!;
        public string UpdateUser { get; set; } = null!;
        public bool Verkauf { get; set; }
        public bool MatrixEbeneEKVK { get; set; }
        public bool MatrixNummerEKVK { get; set; }
        public string ErloesKoaID { get; set; } = null!;
        public string ErloesKoeID { get; set; } = null!;
        public string ErloesVtsID { get; set; } = null!;
        public string AufwandKoaID { get; set; } = null!;
        public string AufwandKoeID { get; set; } = null!;
        public string AufwandVtsID { get; set; } = null!;
        public string HerstellerGarGrpID { get; set; } = null!;
        public string KundeGarGrpID { get; set; } = null!;
        public int GarantieHersteller { get; set; }
        public int GarantieKunde { get; set; }
        public string Attribut1 { get; set; } = null!;
        public string Attribut2 { get; set; } = null!;
        public int Farbe { get; set; }
        public string PackungMassID { get; set; } = null!;
        public string StueckMassID { get; set; } = null!;
        public double PackungUmrechnung { get; set; }
        public bool Pflanzenpass { get; set; }
        public bool StplMehrfachbelegung { get; set; }
        public string PackStIDTyp { get; set; } = null!;
        public string PackStIDLabel { get; set; } = null!;
        public double MengeVPK { get; set; }
        public double BeutelVPK { get; set; }
        public string AenderIndex { get; set; } = null!;
        public int PreisEinheit { get; set; }
        public double MindestFakturierung { get; set; }
        public bool TextArtikel { get; set; }
        public string GefahrIDUNNummer { get; set; } = null!;
        public string GefahrIDProduktkategorie { get; set; } = null!;
        public string GefahrIDVerpackungsart { get; set; } = null!;
        public double MindestFakturierungLaenge { get; set; }
        public double MindestFakturierungBreite { get; set; }
        public double MindestFakturierungHoehe { get; set; }
        public bool StueckBerechnen { get; set; }
        public bool LaengeBerechnen { get; set; }
        public bool BreiteBerechnen { get; set; }
        public bool HoeheBerechnen { get; set; }
        public bool AutomEtiketten { get; set; }
        public bool DatenPruefungen { get; set; }
        public string PackStIDTypBeutel { get; set; } = null!;
        public double KonditionierungProzent { get; set; }
        public int KontrolleVerfuegbarkeit { get; set; }
        public int KontrolleReservierung { get; set; }
        public int SNKontrolleAlsSperre { get; set; }
        public bool KalenderManuell { get; set; }
        public string ExternKey { get; set; } = null!;
        public string ErloesZktrID { get; set; } = null!;
        public string AufwandZktrID { get; set; } = null!;
        /// <summary>
        /// Both are 64-bit counters stored as given. The class computes nothing from them, such as
        /// an average.
        /// </summary>
        public long BewertungPunkte { get; set; }
        public long BewertungAnzahl { get; set; }
        public int AnzahlBeutelJeDrehteller { get; set; }
        public bool MwStIDFix { get; set; }
        public string TeuZuID { get; set; } = null!;
        public int TeuZuMengenEinheit { get; set; }
        public string ArtTeuZuMassID { get; set; } = null!;
        public double TeuZuGewicht { get; set; }
        public int TeuZuGewichtEinheit { get; set; }
        public string LifoFifoGrpArtID { get; set; } = null!;
        /// <summary>
        /// LifoFifoGrpUmrechnung is decimal while the other conversion factors are double. Decimal
        /// keeps base-10 fractions like 0.1 exact, whereas double rounds them to the nearest binary
        /// value. Mixing the two in arithmetic needs an explicit cast.
        /// </summary>
        public decimal LifoFifoGrpUmrechnung { get; set; }
        public string MassID2 { get; set; } = null!;
        public string GefahrIDTunnelKode { get; set; } = null!;
        public int IntraArtBewegung { get; set; }
        public int TypLagerBuchungProd { get; set; }
        public bool TextImmerInFolgeDok { get; set; }
        public string GefahrIDBefoerderKategorie { get; set; } = null!;
        public bool GarantieBisAufVaterSN { get; set; }
        public string SdbID { get; set; } = null!;
        public bool ImportArtikel { get; set; }
        public double SMVertrKalkFaktor { get; set; }
        public double TeuZu2Gewicht { get; set; }
        public int TeuZu2GewichtEinheit { get; set; }
        public string TeuZu2MassID { get; set; } = null!;
        public int TeuZu2MengenEinheit { get; set; }
        public double TeuZu3Gewicht { get; set; }
        public int TeuZu3GewichtEinheit { get; set; }
        public string TeuZu3MassID { get; set; } = null!;
        public int TeuZu3MengenEinheit { get; set; }
        public string TeuZuID2 { get; set; } = null!;
        public string TeuZuID3 { get; set; } = null!;
        public int Toner { get; set; }
        public string Sortierung { get; set; } = null!;
        public string Gruppierung { get; set; } = null!;
        public int PreissuchePerPreisMatrix { get; set; }
        public bool ProdBuchungUeberProdStpl { get; set; }
        public bool AusschussBuchen { get; set; }
        public string PackStIDTypPalette { get; set; } = null!;
        public double AnzKartoneProPalette { get; set; }
        public string PackStIDTypInnenkarton { get; set; } = null!;
        public double MengeProInnenkarton { get; set; }
        public string BemerkungVerp { get; set; } = null!;
        public string BemerkungVerp2 { get; set; } = null!;
        public int SMVertrEinheiten { get; set; }
        public string Zeichnung { get; set; } = null!;
        /// <summary>
        /// This is a nullable date with no link in this class to the Zeichnung string. Changing
        /// Zeichnung leaves ZeichnungAenderung as it was.
        /// </summary>
        public DateTime? ZeichnungAenderung { get; set; }
        [StringLength(80)]
        public string ABCStellplatz { get; set; } = null!;
        public bool LagerAusgangManuell { get; set; }
        public string ArtMatrixHauptArtId { get; set; } = null!;
        public string ArtMatrixMerkWertId1 { get; set; } = null!;
        public string ArtMatrixMerkWertId2 { get; set; } = null!;
        public int MatrixTyp { get; set; }
        public string BstDrtID { get; set; } = null!;
        public bool DirektVerpZul { get; set; }
        public int TextTCNr { get; set; }
        public bool RetourZulassen { get; set; }
        public double KapJeArbTag { get; set; }
        public bool AutoUmbuchung { get; set; }
        public int PlanungMaxLagerzeit { get; set; }
        public int StellplaetzeSortierung { get; set; }
        public bool AutoZubuchung { get; set; }
        public int StuTyp { get; set; }
        public bool SNStandard { get; set; }
        public int SNKontrolleAlsSperreEk { get; set; }
        public int ReverseChargeInland { get; set; }
        public bool SNHistory { get; set; }
        public string CodiceTipo { get; set; } = null!;
        public string CodiceValore { get; set; } = null!;
        public int SMVertrAbrechn { get; set; }
        public string ZaehlTypIDSMVertrAbrechn { get; set; } = null!;
        public double UmrechnSMVertrAbrechn { get; set; }
        public bool SortimentGesperrt { get; set; }
        public int TeuZuFuer { get; set; }
        public int VertrBewAktTyp { get; set; }
        /// <summary>
        /// The two limits differ: a 40-character cap for the identifier and a 512-character cap for
        /// the link text. Longer values are kept on the object until validation or the database
        /// column rejects them.
        /// </summary>
        [StringLength(40)]
        public string ITscopePuid { get; set; } = null!;
        [StringLength(512)]
        public string ITscopeDeeplink { get; set; } = null!;
        public int BeschrAufVaterArtUebertrag { get; set; }
        public string UnterSNEtiketTypID { get; set; } = null!;
        public bool UnterSNPruefungNotwendig { get; set; }
        [StringLength(60)]
        public string DefinitionUnterSN { get; set; } = null!;
        public int UnterSNZaehlerArt { get; set; }
        public int UnterSNZaehlerLaenge { get; set; }
        [StringLength(20)]
        public string UnterSNFormatDatum { get; set; } = null!;
        public bool UnterSNGewichtskontrolle { get; set; }
        public bool UnterSNGegenScan { get; set; }
        public bool Hinw4VertrPauschInVKDok { get; set; }
        public string EkMwStID { get; set; } = null!;
        public int AbgrenzungMonate { get; set; }
        public string ArtIDSMVertrVerrechn { get; set; } = null!;
        public double MindestBestellMengeVerkauf { get; set; }
        public bool VorschlagKomplettlieferung { get; set; }
        public int SMVertrOIBezNr { get; set; }
        public int SMVertrMIBezNr { get; set; }
        public int SMVertrIPBezNr { get; set; }
        public int SMVertrSZBezNr { get; set; }
        public int Hinw4VerknKunLiefVertr { get; set; }
        public long COPMapID { get; set; }
        [StringLength(500)]
        public string COPUrl { get; set; } = null!;
        public int Stundenpaket { get; set; }
        public int SmVertripzkBezNr { get; set; }
        [StringLength(60)]
        public string CsRcProductID { get; set; } = null!;
        public int SMVertrPEVBezNr { get; set; }
        public int SMVertrArtPeriode { get; set; }
        /// <summary>
        /// FuerStlSperren is nullable like Seriennummer, so null is a third state callers must
        /// handle.
        /// </summary>
        public bool? FuerStlSperren { get; set; }
        public int SMVERTRSTANDLAUFZEITMONAT { get; set; }
        public bool AusOrientPreisAusschliess { get; set; }
        public int ReverseChargeInlandLettera { get; set; }
        [StringLength(80)]
        public string ExternalApiArtID { get; set; } = null!;
        /// <summary>
        /// ExternalApiID is the only nullable int in the class. Here null can mark "no value",
        /// unlike the plain int members where 0 and unset look the same.
        /// </summary>
        public int? ExternalApiID { get; set; }

        /// <summary>
        /// Navigation properties are virtual so that Entity Framework Core's lazy-loading proxies
        /// can override them when that feature is enabled. Without loading or proxies they keep
        /// their `null!` start value, and reading them gives null.
        /// </summary>
        public virtual MasseinheitenDb Masseinheiten { get; set; } = null!;
        /// <summary>
        /// Each suffixed navigation repeats the name of a scalar ID property on this class, for
        /// example ArtLaengeMassID. Masseinheiten has no suffix. The attributes here do not declare
        /// which foreign key each navigation uses.
        /// </summary>
        public virtual MasseinheitenDb Masseinheiten_ArtLaengeMassID { get; set; } = null!;
        public virtual MasseinheitenDb Masseinheiten_ArtBreiteMassID { get; set; } = null!;
        public virtual MasseinheitenDb Masseinheiten_ArtHoeheMassID { get; set; } = null!;
        public virtual MasseinheitenDb Masseinheiten_ArtTeuZuMassID { get; set; } = null!;
        /// <summary>
        /// These navigations point back to ArtikelDb, so a loaded graph can nest articles inside
        /// articles. Nothing here prevents an article from referring to itself or to one that
        /// refers back, so recursive walks or serialization of these links need their own stopping
        /// rule.
        /// </summary>
        public virtual ArtikelDb Artikel_LifoFifoGrpArtID { get; set; } = null!;
        public virtual MasseinheitenDb Masseinheiten_MassID2 { get; set; } = null!;
        /// <summary>
        /// ArtMatrixHauptArtId and ArtIDSMVertrVerrechn are the string IDs whose names these two
        /// navigations carry. Assigning a different article object here does not rewrite those
        /// strings within this class.
        /// </summary>
        public virtual ArtikelDb Artikel_ArtMatrixHauptArtId { get; set; } = null!;
        public virtual ArtikelDb Artikel_ArtIDSMVertrVerrechn { get; set; } = null!;
    }
}
