/*
 * Holds one row of the view behind ViewArtikel in ServicemanagementViewContext, mapped by
 * ViewArtikelDbConfiguration. Every column is a settable auto-property with no logic, so values
 * arrive as the view supplies them after EF Core's type conversion. Nullable reference and value
 * types mark columns that may be NULL; for the non-nullable value types, a NULL fails
 * materialization. Many columns come in repeated groups, such as four Artmerkid columns, parallel
 * Erloes and Aufwand columns, and three Teuzu blocks.
 */
using System;
using JalraRo.Core.BL;

namespace CYNOVIK.RxPlusService.BL.Infrastructure.Views;

/// <summary>
/// Setting a property on an instance writes nothing back to the database unless the object is
/// attached to a context, because the context queries without tracking.
/// </summary>
public class ViewArtikelDb
{
    public string? Artid { get; set; }

    public string? Firmaid { get; set; }

    /// <summary>
    /// These are four separate nullable string columns, and no member relates them, so only the
    /// numbering distinguishes them.
    /// </summary>
    public string? Artmerkid1 { get; set; }

    public string? Artmerkid2 { get; set; }

    public string? Artmerkid3 { get; set; }

    public string? Artmerkid4 { get; set; }

    /// <summary>
    /// Erloes and Aufwand columns come in parallel sets ending in kontoid, koaid, koeid, vtsid and
    /// zktrid. Each one is an independent nullable string.
    /// </summary>
    public string? Erloeskontoid { get; set; }

    public string? Erloeslizenzkontoid { get; set; }

    public string? Aufwandskontoid { get; set; }

    public string? Erloeskoaid { get; set; }

    public string? Erloeskoeid { get; set; }

    public string? Erloesvtsid { get; set; }

    public string? Erloeszktrid { get; set; }

    public string? Aufwandkoaid { get; set; }

    public string? Aufwandkoeid { get; set; }

    public string? Aufwandvtsid { get; set; }

    public string? Aufwandzktrid { get; set; }

    public string? Mwstid { get; set; }

    public string? Ekmwstid { get; set; }

    /// <summary>
    /// Stored as int rather than bool, so values other than 0 and 1 pass through unchanged; their
    /// meaning is decided outside this class.
    /// </summary>
    public int Artreversechargeinland { get; set; }

    public int Artreversechargeinlandlettera { get; set; }

    public string? Herstellid { get; set; }

    public string? Gefahrid { get; set; }

    public string? Gefahridunnummer { get; set; }

    public string? Gefahridproduktkategorie { get; set; }

    public string? Gefahridverpackungsart { get; set; }

    /// <summary>
    /// The laenge, breite and hoehe names recur as triples: a massid string here, then umrechnung
    /// and vorgabe doubles, mindestfakturierung doubles and berechnen flags further down.
    /// </summary>
    public string? Artlaengemassid { get; set; }

    public string? Artbreitemassid { get; set; }

    public string? Arthoehemassid { get; set; }

    public string? Artkode { get; set; }

    public string? Artkodealt { get; set; }

    public string? Artsuchtext { get; set; }

    public string? Artbarcode { get; set; }

    public string? Artsortierfeld { get; set; }

    /// <summary>
    /// These int columns have no range checks here, and a newly constructed instance holds 0 in
    /// each until EF Core fills it.
    /// </summary>
    public int Artartikelbeznr { get; set; }

    public int Artangebotbeznr { get; set; }

    public int Artauftragbeznr { get; set; }

    public int Artlieferscheinbeznr { get; set; }

    public int Artrechnungbeznr { get; set; }

    public int Artbestellungbeznr { get; set; }

    public int Artkatalogbeznr { get; set; }

    public int Arttexttcnr { get; set; }

    public int Artsmvertroibeznr { get; set; }

    public int Artsmvertrmibeznr { get; set; }

    public int Artsmvertripbeznr { get; set; }

    public int Artsmvertrszbeznr { get; set; }

    public string? Massid { get; set; }

    public bool Artlagerbewegung { get; set; }

    public bool Artstplmehrfachbelegung { get; set; }

    public int Artstellplaetzesortierung { get; set; }

    public int Artartikeltyp { get; set; }

    public int Artbilanzaufteilung { get; set; }

    public bool Artverkauf { get; set; }

    public string? Artkatalog { get; set; }

    public string? Artmodell { get; set; }

    public string? Artattribut1 { get; set; }

    public string? Artattribut2 { get; set; }

    public int Artfarbe { get; set; }

    public string? Herstellergargrpid { get; set; }

    public string? Kundegargrpid { get; set; }

    /// <summary>
    /// double is binary floating point, so decimal fractions such as 0.1 are not exact. Summing 0.1
    /// three times gives 0.30000000000000004, not 0.3.
    /// </summary>
    public double Artausschuss { get; set; }

    public string? Artunnummer { get; set; }

    public string? Intragrpid { get; set; }

    public double Artintraumrechnung { get; set; }

    public string? Artintraursprungsland { get; set; }

    public int Artsummenfeld { get; set; }

    /// <summary>
    /// bool? keeps three states, so a NULL from the view stays distinct from false.
    /// Artfuerstlsperren further down works the same way.
    /// </summary>
    public bool? Artseriennummer { get; set; }

    public int Artsnautomatisch { get; set; }

    public string? Artsnvorspann { get; set; }

    public bool Artsnproduktionsnr { get; set; }

    public bool Artsnhistory { get; set; }

    public int Artsnausgang { get; set; }

    public string? Packstidtyp { get; set; }

    public string? Packstidlabel { get; set; }

    public double Artmengevpk { get; set; }

    public double Artbeutelvpk { get; set; }

    public string? Artpackungmassid { get; set; }

    public string? Artstueckmassid { get; set; }

    public double Artpackungumrechnung { get; set; }

    public double Artlaengeumrechnung { get; set; }

    public double Artbreiteumrechnung { get; set; }

    public double Arthoeheumrechnung { get; set; }

    public double Artlaengevorgabe { get; set; }

    public double Artbreitevorgabe { get; set; }

    public double Artmindestfakturierung { get; set; }

    public double Arthoehevorgabe { get; set; }

    public bool Artmatrixebeneekvk { get; set; }

    public bool Artmatrixnummerekvk { get; set; }

    public string? Artabc { get; set; }

    public bool Artstatistik { get; set; }

    public bool Arttextartikel { get; set; }

    public string? Artbemerkung { get; set; }

    public bool Artauslaufartikel { get; set; }

    public bool Artpflanzenpass { get; set; }

    public string? Artaenderindex { get; set; }

    public int Artpreiseinheit { get; set; }

    /// <summary>
    /// A nullable DateTime, not a flag, so callers test it with HasValue, unlike the plain bool
    /// Artinaktiv below.
    /// </summary>
    public DateTime? Artgesperrt { get; set; }

    public bool Artinaktiv { get; set; }

    public DateTime? Createdate { get; set; }

    public DateTime? Updatedate { get; set; }

    public DateTime? Modifydate { get; set; }

    public long? Updatecnt { get; set; }

    public string? Createuser { get; set; }

    public string? Updateuser { get; set; }

    public string? Gefahridtunnelkode { get; set; }

    public string? Artbezeichnung { get; set; }

    public string? Artbezeichnungnohtml { get; set; }

    public string? Sprid { get; set; }

    public string? Spralternativesprid { get; set; }

    public double Artmindestfakturierunglaenge { get; set; }

    public double Artmindestfakturierungbreite { get; set; }

    public double Artmindestfakturierunghoehe { get; set; }

    public bool Artstueckberechnen { get; set; }

    public bool Artlaengeberechnen { get; set; }

    public bool Artbreiteberechnen { get; set; }

    public bool Arthoeheberechnen { get; set; }

    public bool Artautometiketten { get; set; }

    public bool Artdatenpruefungen { get; set; }

    public string? Packstidtypbeutel { get; set; }

    public double Artkonditionierungprozent { get; set; }

    public int Artkontrolleverfuegbarkeit { get; set; }

    public int Artkontrollereservierung { get; set; }

    public int Artsnkontrollealssperre { get; set; }

    public bool Artkalendermanuell { get; set; }

    /// <summary>
    /// These are long, so counts above int.MaxValue (2,147,483,647) fit without overflow.
    /// </summary>
    public long Artbewertungpunkte { get; set; }

    public long Artbewertunganzahl { get; set; }

    public int Artanzahlbeuteljedrehteller { get; set; }

    public bool Artmwstidfix { get; set; }

    /// <summary>
    /// Artteuzufuer precedes three blocks of the same shape. Each block has an id (Teuzuid,
    /// Teuzuid2, Teuzuid3), a mengeneinheit int, a massid string, a gewicht double and a
    /// gewichteinheit int.
    /// </summary>
    public int Artteuzufuer { get; set; }

    public string? Teuzuid { get; set; }

    public int Artteuzumengeneinheit { get; set; }

    public string? Artteuzumassid { get; set; }

    public double Artteuzugewicht { get; set; }

    public int Artteuzugewichteinheit { get; set; }

    public string? Teuzuid2 { get; set; }

    public int Artteuzu2mengeneinheit { get; set; }

    public string? Artteuzu2massid { get; set; }

    public double Artteuzu2gewicht { get; set; }

    public int Artteuzu2gewichteinheit { get; set; }

    public string? Teuzuid3 { get; set; }

    public int Artteuzu3mengeneinheit { get; set; }

    public string? Artteuzu3massid { get; set; }

    public double Artteuzu3gewicht { get; set; }

    public int Artteuzu3gewichteinheit { get; set; }

    public string? Lifofifogrpartid { get; set; }

    /// <summary>
    /// decimal, unlike the double columns, holds base-10 values exactly, so a factor of 0.1 stays
    /// 0.1. Combining it with a double requires an explicit cast.
    /// </summary>
    public decimal Lifofifogrpumrechnung { get; set; }

    /// <summary>
    /// Declared without ?, unlike Massid, so nullable annotations treat it as never null.
    /// </summary>
    public string Massid2 { get; set; }

    public int Artintraartbewegung { get; set; }

    public int Arttyplagerbuchungprod { get; set; }

    public bool Arttextimmerinfolgedok { get; set; }

    public string? Gefahridbefoerderkategorie { get; set; }

    public bool Artgarantiebisaufvatersn { get; set; }

    public string? Sdbid { get; set; }

    public bool Artimportartikel { get; set; }

    public double Artsmvertrkalkfaktor { get; set; }

    public int Artsmvertreinheiten { get; set; }

    public int Artsmvertrartperiode { get; set; }

    public int Artsmvertrabrechn { get; set; }

    public string? Zaehltypidsmvertrabrechn { get; set; }

    /// <summary>
    /// A double factor stored next to the Zaehltypid string. Nothing here validates it, so zero or
    /// negative values load as given.
    /// </summary>
    public double Artumrechnsmvertrabrechn { get; set; }

    public string? Artidsmvertrverrechn { get; set; }

    public int Arttoner { get; set; }

    public string? Artsortierung { get; set; }

    public string? Artgruppierung { get; set; }

    public int Artpreissucheperpreismatrix { get; set; }

    public bool Artprodbuchungueberprodstpl { get; set; }

    public bool Artausschussbuchen { get; set; }

    public string? Packstidtyppalette { get; set; }

    public double Artanzkartonepropalette { get; set; }

    public string? Packstidtypinnenkarton { get; set; }

    public double Artmengeproinnenkarton { get; set; }

    public string? Artbemerkungverp { get; set; }

    public string? Artbemerkungverp2 { get; set; }

    public string? Artzeichnung { get; set; }

    public DateTime? Artzeichnungaenderung { get; set; }

    public string? Artabcstellplatz { get; set; }

    public bool Artlagerausgangmanuell { get; set; }

    /// <summary>
    /// Of the matrix columns, the hauptartid and the two merkwertid strings are nullable, while
    /// Artmatrixtyp is an int that cannot hold NULL.
    /// </summary>
    public string? Artmatrixhauptartid { get; set; }

    public string? Artmatrixmerkwertid1 { get; set; }

    public string? Artmatrixmerkwertid2 { get; set; }

    public int Artmatrixtyp { get; set; }

    public string? Bstdrtid { get; set; }

    public bool Artdirektverpzul { get; set; }

    public bool Artretourzulassen { get; set; }

    public double Artkapjearbtag { get; set; }

    public bool Artautoumbuchung { get; set; }

    public int Artplanungmaxlagerzeit { get; set; }

    public bool Artautozubuchung { get; set; }

    public int Artstutyp { get; set; }

    public bool Artsnstandard { get; set; }

    public int Artsnkontrollealssperreek { get; set; }

    public string? Artcodicetipo { get; set; }

    public string? Artcodicevalore { get; set; }

    public bool Artsortimentgesperrt { get; set; }

    public int Artvertrbewakttyp { get; set; }

    public string? Artitscopepuid { get; set; }

    public string? Artitscopedeeplink { get; set; }

    public int Artbeschraufvaterartuebertrag { get; set; }

    public string? Untersnetikettypid { get; set; }

    public bool Artuntersnpruefungnotwendig { get; set; }

    public string? Artdefinitionuntersn { get; set; }

    public int Artuntersnzaehlerart { get; set; }

    /// <summary>
    /// Like the other int settings, this length has no limit here, so a 0 from the view loads
    /// unchanged.
    /// </summary>
    public int Artuntersnzaehlerlaenge { get; set; }

    public string? Artuntersnformatdatum { get; set; }

    public bool Artuntersngewichtskontrolle { get; set; }

    public bool Artuntersngegenscan { get; set; }

    public bool Arthinw4vertrpauschinvkdok { get; set; }

    public int Arthinw4verknkunliefvertr { get; set; }

    public int Artabgrenzungmonate { get; set; }

    public double Artmindestbestellmengeverkauf { get; set; }

    public bool Artvorschlagkomplettlieferung { get; set; }

    /// <summary>
    /// A non-nullable long, unlike the many string ids, so a NULL here fails materialization
    /// instead of loading as null.
    /// </summary>
    public long Artcopmapid { get; set; }

    public string? Artcopurl { get; set; }

    public int Artstundenpaket { get; set; }

    public int Artsmvertripzkbeznr { get; set; }

    public string? Artcsrcproductid { get; set; }

    public int Artsmvertrpevbeznr { get; set; }

    public bool? Artfuerstlsperren { get; set; }

    public int Artsmvertrstandlaufzeitmonat { get; set; }

    /// <summary>
    /// A new view column needs a property in this class, because EF Core only loads columns that
    /// the model maps to a property.
    /// </summary>
    public bool Artausorientpreisausschliess { get; set; }
}
