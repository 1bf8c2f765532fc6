/*
 * Defines a persisted Entity Framework Core entity whose instances point, through the Angebote
 * reference, to an AngeboteDb record. The type has only auto-implemented properties and no
 * methods, so it stores values but computes, validates and synchronizes nothing. Scalar properties
 * hold the record's own data, and the virtual reference properties at the end lead to related
 * entities. Paired OW/HW amounts, quantities in several units and several date encodings sit side
 * by side and are filled independently, so code that writes one of them is all that keeps its
 * partners consistent.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    /// <summary>
    /// The class implements four interfaces, and its ID, FirmaID, audit and UpdateCnt properties
    /// carry the matching names. No constructor or initializer runs, so a new instance starts with
    /// C# defaults: null for strings and nullable types, 0 for numbers and false for bools.
    /// </summary>
    public class AngeboteBewegungenDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt
    {
        /// <summary>
        /// ID and FirmaID have no initializer, so a freshly constructed instance carries null in
        /// both until the caller assigns them.
        /// </summary>
        public string ID { get; set; }
        public string FirmaID { get; set; }
        /// <summary>
        /// AngID and the Angebote reference are separate auto-properties, so setting one on the
        /// object does not change the other.
        /// </summary>
        public string AngID { get; set; }
        public int Position { get; set; }
        public int MatrixPosition { get; set; }
        /// <summary>
        /// Erledigt is an int rather than a bool, so its range is not limited to two values, and
        /// this class gives none of them a meaning.
        /// </summary>
        public int Erledigt { get; set; }
        /// <summary>
        /// SortierDatum is nullable, unlike the int fields around it, so sorting or comparing on it
        /// has to handle rows where it is null.
        /// </summary>
        public DateTime? SortierDatum { get; set; }
        public string DokZustandID { get; set; }
        public string DepotID { get; set; }
        public string Stellplatz { get; set; }
        public string GegenDepotID { get; set; }
        public string GegenStellplatz { get; set; }
        public string ArtID { get; set; }
        public string ArtMatrixID { get; set; }
        public string StuID { get; set; }
        public string KunArtikelNummer { get; set; }
        public string ZeilenText { get; set; }
        public string MatrixText { get; set; }
        /// <summary>
        /// Each unit group pairs a string MassID, a double Menge and a decimal Umrechnung. C# has
        /// no implicit conversion between double and decimal, so combining Menge with Umrechnung
        /// needs an explicit cast. A cast to double can lose precision: 0.1m becomes a binary
        /// fraction that is not exactly 0.1.
        /// </summary>
        public string MassIDVPK1 { get; set; }
        public double MengeVPK1 { get; set; }
        public decimal UmrechnungVPK1 { get; set; }
        public string MassIDVPK2 { get; set; }
        public double MengeVPK2 { get; set; }
        public decimal UmrechnungVPK2 { get; set; }
        public string MassID { get; set; }
        /// <summary>
        /// Menge and MengeGeliefert are independent doubles, and nothing here stops MengeGeliefert
        /// from exceeding Menge or going negative.
        /// </summary>
        public double Menge { get; set; }
        public double MengeGeliefert { get; set; }
        public int PreisMass { get; set; }
        public int PreisEinheit { get; set; }
        /// <summary>
        /// Prices come as OW/HW pairs with exclusive and inclusive variants. They are plain
        /// decimals, so a change to PreisOW leaves PreisHW, PreisInklOW and the Gesamt amounts
        /// unchanged until the caller writes them too.
        /// </summary>
        public decimal PreisOW { get; set; }
        public decimal PreisHW { get; set; }
        public decimal PreisInklOW { get; set; }
        public decimal PreisInklHW { get; set; }
        /// <summary>
        /// PreisEingabeInkl and PreisIstGesamtpreis are stored flags only, and no property here
        /// reads them to pick between the stored amounts.
        /// </summary>
        public bool PreisEingabeInkl { get; set; }
        public decimal GesamtPreisOW { get; set; }
        public decimal GesamtPreisHW { get; set; }
        public decimal GesamtPreisInklOW { get; set; }
        public decimal GesamtPreisInklHW { get; set; }
        public decimal GesamtNettoOW { get; set; }
        public decimal GesamtNettoHW { get; set; }
        public bool PreisIstGesamtpreis { get; set; }
        /// <summary>
        /// The five ZeilenRabatt values are doubles while ZeilenRabattAbsOW/HW are decimals, so
        /// mixing them in one calculation needs an explicit cast.
        /// </summary>
        public double ZeilenRabatt1 { get; set; }
        public double ZeilenRabatt2 { get; set; }
        public double ZeilenRabatt3 { get; set; }
        public double ZeilenRabatt4 { get; set; }
        public double ZeilenRabatt5 { get; set; }
        public decimal ZeilenRabattAbsOW { get; set; }
        public decimal ZeilenRabattAbsHW { get; set; }
        public int WarenRabatt { get; set; }
        public decimal LizenzrechteOW { get; set; }
        public decimal LizenzrechteHW { get; set; }
        public string MwStID { get; set; }
        public string HerkunftPreisID { get; set; }
        public string HerkunftRabattID { get; set; }
        public int HerkunftPreis { get; set; }
        public int HerkunftRabatt { get; set; }
        public string HerkunftVertrProvID { get; set; }
        public int HerkunftProvision { get; set; }
        public string PreisAktID { get; set; }
        /// <summary>
        /// Each date holds the same deadline in up to four shapes: a nullable DateTime plus int KW,
        /// KWJahr and Tage. The ints default to 0 while the date defaults to null, and nothing
        /// keeps the shapes consistent.
        /// </summary>
        public DateTime? WunschTerminDatum { get; set; }
        public int WunschTerminKW { get; set; }
        public int WunschTerminKWJahr { get; set; }
        public int WunschTerminTage { get; set; }
        public DateTime? TerminDatum { get; set; }
        public int TerminKW { get; set; }
        public int TerminKWJahr { get; set; }
        public int TerminTage { get; set; }
        public string KontoID { get; set; }
        public double ProvisionProzent { get; set; }
        public double ProvisionProzentGV { get; set; }
        public decimal ProvisionAbsOW { get; set; }
        public int AnzahlKolli { get; set; }
        public int GewichtEinheit { get; set; }
        public int VolumenEinheit { get; set; }
        public double Gewicht { get; set; }
        public double Volumen { get; set; }
        public int SummenFeld { get; set; }
        public bool Editierbar { get; set; }
        public bool Drucken { get; set; }
        public bool Uebertragen { get; set; }
        public string Bemerkung { get; set; }
        public decimal StatistikFaktor { get; set; }
        /// <summary>
        /// The audit timestamps are nullable and default to null, so a row built in code has no
        /// dates until something sets them.
        /// </summary>
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// UpdateCnt is a nullable long, so code reading it must allow for null as well as for a
        /// number.
        /// </summary>
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public bool AngDokZustandErledigt { get; set; }
        /// <summary>
        /// The Gliederung ints and their Exp, Summe and Variante companions are independent stored
        /// values, and no hierarchy or range among them is enforced here.
        /// </summary>
        public int Gliederung1 { get; set; }
        public int Gliederung2 { get; set; }
        public int Gliederung3 { get; set; }
        public bool Gliederung1Exp { get; set; }
        public bool Gliederung2Exp { get; set; }
        public int Optionen { get; set; }
        public int SummeGliederung1 { get; set; }
        public int SummeGliederung2 { get; set; }
        public int VarianteGliederung1 { get; set; }
        public int VarianteGliederung2 { get; set; }
        public bool DruckenGliederung { get; set; }
        public int Summen { get; set; }
        public int VarianteGliederung3 { get; set; }
        public bool DruckenPreis { get; set; }
        public bool Summieren { get; set; }
        /// <summary>
        /// EKPreisOW and EKPreisHW follow the same unsynchronized OW/HW pairing as the sales
        /// prices, with EKPreisProzent held as a double beside the decimal amounts.
        /// </summary>
        public decimal EKPreisOW { get; set; }
        public decimal EKPreisHW { get; set; }
        public int EKPreisSuche { get; set; }
        public int EKPreisProzTyp { get; set; }
        public double EKPreisProzent { get; set; }
        public decimal EKPreisAbsAufOW { get; set; }
        public int EKPreisAnwendung { get; set; }
        public string EKPreisBemerkung { get; set; }
        public bool SeitenWechsel { get; set; }
        public string KoaID { get; set; }
        public string KoeID { get; set; }
        public string VtsID { get; set; }
        public string KundeGarGrpID { get; set; }
        public string ZeilenAngebotsText { get; set; }
        /// <summary>
        /// ZeilenTextGesamt, ZeilenTextNoHTML and ZeilenAngTextNoHTML are stored independently of
        /// ZeilenText and ZeilenAngebotsText, and none of them is computed from another.
        /// </summary>
        public string ZeilenTextGesamt { get; set; }
        public decimal ListenPreisOW { get; set; }
        public decimal ListenPreisHW { get; set; }
        public bool DruckenListenPreis { get; set; }
        public double GewichtTara { get; set; }
        public string ZeilenTextNoHTML { get; set; }
        public string ZeilenAngTextNoHTML { get; set; }
        public int ProvisionsListe { get; set; }
        public double LagerMenge { get; set; }
        public int PreisEbene { get; set; }
        public string StplID { get; set; }
        public string GegenStplID { get; set; }
        public int VerArbPosition { get; set; }
        public bool DruckenGrafik { get; set; }
        public int ImportPosition { get; set; }
        public string MitArbID { get; set; }
        /// <summary>
        /// Option1 to Option5, NumOption1 to 5 and DatumOption1 to 5 mix non-nullable and nullable
        /// types, while Option6 to 10 below are all nullable. A non-nullable bool or decimal cannot
        /// hold null, so Entity Framework Core cannot read a null column value into the first
        /// group, whereas the second group can.
        /// </summary>
        public bool Option1 { get; set; }
        public bool Option2 { get; set; }
        public bool Option3 { get; set; }
        public bool Option4 { get; set; }
        public bool Option5 { get; set; }
        public decimal NumOption1 { get; set; }
        public decimal NumOption2 { get; set; }
        public decimal NumOption3 { get; set; }
        public decimal NumOption4 { get; set; }
        public decimal NumOption5 { get; set; }
        public string StrOption1 { get; set; }
        public string StrOption2 { get; set; }
        public string StrOption3 { get; set; }
        public string StrOption4 { get; set; }
        public string StrOption5 { get; set; }
        public int AngDokZustandStatus { get; set; }
        public int DokZustandStatus { get; set; }
        public string ZktrID { get; set; }
        public string PreisSchlID { get; set; }
        public string VertrID { get; set; }
        /// <summary>
        /// Zuschlag1 and Zuschlag2 are doubles, while their OW/HW amounts are decimals, so this
        /// group follows the same cast rule as the discounts.
        /// </summary>
        public double Zuschlag1 { get; set; }
        public double Zuschlag2 { get; set; }
        public decimal Zuschlag1OW { get; set; }
        public decimal Zuschlag2OW { get; set; }
        public decimal Zuschlag1HW { get; set; }
        public decimal Zuschlag2HW { get; set; }
        public decimal StdEKPreisOW { get; set; }
        public decimal StdEKPreisHW { get; set; }
        public string VaterSNID { get; set; }
        public string SMVertrID { get; set; }
        public string PrjID { get; set; }
        public string VerpackArt { get; set; }
        public string PreisGruppeKlaID { get; set; }
        /// <summary>
        /// This is the first of three parallel TeuZu blocks (TeuZu, TeuZu2, TeuZu3). Each has base,
        /// unit and total prices, weights, a unit MassID with its own navigation, and its own ID
        /// (TeuZuID, TeuZuID2, TeuZuID3).
        /// </summary>
        public decimal TeuZuBasEinzelPreisHW { get; set; }
        public decimal TeuZuBasEinzelPreisOW { get; set; }
        public decimal TeuZuBasGesamtPreisHW { get; set; }
        public decimal TeuZuBasGesamtPreisOW { get; set; }
        public decimal TeuZuDiffGesamtHW { get; set; }
        public decimal TeuZuDiffGesamtOW { get; set; }
        public double TeuZuEinzelGewicht { get; set; }
        public decimal TeuZuEinzelPreisHW { get; set; }
        public decimal TeuZuEinzelPreisOW { get; set; }
        public double TeuZuGesamtGewicht { get; set; }
        public decimal TeuZuGesamtPreisHW { get; set; }
        public decimal TeuZuGesamtPreisOW { get; set; }
        public int TeuZuGewichtEinheit { get; set; }
        public string AngBewTeuZuMassID { get; set; }
        public int TeuZuMengenEinheit { get; set; }
        public string TeuZuID { get; set; }
        public string GratiswareRelationID { get; set; }
        public int SummenArt { get; set; }
        public double SummenAufschlag { get; set; }
        public double PreisGrpRabatt1 { get; set; }
        public double PreisGrpRabatt2 { get; set; }
        public double PreisGrpRabatt3 { get; set; }
        public string HerkunftPreisGrpRabattID { get; set; }
        public string PreisAktIDPreisGrpRabatt { get; set; }
        public DateTime? DatumOption1 { get; set; }
        public DateTime? DatumOption2 { get; set; }
        public DateTime? DatumOption3 { get; set; }
        public DateTime? DatumOption4 { get; set; }
        public DateTime? DatumOption5 { get; set; }
        public DateTime? AbgrenzDatumVon { get; set; }
        public DateTime? AbgrenzDatumBis { get; set; }
        /// <summary>
        /// TeuZuNotPreisHW, like the TeuZu2 and TeuZu3 counterparts, has no OW companion, unlike
        /// the other prices in these blocks.
        /// </summary>
        public int TeuZuNotMengenEinheit { get; set; }
        public decimal TeuZuNotPreisHW { get; set; }
        public string FKID { get; set; }
        public string PSPDetID { get; set; }
        public string Gliederung { get; set; }
        public decimal TeuZu2BasEinzelPreisHW { get; set; }
        public decimal TeuZu2BasEinzelPreisOW { get; set; }
        public decimal TeuZu2BasGesamtPreisHW { get; set; }
        public decimal TeuZu2BasGesamtPreisOW { get; set; }
        public decimal TeuZu2DiffGesamtHW { get; set; }
        public decimal TeuZu2DiffGesamtOW { get; set; }
        public double TeuZu2EinzelGewicht { get; set; }
        public decimal TeuZu2EinzelPreisHW { get; set; }
        public decimal TeuZu2EinzelPreisOW { get; set; }
        public double TeuZu2GesamtGewicht { get; set; }
        public decimal TeuZu2GesamtPreisHW { get; set; }
        public decimal TeuZu2GesamtPreisOW { get; set; }
        public int TeuZu2GewichtEinheit { get; set; }
        public string AngBewTeuZu2MassID { get; set; }
        public int TeuZu2MengenEinheit { get; set; }
        public int TeuZu2NotMengenEinheit { get; set; }
        public decimal TeuZu2NotPreisHW { get; set; }
        public decimal TeuZu3BasEinzelPreisHW { get; set; }
        public decimal TeuZu3BasEinzelPreisOW { get; set; }
        public decimal TeuZu3BasGesamtPreisHW { get; set; }
        public decimal TeuZu3BasGesamtPreisOW { get; set; }
        public decimal TeuZu3DiffGesamtHW { get; set; }
        public decimal TeuZu3DiffGesamtOW { get; set; }
        public double TeuZu3EinzelGewicht { get; set; }
        public decimal TeuZu3EinzelPreisHW { get; set; }
        public decimal TeuZu3EinzelPreisOW { get; set; }
        public double TeuZu3GesamtGewicht { get; set; }
        public decimal TeuZu3GesamtPreisHW { get; set; }
        public decimal TeuZu3GesamtPreisOW { get; set; }
        public int TeuZu3GewichtEinheit { get; set; }
        public string AngBewTeuZu3MassID { get; set; }
        public int TeuZu3MengenEinheit { get; set; }
        public int TeuZu3NotMengenEinheit { get; set; }
        public decimal TeuZu3NotPreisHW { get; set; }
        public string TeuZuID2 { get; set; }
        public string TeuZuID3 { get; set; }
        public bool SummenZeile { get; set; }
        public string KonfigurationSNKunID { get; set; }
        /// <summary>
        /// The properties ending in 2 mirror ProvisionAbsOW, ProvisionProzent, HerkunftProvision,
        /// VertrID and HerkunftVertrProvID as a second, independent set, and VertrID2 has its own
        /// Vertreter_VertrID2 navigation.
        /// </summary>
        public decimal ProvisionAbsOW2 { get; set; }
        public double ProvisionProzent2 { get; set; }
        public int HerkunftProvision2 { get; set; }
        public string VertrID2 { get; set; }
        public string HerkunftVertrProvID2 { get; set; }
        /// <summary>
        /// Laenge and Breite are whole-number longs, so fractional sizes cannot be stored in them.
        /// </summary>
        public long Laenge { get; set; }
        public long Breite { get; set; }
        public string LiefKZusAdrid { get; set; }
        public string GruppierungsID { get; set; }
        /// <summary>
        /// From here on many value-type properties are nullable, such as GruppierungsTyp and
        /// Satztyp, so readers must handle null as distinct from 0 or false.
        /// </summary>
        public int? GruppierungsTyp { get; set; }
        public string GruppierungLieferung { get; set; }
        public string HauptMatrixArtID { get; set; }
        public string LieferungAdrID { get; set; }
        public string HinweisVerpackung { get; set; }
        public string SkontoKontoID { get; set; }
        public bool? TonerEingebaut { get; set; }
        public bool? Option6 { get; set; }
        public bool? Option7 { get; set; }
        public bool? Option8 { get; set; }
        public bool? Option9 { get; set; }
        public bool? Option10 { get; set; }
        public decimal? NumOption6 { get; set; }
        public decimal? NumOption7 { get; set; }
        public decimal? NumOption8 { get; set; }
        public decimal? NumOption9 { get; set; }
        public decimal? NumOption10 { get; set; }
        public string StrOption6 { get; set; }
        public string StrOption7 { get; set; }
        public string StrOption8 { get; set; }
        public string StrOption9 { get; set; }
        public string StrOption10 { get; set; }
        public DateTime? DatumOption6 { get; set; }
        public DateTime? DatumOption7 { get; set; }
        public DateTime? DatumOption8 { get; set; }
        public DateTime? DatumOption9 { get; set; }
        public DateTime? DatumOption10 { get; set; }
        public string PSPDetKalkID { get; set; }
        public bool? Montagepreise { get; set; }
        public string VaterSNIDMehrfach { get; set; }
        public string VaterSNZeilenverknuepfung { get; set; }
        /// <summary>
        /// The three PreisZuschlag amounts come as nullable OW/HW pairs, and a null on one side
        /// says nothing about the other side.
        /// </summary>
        public decimal? PreisZuschlag1OW { get; set; }
        public decimal? PreisZuschlag2OW { get; set; }
        public decimal? PreisZuschlag3OW { get; set; }
        public decimal? PreisZuschlag1HW { get; set; }
        public decimal? PreisZuschlag2HW { get; set; }
        public decimal? PreisZuschlag3HW { get; set; }
        public decimal? LiefProvisionOW { get; set; }
        public decimal? LiefProvisionHW { get; set; }
        public int? Satztyp { get; set; }
        public double? LiefProvisionProz { get; set; }
        public string ArtItScopePuID { get; set; }
        public string ArtiTScopeDeeplink { get; set; }
        public string PrjID2 { get; set; }
        public string AnfID { get; set; }
        public string AnfBewID { get; set; }
        public string AnfStuID { get; set; }
        public bool? ManuelleSummenZeile { get; set; }
        public string AppInfo { get; set; }
        public bool? LieferungKomplett { get; set; }
        /// <summary>
        /// COPMapID is a nullable long and ExternalApiID a nullable int, so neither can be assumed
        /// to be set.
        /// </summary>
        public long? COPMapID { get; set; }
        public string COPUrl { get; set; }
        public string SonderPrBewIDEK { get; set; }
        public string SonderPrBewIDVK { get; set; }
        public string ExternalApiArtID { get; set; }
        public int? ExternalApiID { get; set; }

        // Navigation properties
        public virtual AngeboteDb Angebote { get; set; }
        /// <summary>
        /// Like Angebote above, every reference is virtual, which lets Entity Framework Core
        /// lazy-loading proxies override it when they are enabled. Otherwise the reference stays
        /// null until the caller loads it, for example with Include.
        /// </summary>
        public virtual DokumenteZustaendeDb DokumenteZustaende { get; set; }
        /// <summary>
        /// ArtikelDb is referenced twice, by Artikel and Artikel_HauptMatrixArtID. A suffix after
        /// the type name matches a scalar ID property of this class, which tells the same-typed
        /// references apart.
        /// </summary>
        public virtual ArtikelDb Artikel { get; set; }
        /// <summary>
        /// Six references target MasseinheitenDb: VPK1, VPK2, the unsuffixed base unit, and one for
        /// each of the three TeuZu blocks. Renaming a suffix without its ID property breaks the
        /// visible name match.
        /// </summary>
        public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 { get; set; }
        public virtual MasseinheitenDb Masseinheiten_MassIDVPK2 { get; set; }
        public virtual MasseinheitenDb Masseinheiten { get; set; }
        public virtual MwStKodesDb MwStKodes { get; set; }
        /// <summary>
        /// KontenDb is also reached twice, by Konten and by Konten_SkontoKontoID, which sits beside
        /// SkontoKontoID.
        /// </summary>
        public virtual KontenDb Konten { get; set; }
        public virtual KostenebenenDb Kostenebenen { get; set; }
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
        public virtual ZusatzkostentraegerDb Zusatzkostentraeger { get; set; }
        public virtual VertreterDb Vertreter { get; set; }
        /// <summary>
        /// Only VaterSNID has a reference here, and VaterSNIDMehrfach stays a plain string with no
        /// navigation.
        /// </summary>
        public virtual SeriennummernDb Seriennummern_VaterSNID { get; set; }
        public virtual MasseinheitenDb Masseinheiten_AngBewTeuZuMassID { get; set; }
        public virtual MasseinheitenDb Masseinheiten_AngBewTeuZu2MassID { get; set; }
        public virtual MasseinheitenDb Masseinheiten_AngBewTeuZu3MassID { get; set; }
        public virtual KundenDb Kunden_KonfigurationSNKunID { get; set; }
        public virtual VertreterDb Vertreter_VertrID2 { get; set; }
        public virtual KundenZusatzAdressenDb KundenZusatzAdressen_LiefKZusAdrid { get; set; }
        public virtual ArtikelDb Artikel_HauptMatrixArtID { get; set; }
        public virtual AdressenDb Adressen_LieferungAdrID { get; set; }
        public virtual KontenDb Konten_SkontoKontoID { get; set; }
    }
}
