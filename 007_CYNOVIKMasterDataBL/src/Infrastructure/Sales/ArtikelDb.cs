/*
 * Describes one row of the ARTIKEL table as a flat set of stored columns, followed by virtual
 * navigation properties to related rows. Three of those navigations point back to ArtikelDb
 * itself. The class has no behaviour, so consistency between its many fields must be kept by the
 * code that fills and saves it. Stored properties carry EntityFieldAttributeDB: the first group
 * passes the table name as TableNameCurrent and the larger later group as TableNameNew, while ID,
 * FirmaID, Gesperrt, Inaktiv and the audit fields pass none. Besides the four interfaces shared
 * with the other entity classes, it also implements IEntityWithRadixInaktivGesperrt.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Production;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
	public partial class ArtikelDb : IEntityWithCreateUpdateModify,IEntityWithFirmaID,IEntityWithID,IEntityWithUpdateCnt,IEntityWithRadixInaktivGesperrt
	{
		/// <summary>
		/// Every table-name argument in this class refers to this constant, so changing it here
		/// changes all of them together.
		/// </summary>
		public const string TABLENAME = "ARTIKEL";
		/// <summary>
		/// ID is the only property flagged as primary key. It starts as String.Empty, not null, on
		/// a new instance.
		/// </summary>
		[EntityFieldAttributeDB(PrimaryKey:true)]
		public string ID { get; set; } = String.Empty;
		[EntityFieldAttributeDB]
		public string FirmaID { get; set; } = String.Empty;
		/// <summary>
		/// MassID is the first of several unit keys. The unsuffixed Masseinheiten navigation sits
		/// beside it, while the other MasseinheitenDb navigations carry the name of their key after
		/// an underscore.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string MassID { get; set; } = String.Empty;
		/// <summary>
		/// ArtMerkID1 to ArtMerkID4 are four parallel string keys with no navigation in this class.
		/// Each starts empty.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string ArtMerkID1 { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string ArtMerkID2 { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string ArtMerkID3 { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string ArtMerkID4 { get; set; } = String.Empty;
		/// <summary>
		/// Each of the three account keys has its own KontenDb navigation whose suffix repeats the
		/// key name. Because the navigations share one type, the suffix is the only thing telling
		/// them apart.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string ErloesKontoID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string ErloesLizenzKontoID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string AufwandsKontoID { get; set; } = String.Empty;
		/// <summary>
		/// MwStID sits beside the unsuffixed MwStKodes navigation. EkMwStID further down has its
		/// own MwStKodes_EkMwStID navigation to the same type.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string MwStID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string HerstellID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string GefahrID { get; set; } = String.Empty;
		/// <summary>
		/// The length, width and height unit keys each have a matching MasseinheitenDb navigation.
		/// Their Umrechnung and Vorgabe doubles follow further down.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string ArtLaengeMassID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string ArtBreiteMassID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string ArtHoeheMassID { get; set; } = String.Empty;
		/// <summary>
		/// Kode, KodeAlt, SuchText, Barcode and SortierFeld are plain strings. Nothing in this
		/// class enforces uniqueness or a format on them.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string Kode { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string KodeAlt { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string SuchText { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string Barcode { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string SortierFeld { get; set; } = String.Empty;
		/// <summary>
		/// Seven BezNr ints follow, one for each kind of document in the name. All of them default
		/// to 0 on a new instance.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int ArtikelBezNr { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int AngebotBezNr { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int AuftragBezNr { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int LieferscheinBezNr { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int RechnungBezNr { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int BestellungBezNr { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int KatalogBezNr { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public bool LagerBewegung { get; set; }
		/// <summary>
		/// Artikeltyp and Bilanzaufteilung are raw ints with no enum in this class. Code reading
		/// them must know the allowed values itself.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int Artikeltyp { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int Bilanzaufteilung { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string Katalog { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string Modell { get; set; } = String.Empty;
		/// <summary>
		/// Ausschuss is a double, so a caller can store any fraction or a negative number. No range
		/// is checked here.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double Ausschuss { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string UNNummer { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string IntraGrpID { get; set; } = String.Empty;
		/// <summary>
		/// IntraUmrechnung is a double, while LifoFifoGrpUmrechnung further down is a decimal.
		/// Combining the two needs an explicit cast in C#.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double IntraUmrechnung { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string IntraUrsprungsLand { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int SummenFeld { get; set; }
		/// <summary>
		/// Seriennummer is a nullable bool, so it has three states: null, false and true. The SN
		/// settings that follow are non-nullable and start at false or 0.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public bool? Seriennummer { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int SNAutomatisch { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string SNVorspann { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public bool SNProduktionsNr { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int SNAusgang { get; set; }
		/// <summary>
		/// The three Umrechnung doubles and the three Vorgabe doubles below all start at 0.0. A
		/// caller dividing by one of them gets Infinity or NaN rather than an exception, because
		/// double division by zero does not throw.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double LaengeUmrechnung { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double BreiteUmrechnung { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double HoeheUmrechnung { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double LaengeVorgabe { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double BreiteVorgabe { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double HoeheVorgabe { get; set; }
		/// <summary>
		/// ABC, Statistik, Bemerkung and Auslaufartikel are the last columns tagged
		/// TableNameCurrent in the first group.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string ABC { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public bool Statistik { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string Bemerkung { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public bool Auslaufartikel { get; set; }
		/// <summary>
		/// Gesperrt is a nullable DateTime, not a bool, while Inaktiv is a plain bool; both pass no
		/// table name. Their names match IEntityWithRadixInaktivGesperrt. A null Gesperrt holds no
		/// date at all.
		/// </summary>
		[EntityFieldAttributeDB]
		public DateTime? Gesperrt { get; set; }
		[EntityFieldAttributeDB]
		public bool Inaktiv { get; set; }
		/// <summary>
		/// The audit dates and UpdateCnt are nullable, so they can be null before the first write.
		/// CreateUser and UpdateUser start empty.
		/// </summary>
		[EntityFieldAttributeDB]
		public DateTime? CreateDate { get; set; }
		[EntityFieldAttributeDB]
		public DateTime? UpdateDate { get; set; }
		[EntityFieldAttributeDB]
		public DateTime? ModifyDate { get; set; }
		[EntityFieldAttributeDB]
		public long? UpdateCnt { get; set; }
		[EntityFieldAttributeDB]
		public string CreateUser { get; set; } = String.Empty;
		[EntityFieldAttributeDB]
		public string UpdateUser { get; set; } = String.Empty;
		/// <summary>
		/// From here to the last scalar column, every property passes TableNameNew to the
		/// attribute.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew:TABLENAME)]
		public bool Verkauf { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool MatrixEbeneEKVK { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool MatrixNummerEKVK { get; set; }
		/// <summary>
		/// There are six cost keys for the Erloes and Aufwand sides. Only the two Koe keys have
		/// KostenebenenDb navigations; the Koa and Vts keys are plain strings.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ErloesKoaID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ErloesKoeID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ErloesVtsID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string AufwandKoaID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string AufwandKoeID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string AufwandVtsID { get; set; } = String.Empty;
		/// <summary>
		/// The two guarantee group keys are strings, and the matching GarantieHersteller and
		/// GarantieKunde values are ints that start at 0.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string HerstellerGarGrpID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string KundeGarGrpID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int GarantieHersteller { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int GarantieKunde { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string Attribut1 { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string Attribut2 { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int Farbe { get; set; }
		/// <summary>
		/// PackungMassID and StueckMassID have no navigation in this class. PackungUmrechnung is a
		/// double starting at 0.0.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string PackungMassID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string StueckMassID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double PackungUmrechnung { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool Pflanzenpass { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool StplMehrfachbelegung { get; set; }
		/// <summary>
		/// The PackStID keys Typ, Label, TypBeutel, TypPalette and TypInnenkarton each have a
		/// PackStueckTypenDb navigation with the same suffix. Renaming a key without renaming its
		/// navigation breaks that correspondence.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string PackStIDTyp { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string PackStIDLabel { get; set; } = String.Empty;
		/// <summary>
		/// MengeVPK and BeutelVPK are doubles, while the VPK factors in AngeboteStuecklistenDb are
		/// decimals.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double MengeVPK { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double BeutelVPK { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string AenderIndex { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int PreisEinheit { get; set; }
		/// <summary>
		/// MindestFakturierung and its Laenge, Breite and Hoehe variants are separate doubles. The
		/// class does not link them to the four Berechnen flags that follow.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double MindestFakturierung { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool TextArtikel { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string GefahrIDUNNummer { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string GefahrIDProduktkategorie { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string GefahrIDVerpackungsart { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double MindestFakturierungLaenge { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double MindestFakturierungBreite { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double MindestFakturierungHoehe { get; set; }
		/// <summary>
		/// StueckBerechnen, LaengeBerechnen, BreiteBerechnen and HoeheBerechnen are independent
		/// bools. Any combination, including all false, can be stored.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool StueckBerechnen { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool LaengeBerechnen { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool BreiteBerechnen { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool HoeheBerechnen { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool AutomEtiketten { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool DatenPruefungen { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string PackStIDTypBeutel { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double KonditionierungProzent { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int KontrolleVerfuegbarkeit { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int KontrolleReservierung { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int SNKontrolleAlsSperre { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool KalenderManuell { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ExternKey { get; set; } = String.Empty;
		/// <summary>
		/// ErloesZktrID and AufwandZktrID each map to a ZusatzkostentraegerDb navigation with the
		/// matching suffix.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ErloesZktrID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string AufwandZktrID { get; set; } = String.Empty;
		/// <summary>
		/// BewertungPunkte and BewertungAnzahl are separate longs that both start at 0. Long
		/// division truncates, so 45 over 10 gives 4, and dividing by a zero count throws
		/// DivideByZeroException.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public long BewertungPunkte { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public long BewertungAnzahl { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int AnzahlBeutelJeDrehteller { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool MwStIDFix { get; set; }
		/// <summary>
		/// There are three TeuZu sets. TeuZuID, TeuZuID2 and TeuZuID3 each come with weight, weight
		/// unit, unit key and quantity unit fields, but the first set's unit key is named
		/// ArtTeuZuMassID. Only ArtTeuZuMassID has a MasseinheitenDb navigation.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string TeuZuID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int TeuZuMengenEinheit { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ArtTeuZuMassID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double TeuZuGewicht { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int TeuZuGewichtEinheit { get; set; }
		/// <summary>
		/// LifoFifoGrpArtID refers to another article through the Artikel_LifoFifoGrpArtID
		/// navigation. Nothing here stops it from naming this same article's ID.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string LifoFifoGrpArtID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public decimal LifoFifoGrpUmrechnung { get; set; }
		/// <summary>
		/// MassID2 has its own MasseinheitenDb navigation, Masseinheiten_MassID2, separate from the
		/// one beside MassID.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string MassID2 { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string GefahrIDTunnelKode { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int IntraArtBewegung { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int TypLagerBuchungProd { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool TextImmerInFolgeDok { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string GefahrIDBefoerderKategorie { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool GarantieBisAufVaterSN { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string SdbID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool ImportArtikel { get; set; }
		/// <summary>
		/// The SMVertr columns are spread through the rest of the class as doubles, ints and a
		/// string. They share a prefix but have no grouping type.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double SMVertrKalkFaktor { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double TeuZu2Gewicht { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int TeuZu2GewichtEinheit { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string TeuZu2MassID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int TeuZu2MengenEinheit { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double TeuZu3Gewicht { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int TeuZu3GewichtEinheit { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string TeuZu3MassID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int TeuZu3MengenEinheit { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string TeuZuID2 { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string TeuZuID3 { get; set; } = String.Empty;
		/// <summary>
		/// Toner is a plain int here, whereas AngeboteStuecklistenDb stores TonerEingebaut as a
		/// nullable bool.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int Toner { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string Sortierung { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string Gruppierung { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int PreissuchePerPreisMatrix { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool ProdBuchungUeberProdStpl { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool AusschussBuchen { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string PackStIDTypPalette { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double AnzKartoneProPalette { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string PackStIDTypInnenkarton { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double MengeProInnenkarton { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string BemerkungVerp { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string BemerkungVerp2 { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int SMVertrEinheiten { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string Zeichnung { get; set; } = String.Empty;
		/// <summary>
		/// ZeichnungAenderung is nullable, so an article can have a Zeichnung string with no change
		/// date.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public DateTime? ZeichnungAenderung { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ABCStellplatz { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool LagerAusgangManuell { get; set; }
		/// <summary>
		/// ArtMatrixHauptArtId ends in Id rather than ID, and its navigation
		/// Artikel_ArtMatrixHauptArtId keeps that spelling. Any code matching names by string must
		/// use it as written.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ArtMatrixHauptArtId { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ArtMatrixMerkWertId1 { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ArtMatrixMerkWertId2 { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int MatrixTyp { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string BstDrtID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool DirektVerpZul { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int TextTCNr { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool RetourZulassen { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double KapJeArbTag { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool AutoUmbuchung { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int PlanungMaxLagerzeit { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int StellplaetzeSortierung { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool AutoZubuchung { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int StuTyp { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool SNStandard { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int SNKontrolleAlsSperreEk { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int ReverseChargeInland { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool SNHistory { get; set; }
		/// <summary>
		/// CodiceTipo and CodiceValore are free strings with no length or value check in this
		/// class.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string CodiceTipo { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string CodiceValore { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int SMVertrAbrechn { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ZaehlTypIDSMVertrAbrechn { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double UmrechnSMVertrAbrechn { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool SortimentGesperrt { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int TeuZuFuer { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int VertrBewAktTyp { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ITscopePuid { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ITscopeDeeplink { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int BeschrAufVaterArtUebertrag { get; set; }
		/// <summary>
		/// The UnterSN settings combine a string definition, int counter settings, a date format
		/// string and three bool checks. None of them are validated against each other here.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string UnterSNEtiketTypID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool UnterSNPruefungNotwendig { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string DefinitionUnterSN { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int UnterSNZaehlerArt { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int UnterSNZaehlerLaenge { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string UnterSNFormatDatum { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool UnterSNGewichtskontrolle { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool UnterSNGegenScan { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool Hinw4VertrPauschInVKDok { get; set; }
		/// <summary>
		/// EkMwStID is separate from MwStID and has its own MwStKodes_EkMwStID navigation, so the
		/// two can point to different MwStKodesDb rows.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string EkMwStID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int AbgrenzungMonate { get; set; }
		/// <summary>
		/// ArtIDSMVertrVerrechn is the third key that refers back to ArtikelDb, through
		/// Artikel_ArtIDSMVertrVerrechn.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ArtIDSMVertrVerrechn { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double MindestBestellMengeVerkauf { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool VorschlagKomplettlieferung { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int SMVertrOIBezNr { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int SMVertrMIBezNr { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int SMVertrIPBezNr { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int SMVertrSZBezNr { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int Hinw4VerknKunLiefVertr { get; set; }
		/// <summary>
		/// COPMapID is a non-nullable long, so an article without one reads as 0.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public long COPMapID { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string COPUrl { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int Stundenpaket { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int SmVertripzkBezNr { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string CsRcProductID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int SMVertrPEVBezNr { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int SMVertrArtPeriode { get; set; }
		/// <summary>
		/// FuerStlSperren is nullable, unlike most flags in this class, so null is different from
		/// false.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool? FuerStlSperren { get; set; }
		/// <summary>
		/// SMVERTRSTANDLAUFZEITMONAT is all upper case, unlike its neighbours. Code that refers to
		/// it by name must use this exact spelling.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int SMVERTRSTANDLAUFZEITMONAT { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool AusOrientPreisAusschliess { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int ReverseChargeInlandLettera { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ExternalApiArtID { get; set; } = String.Empty;
		/// <summary>
		/// ExternalApiID is a nullable int, while its companion ExternalApiArtID is a string that
		/// defaults to empty.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int? ExternalApiID { get; set; }
		/// <summary>
		/// Navigation properties have no EntityFieldAttributeDB and no initializer, so they stay
		/// null until loaded or assigned. Because they are virtual, EF Core lazy-loading proxies
		/// can override them when that feature is enabled.
		/// </summary>
		public virtual MasseinheitenDb Masseinheiten { get; set; }
		/// <summary>
		/// There are three KontenDb navigations, told apart only by the account key names in their
		/// suffixes.
		/// </summary>
		public virtual KontenDb Konten_ErloesKontoID { get; set; }
		public virtual KontenDb Konten_ErloesLizenzKontoID { get; set; }
		public virtual KontenDb Konten_AufwandsKontoID { get; set; }
		public virtual MwStKodesDb MwStKodes { get; set; }
		public virtual MasseinheitenDb Masseinheiten_ArtLaengeMassID { get; set; }
		public virtual MasseinheitenDb Masseinheiten_ArtBreiteMassID { get; set; }
		public virtual MasseinheitenDb Masseinheiten_ArtHoeheMassID { get; set; }
		/// <summary>
		/// Only the two Koe cost keys have navigations; the other cost keys do not.
		/// </summary>
		public virtual KostenebenenDb Kostenebenen_ErloesKoeID { get; set; }
		public virtual KostenebenenDb Kostenebenen_AufwandKoeID { get; set; }
		/// <summary>
		/// The PackStueckTypenDb navigations here and further down cover five keys in total, each
		/// named after its key.
		/// </summary>
		public virtual PackStueckTypenDb PackStueckTypen_PackStIDTyp { get; set; }
		public virtual PackStueckTypenDb PackStueckTypen_PackStIDLabel { get; set; }
		public virtual PackStueckTypenDb PackStueckTypen_PackStIDTypBeutel { get; set; }
		public virtual ZusatzkostentraegerDb Zusatzkostentraeger_ErloesZktrID { get; set; }
		public virtual ZusatzkostentraegerDb Zusatzkostentraeger_AufwandZktrID { get; set; }
		public virtual MasseinheitenDb Masseinheiten_ArtTeuZuMassID { get; set; }
		/// <summary>
		/// Artikel_LifoFifoGrpArtID, Artikel_ArtMatrixHauptArtId and Artikel_ArtIDSMVertrVerrechn
		/// return ArtikelDb again. A recursive walk or serializer following loaded navigations can
		/// therefore come back to the same article; Newtonsoft.Json with default settings throws on
		/// such a self-referencing loop.
		/// </summary>
		public virtual ArtikelDb Artikel_LifoFifoGrpArtID { get; set; }
		public virtual MasseinheitenDb Masseinheiten_MassID2 { get; set; }
		public virtual PackStueckTypenDb PackStueckTypen_PackStIDTypPalette { get; set; }
		public virtual PackStueckTypenDb PackStueckTypen_PackStIDTypInnenkarton { get; set; }
		public virtual ArtikelDb Artikel_ArtMatrixHauptArtId { get; set; }
		public virtual MwStKodesDb MwStKodes_EkMwStID { get; set; }
		public virtual ArtikelDb Artikel_ArtIDSMVertrVerrechn { get; set; }
		/// <summary>
		/// Property initializers run before this empty body, so every instance starts with empty
		/// strings, zeroed numbers and null nullable fields.
		/// </summary>
		public ArtikelDb()
		{
		}
	}
}
