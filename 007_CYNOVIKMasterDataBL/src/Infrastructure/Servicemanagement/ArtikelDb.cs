/*
 * Maps each row of the Artikel table to an Entity Framework Core entity whose members are plain
 * auto-properties with no logic. Scalar properties carry the column values, many of them string
 * keys to rows of other tables. The virtual properties at the end expose some of those keys as
 * navigations to MasseinheitenDb, GarantieGruppenDb and other ArtikelDb rows. Nothing here
 * validates or derives a value, so any range or combination rule for these fields has to be kept
 * by the code that fills and saves the objects. A freshly constructed instance has null strings,
 * zero numbers and false flags.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{    
    /// <summary>
    /// EF Core's Table attribute binds the class to the Artikel table, so by convention each
    /// property below maps to a column of the same name unless configured otherwise; SequenceName
    /// is the JalraRo attribute that names DTArtikel_seq for this entity.
    /// </summary>
    [Table("Artikel")]
    [SequenceName("DTArtikel_seq")]
    public class ArtikelDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        #region Erstellung/Änderung
        /// <summary>
        /// The key is a string, so it compares and sorts as text rather than as a number; the three
        /// ArtikelDb navigations at the end lead to other rows of this same table.
        /// </summary>
        public string ID { get; set; }
        public string FirmaID { get; set; }
        /// <summary>
        /// Six MasseinheitenDb navigations are declared below: five carry the name of their key
        /// property (ArtLaengeMassID, ArtBreiteMassID, ArtHoeheMassID, ArtTeuZuMassID, MassID2),
        /// and the sixth, Masseinheiten, carries none; PackungMassID, StueckMassID, TeuZu2MassID
        /// and TeuZu3MassID have no navigation at all.
        /// </summary>
        public string MassID { get; set; }
        /// <summary>
        /// The four ArtMerkID slots are independent strings without navigations; a slot left unset
        /// on a new instance is null.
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
        public string ArtLaengeMassID { get; set; }
        public string ArtBreiteMassID { get; set; }
        public string ArtHoeheMassID { get; set; }
        public string Kode { get; set; }
        public string KodeAlt { get; set; }
        public string SuchText { get; set; }
        public string Barcode { get; set; }
        public string SortierFeld { get; set; }
        /// <summary>
        /// The seven *BezNr values are non-nullable ints, so an unset one is stored as 0 rather
        /// than null.
        /// </summary>
        public int ArtikelBezNr { get; set; }
        public int AngebotBezNr { get; set; }
        public int AuftragBezNr { get; set; }
        public int LieferscheinBezNr { get; set; }
        public int RechnungBezNr { get; set; }
        public int BestellungBezNr { get; set; }
        public int KatalogBezNr { get; set; }
        /// <summary>
        /// A non-nullable bool like this one cannot receive a database null; if the column held
        /// null, EF Core would throw while materializing the row.
        /// </summary>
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
        /// Seriennummer is one of only two bool? properties here, the other being FuerStlSperren,
        /// so it has three states (null, false, true), and readers must handle null, e.g. by
        /// testing Seriennummer == true.
        /// </summary>
        public bool? Seriennummer { get; set; }
        public int SNAutomatisch { get; set; }
        public string SNVorspann { get; set; }
        public bool SNProduktionsNr { get; set; }
        public int SNAusgang { get; set; }
        /// <summary>
        /// Laenge, Breite and Hoehe are kept as parallel sets: each has a unit key
        /// (ArtLaenge/Breite/HoeheMassID), an Umrechnung factor, a Vorgabe value, a
        /// MindestFakturierung* value and a *Berechnen flag.
        /// </summary>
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
        /// Gesperrt and Inaktiv are separate states: Gesperrt is a nullable timestamp and Inaktiv a
        /// plain flag, so either can be set without the other.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        /// <summary>
        /// The audit fields (CreateDate, UpdateDate, ModifyDate, UpdateCnt, CreateUser, UpdateUser)
        /// are plain settable properties that nothing in this class fills or increments; UpdateCnt
        /// is nullable, so a new row starts with null rather than 0.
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
        /// <summary>
        /// Erloes* and Aufwand* come in matched sets (Koa, Koe, Vts and, further down, Zktr),
        /// alongside ErloesKontoID and AufwandsKontoID; none of these keys has a navigation
        /// property.
        /// </summary>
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
        public string TeuZuID { get; set; }
        public int TeuZuMengenEinheit { get; set; }
        public string ArtTeuZuMassID { get; set; }
        public double TeuZuGewicht { get; set; }
        public int TeuZuGewichtEinheit { get; set; }
        /// <summary>
        /// LifoFifoGrpArtID leads to another row of this same table through
        /// Artikel_LifoFifoGrpArtID; nothing here stops a row from pointing at itself or forming a
        /// chain.
        /// </summary>
        public string LifoFifoGrpArtID { get; set; }
        /// <summary>
        /// Unlike the double Umrechnung factors, this one is decimal, which holds base-10 fractions
        /// exactly: 0.1 stored here stays 0.1, whereas a double keeps only the nearest binary
        /// value.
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
        /// <summary>
        /// ArtMatrixHauptArtId is another self-reference, via Artikel_ArtMatrixHauptArtId, while
        /// ArtMatrixMerkWertId1 and ArtMatrixMerkWertId2 are bare keys without navigations.
        /// </summary>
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
        /// <summary>
        /// ArtIDSMVertrVerrechn is the third key that navigates back into this table, through
        /// Artikel_ArtIDSMVertrVerrechn.
        /// </summary>
        public string ArtIDSMVertrVerrechn { get; set; }
        public double MindestBestellMengeVerkauf { get; set; }
        public bool VorschlagKomplettlieferung { get; set; }
        public int SMVertrOIBezNr { get; set; }
        public int SMVertrMIBezNr { get; set; }
        public int SMVertrIPBezNr { get; set; }
        public int SMVertrSZBezNr { get; set; }
        public int Hinw4VerknKunLiefVertr { get; set; }
        /// <summary>
        /// COPMapID is a long, unlike the string keys elsewhere, so an unset value is 0.
        /// </summary>
        public long COPMapID { get; set; }
        public string COPUrl { get; set; }
        public int Stundenpaket { get; set; }
        public int SmVertripzkBezNr { get; set; }
        public string CsRcProductID { get; set; }
        public int SMVertrPEVBezNr { get; set; }
        public int SMVertrArtPeriode { get; set; }
        public bool? FuerStlSperren { get; set; }
        public int SMVERTRSTANDLAUFZEITMONAT { get; set; }
        public bool AusOrientPreisAusschliess { get; set; }
        public int ReverseChargeInlandLettera { get; set; }
        public string ExternalApiArtID { get; set; }
        /// <summary>
        /// ExternalApiID is a nullable int, so unlike most numeric fields here it can hold a
        /// missing value as null instead of 0.
        /// </summary>
        public int? ExternalApiID { get; set; }
        #endregion        

        #region Navigations-Properties

        /// <summary>
        /// Navigations are virtual, which EF Core lazy-loading proxies require if that feature is
        /// enabled; otherwise each one stays null until it is loaded with Include, by explicit
        /// loading or by fixup from entities already tracked in the same context.
        /// </summary>
        public virtual MasseinheitenDb Masseinheiten { get; set; }
        public virtual MasseinheitenDb Masseinheiten_ArtLaengeMassID { get; set; }
        public virtual MasseinheitenDb Masseinheiten_ArtBreiteMassID { get; set; }
        public virtual MasseinheitenDb Masseinheiten_ArtHoeheMassID { get; set; }
        /// <summary>
        /// Two navigations to the same GarantieGruppenDb type, told apart by the suffixes
        /// HerstellerGarGrpID and KundeGarGrpID.
        /// </summary>
        public virtual GarantieGruppenDb GarantieGruppen_HerstellerGarGrpID { get; set; }
        public virtual GarantieGruppenDb GarantieGruppen_KundeGarGrpID { get; set; }
        public virtual MasseinheitenDb Masseinheiten_ArtTeuZuMassID { get; set; }
        /// <summary>
        /// Including a self-reference loads only one step of it; reaching deeper rows needs nested
        /// Include calls or further queries.
        /// </summary>
        public virtual ArtikelDb Artikel_LifoFifoGrpArtID { get; set; }
        public virtual MasseinheitenDb Masseinheiten_MassID2 { get; set; }
        public virtual ArtikelDb Artikel_ArtMatrixHauptArtId { get; set; }
        public virtual ArtikelDb Artikel_ArtIDSMVertrVerrechn { get; set; }

        #endregion
    }
}
