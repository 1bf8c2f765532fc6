/*
 * Maps one article master row as a flat set of properties. These are string IDs pointing at other
 * tables, int and bool settings, double quantities and factors, a few decimals and nullable audit
 * fields. Virtual navigation properties at the end hold the related rows once they are loaded. The
 * class has no logic or validation, so any rule about valid combinations lives outside it. Other
 * entity classes in this namespace point back at it through their own Artikel navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

/// <summary>
/// ArtikelDb is the only class here that implements the fifth interface. Its name lines up with the
/// Inaktiv bool and the Gesperrt nullable date below.
/// </summary>
public class ArtikelDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    /// <summary>
    /// `= null!` only silences the nullable warning. A new ArtikelDb() holds null in every such
    /// string and navigation until something assigns it, so nothing here guarantees these IDs are
    /// set.
    /// </summary>
    public string ID { get; set; } = null!;

    public string FirmaID { get; set; } = null!;

    /// <summary>
    /// This is the main unit ID, and its loaded row is Masseinheiten. MassID2 further down pairs
    /// with Masseinheiten_MassID2 in the same way.
    /// </summary>
    public string MassID { get; set; } = null!;

    public string ArtMerkID1 { get; set; } = null!;

    public string ArtMerkID2 { get; set; } = null!;

    public string ArtMerkID3 { get; set; } = null!;

    public string ArtMerkID4 { get; set; } = null!;

    /// <summary>
    /// These account IDs, like MwStID and GefahrID, are plain strings with no navigation in this
    /// class. Turning them into rows needs a separate lookup.
    /// </summary>
    public string ErloesKontoID { get; set; } = null!;

    public string ErloesLizenzKontoID { get; set; } = null!;

    public string AufwandsKontoID { get; set; } = null!;

    public string MwStID { get; set; } = null!;

    public string HerstellID { get; set; } = null!;

    public string GefahrID { get; set; } = null!;

    /// <summary>
    /// Length, width and height each have a unit ID here, plus a double conversion factor and a
    /// double default further down. Each unit loads through Masseinheiten_ArtLaengeMassID,
    /// Masseinheiten_ArtBreiteMassID or Masseinheiten_ArtHoeheMassID.
    /// </summary>
    public string ArtLaengeMassID { get; set; } = null!;

    public string ArtBreiteMassID { get; set; } = null!;

    public string ArtHoeheMassID { get; set; } = null!;

    public string Kode { get; set; } = null!;

    public string KodeAlt { get; set; } = null!;

    public string SuchText { get; set; } = null!;

    public string Barcode { get; set; } = null!;

    public string SortierFeld { get; set; } = null!;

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

    public string Katalog { get; set; } = null!;

    public string Modell { get; set; } = null!;

    public double Ausschuss { get; set; }

    public string UNNummer { get; set; } = null!;

    public string IntraGrpID { get; set; } = null!;

    public double IntraUmrechnung { get; set; }

    public string IntraUrsprungsLand { get; set; } = null!;

    public int SummenFeld { get; set; }

    /// <summary>
    /// This is a nullable bool, so it has three states. Test it with == true, because using a bool?
    /// directly as an if condition does not compile.
    /// </summary>
    public bool? Seriennummer { get; set; }

    public int SNAutomatisch { get; set; }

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
    /// Gesperrt is a nullable date rather than a flag, so null means no value is set. Inaktiv next
    /// to it is a plain bool and is always either true or false.
    /// </summary>
    public DateTime? Gesperrt { get; set; }

    public bool Inaktiv { get; set; }

    /// <summary>
    /// The audit fields are all nullable. UpdateCnt starts as null rather than 0, and in C# null +
    /// 1 is still null, so any code that counts up from it has to handle that.
    /// </summary>
    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string? CreateUser { get; set; }

    public string? UpdateUser { get; set; }

    public bool Verkauf { get; set; }

    public bool MatrixEbeneEKVK { get; set; }

    public bool MatrixNummerEKVK { get; set; }

    public string ErloesKoaID { get; set; } = null!;

    public string ErloesKoeID { get; set; } = null!;

    public string ErloesVtsID { get; set; } = null!;

    public string AufwandKoaID { get; set; } = null!;

    public string AufwandKoeID { get; set; } = null!;

    public string AufwandVtsID { get; set; } = null!;

    /// <summary>
    /// These two guarantee-group IDs pair with GarantieGruppen_HerstellerGarGrpID and
    /// GarantieGruppen_KundeGarGrpID. Both navigations share one target type, and only the suffix
    /// tells them apart.
    /// </summary>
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
    /// BewertungPunkte and BewertungAnzahl are both long. Dividing one by the other is integer
    /// division (7 / 2 gives 3) and throws when the divisor is 0.
    /// </summary>
    public long BewertungPunkte { get; set; }

    public long BewertungAnzahl { get; set; }

    public int AnzahlBeutelJeDrehteller { get; set; }

    public bool MwStIDFix { get; set; }

    /// <summary>
    /// TeuZuID, TeuZuID2 and TeuZuID3 each come with their own weight, weight unit, unit ID and
    /// quantity unit fields. Only ArtTeuZuMassID has a navigation.
    /// </summary>
    public string TeuZuID { get; set; } = null!;

    public int TeuZuMengenEinheit { get; set; }

    public string ArtTeuZuMassID { get; set; } = null!;

    public double TeuZuGewicht { get; set; }

    public int TeuZuGewichtEinheit { get; set; }

    public string LifoFifoGrpArtID { get; set; } = null!;

    /// <summary>
    /// This is a decimal, while the conversion factors elsewhere are double. C# does not mix the
    /// two implicitly, so multiplying it by LaengeUmrechnung needs an explicit cast.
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

    public DateTime? ZeichnungAenderung { get; set; }

    public string ABCStellplatz { get; set; } = null!;

    public bool LagerAusgangManuell { get; set; }

    /// <summary>
    /// This is a self-reference, reached as Artikel_ArtMatrixHauptArtId.
    /// </summary>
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

    public string ITscopePuid { get; set; } = null!;

    public string ITscopeDeeplink { get; set; } = null!;

    public int BeschrAufVaterArtUebertrag { get; set; }

    public string UnterSNEtiketTypID { get; set; } = null!;

    public bool UnterSNPruefungNotwendig { get; set; }

    public string DefinitionUnterSN { get; set; } = null!;

    public int UnterSNZaehlerArt { get; set; }

    public int UnterSNZaehlerLaenge { get; set; }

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

    public string COPUrl { get; set; } = null!;

    public int Stundenpaket { get; set; }

    public int SmVertripzkBezNr { get; set; }

    public string CsRcProductID { get; set; } = null!;

    public int SMVertrPEVBezNr { get; set; }

    public int SMVertrArtPeriode { get; set; }

    /// <summary>
    /// This is a nullable bool like Seriennummer, so null is a third state separate from false.
    /// </summary>
    public bool? FuerStlSperren { get; set; }

    public int SMVERTRSTANDLAUFZEITMONAT { get; set; }

    public bool AusOrientPreisAusschliess { get; set; }

    public int ReverseChargeInlandLettera { get; set; }

    /// <summary>
    /// These two are the only nullable ID pair in the class. A row without them gives null, not an
    /// empty string or 0.
    /// </summary>
    public string? ExternalApiArtID { get; set; }

    public int? ExternalApiID { get; set; }

    /// <summary>
    /// Navigations are virtual, so a subclass can override them. Their types are non-nullable but
    /// they start as null!, so an unloaded related row still reads as null at run time.
    /// </summary>
    public virtual MasseinheitenDb Masseinheiten { get; set; } = null!;

    public virtual HerstellerDb Hersteller { get; set; } = null!;

    public virtual MasseinheitenDb Masseinheiten_ArtLaengeMassID { get; set; } = null!;

    public virtual MasseinheitenDb Masseinheiten_ArtBreiteMassID { get; set; } = null!;

    public virtual MasseinheitenDb Masseinheiten_ArtHoeheMassID { get; set; } = null!;

    public virtual IntrastatgruppenDb Intrastatgruppen { get; set; } = null!;

    public virtual GarantieGruppenDb GarantieGruppen_HerstellerGarGrpID { get; set; } = null!;

    public virtual GarantieGruppenDb GarantieGruppen_KundeGarGrpID { get; set; } = null!;

    public virtual MasseinheitenDb Masseinheiten_ArtTeuZuMassID { get; set; } = null!;

    /// <summary>
    /// ArtikelDb refers to itself here, in Artikel_ArtMatrixHauptArtId and in
    /// Artikel_ArtIDSMVertrVerrechn. Nothing in the class stops these chains from leading back to
    /// the starting article.
    /// </summary>
    public virtual ArtikelDb Artikel_LifoFifoGrpArtID { get; set; } = null!;

    public virtual MasseinheitenDb Masseinheiten_MassID2 { get; set; } = null!;

    public virtual ArtikelDb Artikel_ArtMatrixHauptArtId { get; set; } = null!;

    public virtual ArtikelDb Artikel_ArtIDSMVertrVerrechn { get; set; } = null!;
}
