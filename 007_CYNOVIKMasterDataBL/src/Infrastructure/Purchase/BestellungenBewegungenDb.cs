/*
 * Holds one record as a flat set of auto-implemented properties with no behaviour of its own. It
 * carries scalar keys, quantities, prices, discounts, dates and numbered option slots, followed by
 * virtual references to BestellungenDb, ArtikelDb, MasseinheitenDb and this same type. Nothing in
 * the class computes, validates or links values. Every consistency rule between fields, such as a
 * string key against its reference property, one quantity against another, or an OW amount against
 * its HW amount, is kept by whoever fills the object. Value-typed fields start at 0 or false, and
 * nullable dates, strings and references start at null until set.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq.Expressions;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase
{
    /// <summary>
    /// The class declares no methods and no explicitly qualified members. Any member the four
    /// interfaces demand must therefore be met by a public property of matching name and type
    /// declared below, and renaming or retyping one of them can stop the class from compiling.
    /// </summary>
    public class BestellungenBewegungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        /// <summary>
        /// ID is a string, not a number, so a new object carries null here until its creator
        /// assigns one; nothing in this class generates it.
        /// </summary>
        public string ID { get; set; }
        public string FirmaID { get; set; }
        /// <summary>
        /// BestID is a plain string that nothing here ties to the Bestellungen reference property
        /// near the end of the class, so setting one leaves the other unchanged on this object.
        /// </summary>
        public string BestID { get; set; }
        public int Position { get; set; }
        public int MatrixPosition { get; set; }
        public string AufBewID { get; set; }
        public string KunID { get; set; }
        /// <summary>
        /// Erledigt is an int rather than a bool, so it can hold more than two states;
        /// BestDokZustandErledigt beside it is a separate bool and is not derived from it.
        /// </summary>
        public int Erledigt { get; set; }
        public bool BestDokZustandErledigt { get; set; }
        /// <summary>
        /// SortierDatum is nullable, so "no date" is null rather than DateTime.MinValue, and code
        /// that sorts or compares on it must handle null first.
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
        public string LiefArtikelNummer { get; set; }
        public string ZeilenText { get; set; }
        public string MatrixText { get; set; }
        /// <summary>
        /// Each VPK block keeps a unit key, two double quantities and a decimal factor side by
        /// side. C# has no implicit conversion between double and decimal, so combining them needs
        /// a cast: for example, (decimal)MengeVPK1 * UmrechnungVPK1 with 2.5 and 4m gives 10m.
        /// </summary>
        public string MassIDVPK1 { get; set; }
        public double MengeVPK1 { get; set; }
        public double LagerMengeVPK1 { get; set; }
        public decimal UmrechnungVPK1 { get; set; }
        public string MassIDVPK2 { get; set; }
        public double MengeVPK2 { get; set; }
        public double LagerMengeVPK2 { get; set; }
        public decimal UmrechnungVPK2 { get; set; }
        public string MassID { get; set; }
        /// <summary>
        /// The quantities are double, so adding fractional amounts can pick up binary rounding: 0.1
        /// + 0.2 gives 0.30000000000000004, and an exact == test against an expected total may then
        /// fail.
        /// </summary>
        public double Menge { get; set; }
        public double LagerMenge { get; set; }
        public double MengeGeliefert { get; set; }
        public int PreisMass { get; set; }
        public int PreisEinheit { get; set; }
        /// <summary>
        /// PreisOW is decimal, while PreisHW, PreisInklOW and PreisInklHW are double. Copying
        /// between them needs an explicit cast, and the double side keeps only about 15 to 17
        /// significant digits.
        /// </summary>
        public decimal PreisOW { get; set; }
        public double PreisHW { get; set; }
        public double PreisInklOW { get; set; }
        public double PreisInklHW { get; set; }
        public bool PreisEingabeInkl { get; set; }
        /// <summary>
        /// The totals from here on are decimal, unlike the double unit prices above; a value such
        /// as 19.99 stays exact in decimal but not in double.
        /// </summary>
        public decimal GesamtPreisOW { get; set; }
        public decimal GesamtPreisHW { get; set; }
        public decimal GesamtPreisInklOW { get; set; }
        public decimal GesamtPreisInklHW { get; set; }
        public decimal GesamtNettoOW { get; set; }
        public decimal GesamtNettoHW { get; set; }
        public bool PreisIstGesamtpreis { get; set; }
        /// <summary>
        /// The five numbered discount fields are stored apart from the absolute amounts
        /// ZeilenRabattAbsOW and ZeilenRabattAbsHW below; nothing here recomputes either side from
        /// the other.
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
        public string PreisAktID { get; set; }
        /// <summary>
        /// The date is nullable, but the week, week-year and day counts are int with 0 as their
        /// unset value. A null date with zeros is the default state of a new object, and the parts
        /// are not derived from the date here.
        /// </summary>
        public DateTime? WunschTerminDatum { get; set; }
        public int WunschTerminKW { get; set; }
        public int WunschTerminKWJahr { get; set; }
        public int WunschTerminTage { get; set; }
        /// <summary>
        /// Same layout as the WunschTermin group: a nullable date beside three independent int
        /// parts that default to 0.
        /// </summary>
        public DateTime? TerminDatum { get; set; }
        public int TerminKW { get; set; }
        public int TerminKWJahr { get; set; }
        public int TerminTage { get; set; }
        public string KontoID { get; set; }
        public int AnzahlKolli { get; set; }
        /// <summary>
        /// GewichtEinheit and VolumenEinheit are ints stored apart from the double Gewicht and
        /// Volumen values they sit beside; changing a unit here does not rescale the number.
        /// </summary>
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
        /// The audit fields and UpdateCnt are nullable, so a new object carries null in all of them
        /// until something fills them; this class never sets them itself.
        /// </summary>
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string ProdStuID { get; set; }
        public int Art { get; set; }
        public string ProdID { get; set; }
        public string KoaID { get; set; }
        public string KoeID { get; set; }
        public string VtsID { get; set; }
        public string HerstellerGarGrpID { get; set; }
        public string LieferantGarGrpID { get; set; }
        /// <summary>
        /// ZeilenTextNoHTML is a separate stored string; nothing in this class derives it from
        /// ZeilenText, so the two can drift apart if only one is updated.
        /// </summary>
        public string ZeilenTextNoHTML { get; set; }
        public string AufID { get; set; }
        public int PreisEbene { get; set; }
        public string StplID { get; set; }
        public string GegenStplID { get; set; }
        public bool IstBearbeitung { get; set; }
        public decimal MaterialOW { get; set; }
        public decimal MaterialHW { get; set; }
        public decimal GesamtMaterialOW { get; set; }
        public decimal GesamtMaterialHW { get; set; }
        public int HerkunftBearbeit { get; set; }
        public string HerkunftBearbeitID { get; set; }
        public string AufIDInfo { get; set; }
        public string AufBewIDInfo { get; set; }
        public DateTime? BestaetigtTermin { get; set; }
        public bool ArtResDurchfuehren { get; set; }
        public string RBestBewID { get; set; }
        public int ImportPosition { get; set; }
        public string RBestID { get; set; }
        public string DokGruppeID { get; set; }
        public string AufStuID { get; set; }
        public string AufStuIDInfo { get; set; }
        /// <summary>
        /// The option slots come in four parallel typed sets: bool Option, decimal NumOption,
        /// string StrOption and DateTime? DatumOption. Each set is numbered 1 to 10 across this
        /// block and the later one, and the shared numbers create no link that this class enforces.
        /// </summary>
        public bool Option1 { get; set; }
        public bool Option2 { get; set; }
        public bool Option3 { get; set; }
        public bool Option4 { get; set; }
        public bool Option5 { get; set; }
        public string BestStuID { get; set; }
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
        public string KzusAdrID { get; set; }
        public int BestDokZustandStatus { get; set; }
        public int DokZustandStatus { get; set; }
        public string ZktrID { get; set; }
        public int HerkunftProvision { get; set; }
        public double ProvisionProzent { get; set; }
        public decimal ProvisionAbsOW { get; set; }
        public string MitArbID { get; set; }
        public string VaterSNID { get; set; }
        public string ReservSNID { get; set; }
        public string PrjID { get; set; }
        /// <summary>
        /// JahresPraemie and the ExtraPraemie rates are double, while their OW and HW amounts below
        /// are decimal, so moving a value between them needs an explicit cast.
        /// </summary>
        public double JahresPraemie { get; set; }
        public double ExtraPraemie1 { get; set; }
        public double ExtraPraemie2 { get; set; }
        public decimal JahresPraemieOW { get; set; }
        public decimal ExtraPraemie1OW { get; set; }
        public decimal ExtraPraemie2OW { get; set; }
        public decimal JahresPraemieHW { get; set; }
        public decimal ExtraPraemie1HW { get; set; }
        public decimal ExtraPraemie2HW { get; set; }
        /// <summary>
        /// A second set of five discount rates, separate from ZeilenRabatt1 to ZeilenRabatt5 above;
        /// nothing here combines the two sets.
        /// </summary>
        public double ZusZeilenRabatt1 { get; set; }
        public double ZusZeilenRabatt2 { get; set; }
        public double ZusZeilenRabatt3 { get; set; }
        public double ZusZeilenRabatt4 { get; set; }
        public double ZusZeilenRabatt5 { get; set; }
        public decimal ExtraPraemieAbs1OW { get; set; }
        public decimal ExtraPraemieAbs1HW { get; set; }
        public decimal ExtraPraemieAbs1aOW { get; set; }
        public decimal ExtraPraemieAbs1aHW { get; set; }
        public decimal ExtraPraemieAbs2OW { get; set; }
        public decimal ExtraPraemieAbs2HW { get; set; }
        public double ExtraPraemie1a { get; set; }
        public decimal ZRabattAbsVPK1OW { get; set; }
        public decimal ZRabattAbsVPK1HW { get; set; }
        public string AnfID { get; set; }
        public string AnfBewID { get; set; }
        /// <summary>
        /// The first TeuZu set has no number, and its TeuZuNotPreisHW sits further down. The TeuZu2
        /// and TeuZu3 sets repeat its fields, but their keys are TeuZuID2 and TeuZuID3, with the
        /// number at the end, so search for both spellings when changing one set.
        /// </summary>
        public string TeuZuID { get; set; }
        public int TeuZuMengenEinheit { get; set; }
        public string BestBewTeuZuMassID { get; set; }
        public double TeuZuEinzelGewicht { get; set; }
        public double TeuZuGesamtGewicht { get; set; }
        public int TeuZuGewichtEinheit { get; set; }
        public decimal TeuZuEinzelPreisOW { get; set; }
        public decimal TeuZuEinzelPreisHW { get; set; }
        public decimal TeuZuDiffGesamtOW { get; set; }
        public decimal TeuZuDiffGesamtHW { get; set; }
        public double MengeLadeliste { get; set; }
        /// <summary>
        /// RscRepNummer is a non-nullable long, so an unset value reads as 0 rather than null.
        /// </summary>
        public long RscRepNummer { get; set; }
        public DateTime? DatumOption1 { get; set; }
        public DateTime? DatumOption2 { get; set; }
        public DateTime? DatumOption3 { get; set; }
        public DateTime? DatumOption4 { get; set; }
        public DateTime? DatumOption5 { get; set; }
        /// <summary>
        /// AbgrenzDatumVon and AbgrenzDatumBis are set independently, and nothing here checks that
        /// Von is not after Bis or that both are present together.
        /// </summary>
        public DateTime? AbgrenzDatumVon { get; set; }
        public DateTime? AbgrenzDatumBis { get; set; }
        public decimal TeuZuNotPreisHW { get; set; }
        public string PSPDetID { get; set; }
        public double EingegangeneMenge { get; set; }
        public decimal TeuZu2DiffGesamtHW { get; set; }
        public decimal TeuZu2DiffGesamtOW { get; set; }
        public double TeuZu2EinzelGewicht { get; set; }
        public decimal TeuZu2EinzelPreisHW { get; set; }
        public decimal TeuZu2EinzelPreisOW { get; set; }
        public double TeuZu2GesamtGewicht { get; set; }
        public int TeuZu2GewichtEinheit { get; set; }
        public string BestBewTeuZu2MassID { get; set; }
        public int TeuZu2MengenEinheit { get; set; }
        public decimal TeuZu2NotPreisHW { get; set; }
        public decimal TeuZu3DiffGesamtHW { get; set; }
        public decimal TeuZu3DiffGesamtOW { get; set; }
        public double TeuZu3EinzelGewicht { get; set; }
        public decimal TeuZu3EinzelPreisHW { get; set; }
        public decimal TeuZu3EinzelPreisOW { get; set; }
        public double TeuZu3GesamtGewicht { get; set; }
        public int TeuZu3GewichtEinheit { get; set; }
        public string BestBewTeuZu3MassID { get; set; }
        public int TeuZu3MengenEinheit { get; set; }
        public decimal TeuZu3NotPreisHW { get; set; }
        public string TeuZuID2 { get; set; }
        public string TeuZuID3 { get; set; }
        public string Snid { get; set; }
        public string SMVertrID { get; set; }
        public string SMVertrBewID { get; set; }
        public string SMVertrEinVerID { get; set; }
        public string AdrIDVon { get; set; }
        public string AdrIDBis { get; set; }
        public string Zeichnung { get; set; }
        public DateTime? ZeichnungAenderung { get; set; }
        public string HauptMatrixArtID { get; set; }
        public string LagerBewIDVKRetour { get; set; }
        public string ZustWareID { get; set; }
        public DateTime? BeginnFremdbearbeitung { get; set; }
        public bool Option6 { get; set; }
        public bool Option7 { get; set; }
        public bool Option8 { get; set; }
        public bool Option9 { get; set; }
        public bool Option10 { get; set; }
        public decimal NumOption6 { get; set; }
        public decimal NumOption7 { get; set; }
        public decimal NumOption8 { get; set; }
        public decimal NumOption9 { get; set; }
        public decimal NumOption10 { get; set; }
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
        public double MengeVorablieferschein { get; set; }
        public string ArtNumDetID { get; set; }
        public string SonderprID { get; set; }
        public string VKRecBewIDSonderpreis { get; set; }
        public int Satztyp { get; set; }
        public double MengeTransfer { get; set; }
        public string BestBewFremdbSrcBestBewID { get; set; }
        public string BestBewFremdbSrcBestStuID { get; set; }
        public string PrjID2 { get; set; }
        /// <summary>
        /// Laenge and Breite are long, so a fractional size cannot be stored; an explicit cast from
        /// double truncates it, for example (long)12.7 gives 12.
        /// </summary>
        public long Laenge { get; set; }
        public long Breite { get; set; }
        public string SonderPrBewIDEK { get; set; }
        public int LieferterminStatus { get; set; }
        public double ExtraPraemie1b { get; set; }
        public decimal ExtraPraemieAbs1bOW { get; set; }
        public decimal ExtraPraemieAbs1bHW { get; set; }
        /// <summary>
        /// Abrechnungdatumvon is lower-case in its later parts, while its partner is
        /// AbrechnungDatumBis; C# member names are case-sensitive, so the exact spelling matters in
        /// code and queries.
        /// </summary>
        public DateTime? Abrechnungdatumvon { get; set; }
        public DateTime? AbrechnungDatumBis { get; set; }
        public DateTime? BerechnungVon { get; set; }
        public DateTime? BerechnungBis { get; set; }
        public string ServiceKode { get; set; }
        public int SMvertrAktTyp { get; set; }
        public int SMVertrAufteilAkt { get; set; }
        public string SMVertrAufteilBemerk { get; set; }
        /// <summary>
        /// Unlike most flags and counts in this class, these three are nullable, so null is a
        /// distinct state from false or 0 and must be handled separately.
        /// </summary>
        public bool? SMVertraBewTagesPreis { get; set; }
        public int? SMVertrBewPreisAnzeinhe { get; set; }
        public int? SMVertrArtPerioden { get; set; }
        public string Bemerkung2 { get; set; }
        public double JahresPraemie2 { get; set; }
        /// <summary>
        /// The reference properties are virtual, which lets EF Core lazy-loading proxies override
        /// them when that feature is turned on; otherwise they stay null until loaded or assigned.
        /// </summary>
        public virtual BestellungenDb Bestellungen { get; set; }
        public bool AbweichungOrderReponse { get; set; }
        public virtual ArtikelDb Artikel { get; set; }
        /// <summary>
        /// Six properties point at MasseinheitenDb. Five carry the name of a unit key property in
        /// this class, and the plain Masseinheiten carries none, so the type alone cannot tell them
        /// apart.
        /// </summary>
        public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 { get; set; }
        public virtual MasseinheitenDb Masseinheiten_MassIDVPK2 { get; set; }
        public virtual MasseinheitenDb Masseinheiten { get; set; }
        public virtual MasseinheitenDb Masseinheiten_BestBewTeuZuMassID { get; set; }
        public virtual MasseinheitenDb Masseinheiten_BestBewTeuZu2MassID { get; set; }
        public virtual MasseinheitenDb Masseinheiten_BestBewTeuZu3MassID { get; set; }
        /// <summary>
        /// A second ArtikelDb reference next to Artikel; its name carries HauptMatrixArtID rather
        /// than ArtID, and the two are set independently.
        /// </summary>
        public virtual ArtikelDb Artikel_HauptMatrixArtID { get; set; }
        /// <summary>
        /// A reference to another object of this same type, whose name carries
        /// BestBewFremdbSrcBestBewID. Nothing here stops an object from pointing at itself, so code
        /// that follows the chain in a loop needs its own stop condition.
        /// </summary>
        public virtual BestellungenBewegungenDb BestellungenBewegungen_BestBewFremdbSrcBestBewID { get; set; }
    }
}
