/*
 * Plain read model for one view row, with string IDs, codes and texts first, then flags, dates and
 * numeric settings as value types. EF Core fills it from query results. Because it has no key,
 * instances are not change-tracked and changes are never saved. Nothing in the class links the ID
 * strings to other types.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWARTIKEL; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewArtikelDb
    {
        public string Artid { get; set; }
        public string Firmaid { get; set; }
        /// <summary>
        /// Artmerkid1 to Artmerkid4 are four separate columns with no collection form, so code that
        /// handles all four must name each one.
        /// </summary>
        public string Artmerkid1 { get; set; }
        public string Artmerkid2 { get; set; }
        public string Artmerkid3 { get; set; }
        public string Artmerkid4 { get; set; }
        /// <summary>
        /// The Erloes and Aufwand ID groups mirror each other (Erloeskoaid and Aufwandkoaid, and so
        /// on) but hold independent values.
        /// </summary>
        public string Erloeskontoid { get; set; }
        public string Erloeslizenzkontoid { get; set; }
        public string Aufwandskontoid { get; set; }
        public string Erloeskoaid { get; set; }
        public string Erloeskoeid { get; set; }
        public string Erloesvtsid { get; set; }
        public string Erloeszktrid { get; set; }
        public string Aufwandkoaid { get; set; }
        public string Aufwandkoeid { get; set; }
        public string Aufwandvtsid { get; set; }
        public string Aufwandzktrid { get; set; }
        public string Mwstid { get; set; }
        public string Ekmwstid { get; set; }
        public string Herstellid { get; set; }
        /// <summary>
        /// The Gefahrid columns are spread out: four are here, while Gefahridtunnelkode and
        /// Gefahridbefoerderkategorie come further down.
        /// </summary>
        public string Gefahrid { get; set; }
        public string Gefahridunnummer { get; set; }
        public string Gefahridproduktkategorie { get; set; }
        public string Gefahridverpackungsart { get; set; }
        public string Artlaengemassid { get; set; }
        public string Artbreitemassid { get; set; }
        public string Arthoehemassid { get; set; }
        public string Artkode { get; set; }
        public string Artkodealt { get; set; }
        public string Artsuchtext { get; set; }
        public string Artbarcode { get; set; }
        public string Artsortierfeld { get; set; }
        public string Massid { get; set; }
        public string Artkatalog { get; set; }
        public string Artmodell { get; set; }
        public string Artattribut1 { get; set; }
        public string Artattribut2 { get; set; }
        public string Herstellergargrpid { get; set; }
        public string Kundegargrpid { get; set; }
        public string Artunnummer { get; set; }
        public string Intragrpid { get; set; }
        public string Artintraursprungsland { get; set; }
        public string Artsnvorspann { get; set; }
        /// <summary>
        /// Packstidtyp has siblings later in the list (Packstidtypbeutel, Packstidtyppalette and
        /// Packstidtypinnenkarton), and each is its own column.
        /// </summary>
        public string Packstidtyp { get; set; }
        public string Packstidlabel { get; set; }
        public string Artpackungmassid { get; set; }
        public string Artstueckmassid { get; set; }
        public string Artabc { get; set; }
        public string Artbemerkung { get; set; }
        public string Artaenderindex { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Gefahridtunnelkode { get; set; }
        public string Artbezeichnung { get; set; }
        public string Artbezeichnungnohtml { get; set; }
        public string Sprid { get; set; }
        public string Spralternativesprid { get; set; }
        public string Packstidtypbeutel { get; set; }
        /// <summary>
        /// There are three Teuzuid columns, each followed by its Artteuzu massid column, just like
        /// the Bewteuzu pairs in ViewAngebotebew_ReportsDb.
        /// </summary>
        public string Teuzuid { get; set; }
        public string Artteuzumassid { get; set; }
        public string Teuzuid2 { get; set; }
        public string Artteuzu2massid { get; set; }
        public string Teuzuid3 { get; set; }
        public string Artteuzu3massid { get; set; }
        public string Lifofifogrpartid { get; set; }
        public string Massid2 { get; set; }
        public string Gefahridbefoerderkategorie { get; set; }
        public string Sdbid { get; set; }
        public string Zaehltypidsmvertrabrechn { get; set; }
        public string Artidsmvertrverrechn { get; set; }
        public string Artsortierung { get; set; }
        public string Artgruppierung { get; set; }
        public string Packstidtyppalette { get; set; }
        public string Packstidtypinnenkarton { get; set; }
        public string Artbemerkungverp { get; set; }
        public string Artbemerkungverp2 { get; set; }
        public string Artzeichnung { get; set; }
        public string Artabcstellplatz { get; set; }
        public string Artmatrixhauptartid { get; set; }
        public string Artmatrixmerkwertid1 { get; set; }
        public string Artmatrixmerkwertid2 { get; set; }
        public string Bstdrtid { get; set; }
        public string Artcodicetipo { get; set; }
        public string Artcodicevalore { get; set; }
        public string Artitscopepuid { get; set; }
        public string Artitscopedeeplink { get; set; }
        public string Untersnetikettypid { get; set; }
        public string Artdefinitionuntersn { get; set; }
        public string Artuntersnformatdatum { get; set; }
        public string Artcopurl { get; set; }
        public string Artcsrcproductid { get; set; }
        public string Externalapiartid { get; set; }
        /// <summary>
        /// From here on the columns are value types; all except Artgesperrt and Artseriennummer are
        /// non-nullable, so a NULL in any of the others makes EF Core fail to materialize the row.
        /// </summary>
        public int Artartikeltyp { get; set; }
        /// <summary>
        /// Artgesperrt is a nullable date while Artinaktiv is a plain bool, so their states are
        /// read differently: null versus a date, and false versus true.
        /// </summary>
        public DateTime? Artgesperrt { get; set; }
        public bool Artinaktiv { get; set; }
        public int Artkontrolleverfuegbarkeit { get; set; }
        /// <summary>
        /// Artseriennummer is bool?, so a check like if (Artseriennummer) does not compile; use ==
        /// true instead, which treats null as false.
        /// </summary>
        public bool? Artseriennummer { get; set; }
        public bool Artsnhistory { get; set; }
        public bool Artsnproduktionsnr { get; set; }
        public int Artsnautomatisch { get; set; }
        public bool Artauslaufartikel { get; set; }
        public bool Artlagerbewegung { get; set; }
        /// <summary>
        /// Artmindestbestellmengeverkauf and Artintraumrechnung are doubles, so a value such as 0.3
        /// is held only approximately; compare them with a tolerance rather than with ==.
        /// </summary>
        public double Artmindestbestellmengeverkauf { get; set; }
        public int Artintraartbewegung { get; set; }
        public double Artintraumrechnung { get; set; }
        /// <summary>
        /// Seven separate int columns ending in beznr follow; a new instance starts them all at 0,
        /// while rows read from the view carry the stored values.
        /// </summary>
        public int Artartikelbeznr { get; set; }
        public int Artangebotbeznr { get; set; }
        public int Artauftragbeznr { get; set; }
        public int Artkatalogbeznr { get; set; }
        public int Artlieferscheinbeznr { get; set; }
        public int Artrechnungbeznr { get; set; }
        public int Artbestellungbeznr { get; set; }
    }
}
