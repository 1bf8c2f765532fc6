/*
 * Entity class for one ArtikelDb row, a flat set of get/set properties with no logic. It holds
 * string ID and reference columns, int, double, long, decimal and bool settings, a few nullable
 * values, and the shared audit block, with virtual navigations at the end to MasseinheitenDb rows
 * and to other ArtikelDb rows. Beyond the interfaces it shares with the other entities, it also
 * implements IEntityWithRadixInaktivGesperrt, which goes with its Inaktiv and Gesperrt members.
 * The class has no mapping attributes, so keys, column types and relationships come from
 * conventions or from the EF model configuration.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production;

public class ArtikelDb: IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    /// <summary>
    /// MassID and MassID2 are plain string IDs. The navigations Masseinheiten and
    /// Masseinheiten_MassID2 near the end carry the matching MasseinheitenDb rows, and this class
    /// does not check that each ID and its navigation agree.
    /// </summary>
    public string MassID { get; set; }
    /// <summary>
    /// ArtMerkID1 to ArtMerkID4 have no navigation property, and neither do ErloesKontoID, MwStID,
    /// HerstellID and most other ...ID strings here, so the rows they reference can only be loaded
    /// by a separate query on the ID.
    /// </summary>
    public string ArtMerkID1 { get; set; }
    public string ArtMerkID2 { get; set; }
    public string ArtMerkID3 { get; set; }
    public string ArtMerkID4 { get; set; }
    public string ErloesKontoID { get; set; }
    public string ErloesLizenzKontoID { get; set; }
    public string AufwandsKontoID { get; set; }
    public string MwStID { get; set; }
    public string HerstellID { get; set; }
    public string GefahrID { get; set; }
    /// <summary>
    /// Laenge, Breite and Hoehe each recur in a matching group: a unit ID (ArtLaengeMassID and its
    /// siblings, each with a Masseinheiten_ navigation), an Umrechnung factor, a Vorgabe value, a
    /// MindestFakturierung value and a Berechnen flag. A change to one dimension's group meets the
    /// same shape in the other two.
    /// </summary>
    public string ArtLaengeMassID { get; set; }
    public string ArtBreiteMassID { get; set; }
    public string ArtHoeheMassID { get; set; }
    public string Kode { get; set; }
    public string KodeAlt { get; set; }
    public string SuchText { get; set; }
    public string Barcode { get; set; }
    public string SortierFeld { get; set; }
    /// <summary>
    /// Every non-nullable int, double, long, decimal and bool in this class, the BezNr ints
    /// included, starts at 0 or false on a new object, so a new article carries those values until
    /// they are assigned.
    /// </summary>
    public int ArtikelBezNr { get; set; }
    public int AngebotBezNr { get; set; }
    public int AuftragBezNr { get; set; }
    public int LieferscheinBezNr { get; set; }
    public int RechnungBezNr { get; set; }
    public int BestellungBezNr { get; set; }
    public int KatalogBezNr { get; set; }
    public bool LagerBewegung { get; set; }
    public int Artikeltyp { get; set; }
    public int Bilanzaufteilung { get; set; }
    public string Katalog { get; set; }
    public string Modell { get; set; }
    public double Ausschuss { get; set; }
    public string UNNummer { get; set; }
    public string IntraGrpID { get; set; }
    public double IntraUmrechnung { get; set; }
    public string IntraUrsprungsLand { get; set; }
    public int SummenFeld { get; set; }
    /// <summary>
    /// Seriennummer is a bool? and so has three states: null is distinct from false, and code
    /// reading it must handle the null case. FuerStlSperren is the only other nullable bool here.
    /// </summary>
    public bool? Seriennummer { get; set; }
    /// <summary>
    /// SNAutomatisch is an int here, while ArbeitsScheineDb.SNAutomatisch is a bool, so a value
    /// cannot be copied between the two without an explicit conversion.
    /// </summary>
    public int SNAutomatisch { get; set; }
    public string SNVorspann { get; set; }
    public bool SNProduktionsNr { get; set; }
    public int SNAusgang { get; set; }
    public double LaengeUmrechnung { get; set; }
    public double BreiteUmrechnung { get; set; }
    public double HoeheUmrechnung { get; set; }
    public double LaengeVorgabe { get; set; }
    public double BreiteVorgabe { get; set; }
    public double HoeheVorgabe { get; set; }
    public string ABC { get; set; }
    public bool Statistik { get; set; }
    public string Bemerkung { get; set; }
    public bool Auslaufartikel { get; set; }
    /// <summary>
    /// Gesperrt is a nullable DateTime rather than a flag, while Inaktiv is a bool. Both go with
    /// IEntityWithRadixInaktivGesperrt, so a reader sees null or a timestamp for one and true or
    /// false for the other.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    /// <summary>
    /// The audit block (CreateDate, UpdateDate, ModifyDate, UpdateCnt, CreateUser, UpdateUser) has
    /// the same names and types in every entity class shown. ProtokollDbConfiguration marks
    /// UpdateCnt as a concurrency token for ProtokollDb; nothing in this class does the same for
    /// ArtikelDb.
    /// </summary>
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public bool Verkauf { get; set; }
    public bool MatrixEbeneEKVK { get; set; }
    public bool MatrixNummerEKVK { get; set; }
    public string ErloesKoaID { get; set; }
    public string ErloesKoeID { get; set; }
    public string ErloesVtsID { get; set; }
    public string AufwandKoaID { get; set; }
    public string AufwandKoeID { get; set; }
    public string AufwandVtsID { get; set; }
    public string HerstellerGarGrpID { get; set; }
    public string KundeGarGrpID { get; set; }
    public int GarantieHersteller { get; set; }
    public int GarantieKunde { get; set; }
    public string Attribut1 { get; set; }
    public string Attribut2 { get; set; }
    public int Farbe { get; set; }
    public string PackungMassID { get; set; }
    public string StueckMassID { get; set; }
    public double PackungUmrechnung { get; set; }
    public bool Pflanzenpass { get; set; }
    public bool StplMehrfachbelegung { get; set; }
    public string PackStIDTyp { get; set; }
    public string PackStIDLabel { get; set; }
    public double MengeVPK { get; set; }
    public double BeutelVPK { get; set; }
    public string AenderIndex { get; set; }
    public int PreisEinheit { get; set; }
    public double MindestFakturierung { get; set; }
    public bool TextArtikel { get; set; }
    public string GefahrIDUNNummer { get; set; }
    public string GefahrIDProduktkategorie { get; set; }
    public string GefahrIDVerpackungsart { get; set; }
    public double MindestFakturierungLaenge { get; set; }
    public double MindestFakturierungBreite { get; set; }
    public double MindestFakturierungHoehe { get; set; }
    public bool StueckBerechnen { get; set; }
    public bool LaengeBerechnen { get; set; }
    public bool BreiteBerechnen { get; set; }
    public bool HoeheBerechnen { get; set; }
    public bool AutomEtiketten { get; set; }
    public bool DatenPruefungen { get; set; }
    public string PackStIDTypBeutel { get; set; }
    public double KonditionierungProzent { get; set; }
    public int KontrolleVerfuegbarkeit { get; set; }
    public int KontrolleReservierung { get; set; }
    public int SNKontrolleAlsSperre { get; set; }
    public bool KalenderManuell { get; set; }
    public string ExternKey { get; set; }
    public string ErloesZktrID { get; set; }
    public string AufwandZktrID { get; set; }
    public long BewertungPunkte { get; set; }
    public long BewertungAnzahl { get; set; }
    public int AnzahlBeutelJeDrehteller { get; set; }
    public bool MwStIDFix { get; set; }
    /// <summary>
    /// The TeuZu settings come in three sets with uneven names. The first set is TeuZuID,
    /// TeuZuMengenEinheit, ArtTeuZuMassID, TeuZuGewicht and TeuZuGewichtEinheit; the other two use
    /// TeuZuID2 with TeuZu2... and TeuZuID3 with TeuZu3.... Only ArtTeuZuMassID has a navigation.
    /// </summary>
    public string TeuZuID { get; set; }
    public int TeuZuMengenEinheit { get; set; }
    public string ArtTeuZuMassID { get; set; }
    public double TeuZuGewicht { get; set; }
    public int TeuZuGewichtEinheit { get; set; }
    public string LifoFifoGrpArtID { get; set; }
    /// <summary>
    /// LifoFifoGrpUmrechnung is a decimal, while the other Umrechnung factors are double. Decimal
    /// keeps base-ten fractions exact: 0.1 + 0.2 is exactly 0.3 as decimal but 0.30000000000000004
    /// as double. Mixing it with doubles therefore needs an explicit cast.
    /// </summary>
    public decimal LifoFifoGrpUmrechnung { get; set; }
    public string MassID2 { get; set; }
    public string GefahrIDTunnelKode { get; set; }
    public int IntraArtBewegung { get; set; }
    public int TypLagerBuchungProd { get; set; }
    public bool TextImmerInFolgeDok { get; set; }
    public string GefahrIDBefoerderKategorie { get; set; }
    public bool GarantieBisAufVaterSN { get; set; }
    public string SdbID { get; set; }
    public bool ImportArtikel { get; set; }
    public double SMVertrKalkFaktor { get; set; }
    public double TeuZu2Gewicht { get; set; }
    public int TeuZu2GewichtEinheit { get; set; }
    public string TeuZu2MassID { get; set; }
    public int TeuZu2MengenEinheit { get; set; }
    public double TeuZu3Gewicht { get; set; }
    public int TeuZu3GewichtEinheit { get; set; }
    public string TeuZu3MassID { get; set; }
    public int TeuZu3MengenEinheit { get; set; }
    public string TeuZuID2 { get; set; }
    public string TeuZuID3 { get; set; }  
    public int Toner { get; set; }
    public string Sortierung { get; set; }
    public string Gruppierung { get; set; }
    public int PreissuchePerPreisMatrix { get; set; }
    public bool ProdBuchungUeberProdStpl { get; set; }
    public bool AusschussBuchen { get; set; }
    public string PackStIDTypPalette { get; set; }
    public double AnzKartoneProPalette { get; set; }
    public string PackStIDTypInnenkarton { get; set; }
    public double MengeProInnenkarton { get; set; }
    public string BemerkungVerp { get; set; }
    public string BemerkungVerp2 { get; set; }
    public int SMVertrEinheiten { get; set; }
    public string Zeichnung { get; set; }
    public DateTime? ZeichnungAenderung { get; set; }
    public string ABCStellplatz { get; set; }
    public bool LagerAusgangManuell { get; set; }
    public string ArtMatrixHauptArtId { get; set; }
    public string ArtMatrixMerkWertId1 { get; set; }
    public string ArtMatrixMerkWertId2 { get; set; }
    public int MatrixTyp { get; set; }
    public string BstDrtID { get; set; }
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
    public string CodiceTipo { get; set; }
    public string CodiceValore { get; set; }
    public int SMVertrAbrechn { get; set; }
    public string ZaehlTypIDSMVertrAbrechn { get; set; }
    public double UmrechnSMVertrAbrechn { get; set; }
    public bool SortimentGesperrt { get; set; }
    public int TeuZuFuer { get; set; }
    public int VertrBewAktTyp { get; set; }
    public string ITscopePuid { get; set; }
    public string ITscopeDeeplink { get; set; }
    public int BeschrAufVaterArtUebertrag { get; set; }
    public string UnterSNEtiketTypID { get; set; }
    public bool UnterSNPruefungNotwendig { get; set; }
    public string DefinitionUnterSN { get; set; }
    public int UnterSNZaehlerArt { get; set; }
    public int UnterSNZaehlerLaenge { get; set; }
    public string UnterSNFormatDatum { get; set; }
    public bool UnterSNGewichtskontrolle { get; set; }
    public bool UnterSNGegenScan { get; set; }
    public bool Hinw4VertrPauschInVKDok { get; set; }
    public string EkMwStID { get; set; }
    public int AbgrenzungMonate { get; set; }
    public string ArtIDSMVertrVerrechn { get; set; }
    public double MindestBestellMengeVerkauf { get; set; }
    public bool VorschlagKomplettlieferung { get; set; }
    public int SMVertrOIBezNr { get; set; }
    public int SMVertrMIBezNr { get; set; }
    public int SMVertrIPBezNr { get; set; }
    public int SMVertrSZBezNr { get; set; }
    public int Hinw4VerknKunLiefVertr { get; set; }
    public long COPMapID { get; set; }
    public string COPUrl { get; set; }
    public int Stundenpaket { get; set; }
    public int SmVertripzkBezNr { get; set; }
    public string CsRcProductID { get; set; }
    public int SMVertrPEVBezNr { get; set; }
    public int SMVertrArtPeriode { get; set; }
    public bool? FuerStlSperren { get; set; }
    /// <summary>
    /// By EF convention, the all-capitals SMVERTRSTANDLAUFZEITMONAT is used as the column name
    /// unless configuration renames it, so renaming the property changes the mapped column.
    /// </summary>
    public int SMVERTRSTANDLAUFZEITMONAT { get; set; }
    public bool AusOrientPreisAusschliess { get; set; }
    public int ReverseChargeInlandLettera { get; set; }
    public string ExternalApiArtID { get; set; }
    /// <summary>
    /// ExternalApiID is an int?, so null (no value stored) is distinct from 0; ExternalApiArtID
    /// beside it is a string.
    /// </summary>
    public int? ExternalApiID { get; set; }
    /// <summary>
    /// These virtual navigations stay null until EF loads them, for example through Include or
    /// explicit loading. Lazy-loading proxies, if the context enables them, can also load them by
    /// overriding the virtual getters.
    /// </summary>
    public virtual MasseinheitenDb Masseinheiten { get; set; }
    public virtual MasseinheitenDb Masseinheiten_ArtLaengeMassID { get; set; }
    public virtual MasseinheitenDb Masseinheiten_ArtBreiteMassID { get; set; }
    public virtual MasseinheitenDb Masseinheiten_ArtHoeheMassID { get; set; }
    public virtual MasseinheitenDb Masseinheiten_ArtTeuZuMassID { get; set; }
    /// <summary>
    /// Artikel_LifoFifoGrpArtID, Artikel_ArtMatrixHauptArtId and Artikel_ArtIDSMVertrVerrechn point
    /// from an article to other ArtikelDb rows. Each is named after the string property
    /// LifoFifoGrpArtID, ArtMatrixHauptArtId or ArtIDSMVertrVerrechn.
    /// </summary>
    public virtual ArtikelDb Artikel_LifoFifoGrpArtID { get; set; }
    public virtual MasseinheitenDb Masseinheiten_MassID2 { get; set; }
    public virtual ArtikelDb Artikel_ArtMatrixHauptArtId { get; set; }
    public virtual ArtikelDb Artikel_ArtIDSMVertrVerrechn { get; set; }
}
