/*
 * Holds one record as a plain mutable object with no logic of its own. It carries string keys,
 * double quantities and measurements, long counts and date values. It has ten slots each of bool,
 * decimal, string and date options, and navigation properties to serial-number, depot and
 * storage-place entities. Nothing here checks or derives any value, so keeping fields consistent
 * is up to the code that fills the object. The nullable directive switches off nullable reference
 * annotations, so any string property may hold null without a compiler warning.
 */
#nullable disable
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

/// <summary>
/// Every member declared by the four implemented interfaces must stay public here with a matching
/// name and type, or the class stops compiling.
/// </summary>
public class KolloNummernDb : IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string KolloNr { get; set; }
    public string VKLfsID { get; set; }
    public string VKLfsBewID { get; set; }
    public string VKRecID { get; set; }
    public string VKRecBewID { get; set; }
    public string KassID { get; set; }
    public string KassBewID { get; set; }
    public string Snid { get; set; }
    /// <summary>
    /// Menge is double while KollNrGebTypMengeVpk is decimal, and C# has no implicit conversion
    /// between the two. Comparing or combining them needs an explicit cast, and a cast from double
    /// to decimal throws OverflowException for NaN, infinity or out-of-range values.
    /// </summary>
    public double Menge { get; set; }
    public string MitArbID { get; set; }
    /// <summary>
    /// DatumZeit is a non-nullable DateTime, so a new instance holds DateTime.MinValue rather than
    /// null, unlike CreateDate or Eingangsdatum.
    /// </summary>
    public DateTime DatumZeit { get; set; }
    public int EingabeTyp { get; set; }
    public string SammelEtikette { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    /// <summary>
    /// UpdateCnt is nullable, so it stays null until something assigns it; a new instance starts
    /// with no count rather than 0.
    /// </summary>
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public bool Gedruckt { get; set; }
    public string VKLfsStuID { get; set; }
    public string VKRecStuID { get; set; }
    public string KassStuID { get; set; }
    public string ArtID { get; set; }
    public string DepotID { get; set; }
    public string StplID { get; set; }
    public DateTime? Eingangsdatum { get; set; }
    public string VaterSNID { get; set; }
    public string AufID { get; set; }
    public string AufBewID { get; set; }
    public string AufStuID { get; set; }
    public double Laenge { get; set; }
    public double Breite { get; set; }
    public double Hoehe { get; set; }
    public double Gewicht { get; set; }
    public int Abruf { get; set; }
    public string Bemerkung { get; set; }
    public string PalettenID { get; set; }
    public string Innenverpackung { get; set; }
    public string VpkID { get; set; }
    public double Volumen { get; set; }
    public double TaraGewicht { get; set; }
    public DateTime? Verladedatum { get; set; }
    /// <summary>
    /// VerladeZeit is an int kept apart from the nullable Verladedatum; nothing in this class
    /// combines them or checks that one is set when the other is.
    /// </summary>
    public int VerladeZeit { get; set; }
    public string KolloNrVerladeUser { get; set; }
    public bool InnenVpkGedruckt { get; set; }
    public string BeschreibungVpk { get; set; }
    public double Preis { get; set; }
    public string MitarbIDInnenVpk { get; set; }
    public string MitarbIDAussenVpk { get; set; }
    public string SNIDPackmittel { get; set; }
    public string GebTypID { get; set; }
    public string PackStIDTypPalette { get; set; }
    public string PalettenLGID { get; set; }
    public string PalettenArtID { get; set; }
    public string PalettendeckelLGID { get; set; }
    public string PalettendeckelArtID { get; set; }
    public string LadungstraegerLGID { get; set; }
    public string LadungstraegerArtID { get; set; }
    public string LadungstraegerDeckelLGID { get; set; }
    public string LadungstraegerDeckelArtidc { get; set; }
    public string BlisterLGID { get; set; }
    public string BlisterArtID { get; set; }
    /// <summary>
    /// These counts are non-nullable longs, so an unset count reads as 0 and can't be told apart
    /// from a stored zero.
    /// </summary>
    public long KollNrGebTypAnzTeileJeLadtraeg { get; set; }
    public long KollNrGebTypAnzTeileJeBlister { get; set; }
    public long KollNrGebTypAnzLadtraegJePalet { get; set; }
    public long KollNrGebTypAnzLadtrdeckJePale { get; set; }
    public long KollNrGebTypEbenenLadtraegPale { get; set; }
    public bool KollNrGebTypEbenenAuffuellen { get; set; }
    public string PackStIDTyp { get; set; }
    public decimal KollNrGebTypMengeVpk { get; set; }
    public long KollNrGebTypAnzKartoneProPalet { get; set; }
    public string SnIDUnterverpackung { get; set; }
    public DateTime? DatumOption1 { get; set; }
    public DateTime? DatumOption10 { get; set; }
    public DateTime? DatumOption2 { get; set; }
    public DateTime? DatumOption3 { get; set; }
    public DateTime? DatumOption4 { get; set; }
    public DateTime? DatumOption5 { get; set; }
    public DateTime? DatumOption6 { get; set; }
    public DateTime? DatumOption7 { get; set; }
    public DateTime? DatumOption8 { get; set; }
    public DateTime? DatumOption9 { get; set; }
    /// <summary>
    /// NumOption1 to NumOption5 are non-nullable and start at 0, while NumOption6 to NumOption10
    /// are nullable and start as null. Reading, for example, NumOption6.Value on a fresh instance
    /// throws InvalidOperationException, so code treating the ten slots alike must handle both
    /// shapes.
    /// </summary>
    public decimal NumOption1 { get; set; }
    public decimal? NumOption10 { get; set; }
    public decimal NumOption2 { get; set; }
    public decimal NumOption3 { get; set; }
    public decimal NumOption4 { get; set; }
    public decimal NumOption5 { get; set; }
    public decimal? NumOption6 { get; set; }
    public decimal? NumOption7 { get; set; }
    public decimal? NumOption8 { get; set; }
    public decimal? NumOption9 { get; set; }
    public bool Option10 { get; set; }
    public bool Option8 { get; set; }
    public bool Option9 { get; set; }
    public string StrOption1 { get; set; }
    public string StrOption10 { get; set; }
    public string StrOption2 { get; set; }
    public string StrOption3 { get; set; }
    public string StrOption4 { get; set; }
    public string StrOption5 { get; set; }
    public string StrOption6 { get; set; }
    public string StrOption7 { get; set; }
    public string StrOption8 { get; set; }
    public string StrOption9 { get; set; }
    public bool Option1 { get; set; }
    public bool Option2 { get; set; }
    public bool Option3 { get; set; }
    public bool Option4 { get; set; }
    public bool Option5 { get; set; }
    public bool Option6 { get; set; }
    public bool Option7 { get; set; }
    public int Status { get; set; }

    /// <summary>
    /// The navigations are virtual, so a proxy can override them. Without one, or without an
    /// explicit load, they stay null even when the matching string key is set.
    /// </summary>
    public virtual SeriennummernDb Seriennummern { get; set; }
    public virtual DepotsDb Depots { get; set; }
    public virtual StellplaetzeDb Stellplaetze { get; set; }
    /// <summary>
    /// Four navigations share the type SeriennummernDb, and the class itself doesn't say which key
    /// property backs each one. The suffix repeats a string property here, such as VaterSNID.
    /// </summary>
    public virtual SeriennummernDb Seriennummern_VaterSNID { get; set; }
    public virtual SeriennummernDb Seriennummern_SNIDPackmittel { get; set; }
    public virtual SeriennummernDb Seriennummern_SnIDUnterverpackung { get; set; }
}
