/*
 * Holds one row of the view as a plain read model: 102 string IDs, codes and texts, followed by
 * six numeric columns. EF Core fills it from query results. Because the type has no key, instances
 * are not change-tracked, so edits to an instance are never written back. None of the ID strings
 * is linked to another type through a navigation.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWANGEBOTEBEW_REPORTS; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewAngebotebew_ReportsDb
    {
        public string Bewid { get; set; }
        public string Firmaid { get; set; }
        /// <summary>
        /// Id and Bewid are separate columns; since the type has no key, two rows may share either
        /// value.
        /// </summary>
        public string Id { get; set; }
        public string Dokzustandid { get; set; }
        public string Depotid { get; set; }
        public string Stplid { get; set; }
        public string Depotkode { get; set; }
        public string Depotbezeichnung { get; set; }
        public string Bewstellplatz { get; set; }
        public string Gegendepotid { get; set; }
        public string Gegenstplid { get; set; }
        public string Gegendepotkode { get; set; }
        public string Gegendepotbezeichnung { get; set; }
        public string Bewgegenstellplatz { get; set; }
        public string Artid { get; set; }
        public string Artkode { get; set; }
        public string Artmatrixid { get; set; }
        public string Stuid { get; set; }
        public string Bewkunartikelnummer { get; set; }
        public string Bewzeilentext { get; set; }
        /// <summary>
        /// The three Bewzeilentext variants are independent columns; the class derives none of them
        /// from another.
        /// </summary>
        public string Bewzeilentextnohtml { get; set; }
        public string Bewzeilentextnohtmlkurz { get; set; }
        public string Bewmatrixtext { get; set; }
        public string Massidvpk1 { get; set; }
        public string Zeilenangebotstext { get; set; }
        public string Zeilenangtextnohtml { get; set; }
        public string Zeilentextgesamt { get; set; }
        public string Zeilentextgesamtnohtml { get; set; }
        public string Massvpk1kode { get; set; }
        public string Massvpk1kuerzel { get; set; }
        public string Massvpk1bezeichnung { get; set; }
        public string Massidvpk2 { get; set; }
        public string Massvpk2kode { get; set; }
        public string Massvpk2kuerzel { get; set; }
        public string Massvpk2bezeichnung { get; set; }
        public string Massid { get; set; }
        public string Masskode { get; set; }
        public string Masskuerzel { get; set; }
        public string Massbezeichnung { get; set; }
        /// <summary>
        /// The Herkunft IDs are plain strings with no navigation, so resolving them needs a
        /// separate query.
        /// </summary>
        public string Herkunftpreisgrprabattid { get; set; }
        public string Preisaktidpreisgrprabatt { get; set; }
        public string Mwstid { get; set; }
        public string Mwstkode { get; set; }
        public string Mwstbezeichnung { get; set; }
        public string Herkunftpreisid { get; set; }
        public string Herkunftrabattid { get; set; }
        public string Herkunftvertrprovid { get; set; }
        public string Preisaktid { get; set; }
        public string Prjid { get; set; }
        public string Pspdetid { get; set; }
        public string Pspdetkalkid { get; set; }
        public string Kontoid { get; set; }
        public string Skontokontoid { get; set; }
        public string Koaid { get; set; }
        public string Koeid { get; set; }
        public string Vtsid { get; set; }
        public string Zktrid { get; set; }
        public string Bewverpackart { get; set; }
        public string Vertrid { get; set; }
        public string Bewbemerkung { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Bewekpreisbemerkung { get; set; }
        public string Sprid { get; set; }
        public string Spralternativesprid { get; set; }
        public string Kundegargrpid { get; set; }
        public string Mitarbid { get; set; }
        /// <summary>
        /// Bewstroption1 to 5 sit here, and 6 to 10 come after Bewhinweisverpackung, so code that
        /// handles all ten must name both groups.
        /// </summary>
        public string Bewstroption1 { get; set; }
        public string Bewstroption2 { get; set; }
        public string Bewstroption3 { get; set; }
        public string Bewstroption4 { get; set; }
        public string Bewstroption5 { get; set; }
        public string Preisgruppeklaid { get; set; }
        /// <summary>
        /// Each Teuzuid is followed by its matching massid column (Teuzuid2 with Bewteuzu2massid),
        /// three pairs in all.
        /// </summary>
        public string Teuzuid { get; set; }
        public string Bewteuzumassid { get; set; }
        public string Teuzuid2 { get; set; }
        public string Bewteuzu2massid { get; set; }
        public string Teuzuid3 { get; set; }
        public string Bewteuzu3massid { get; set; }
        public string Vatersnid { get; set; }
        public string Gratiswarerelationid { get; set; }
        public string Bewgliederung { get; set; }
        public string Smvertrid { get; set; }
        public string Konfigurationsnkunid { get; set; }
        public string Vertrid2 { get; set; }
        public string Herkunftvertrprovid2 { get; set; }
        public string Gruppierungsid { get; set; }
        public string Lieferungadrid { get; set; }
        public string Bewhinweisverpackung { get; set; }
        public string Bewstroption6 { get; set; }
        public string Bewstroption7 { get; set; }
        public string Bewstroption8 { get; set; }
        public string Bewstroption9 { get; set; }
        public string Bewstroption10 { get; set; }
        public string Vatersnidmehrfach { get; set; }
        public string Vatersnzeilenverknuepfung { get; set; }
        public string Artitscopepuid { get; set; }
        public string Artitscopedeeplink { get; set; }
        public string Prjid2 { get; set; }
        public string Anfid { get; set; }
        public string Anfbewid { get; set; }
        public string Bewcopurl { get; set; }
        /// <summary>
        /// The numeric columns are non-nullable value types, so a NULL in any of them makes EF Core
        /// fail to materialize the row instead of giving a default.
        /// </summary>
        public int Bewposition { get; set; }
        /// <summary>
        /// Bewmenge is a double while Bewpreisow is a decimal, and C# has no implicit conversion
        /// between them: Bewmenge * Bewpreisow does not compile, but (decimal)Bewmenge * Bewpreisow
        /// does, so 2.5 × 10.00 gives 25.000.
        /// </summary>
        public double Bewmenge { get; set; }
        public decimal Bewpreisow { get; set; }
        /// <summary>
        /// The two line discounts are doubles, so a value such as 0.1 is not stored exactly; round
        /// them before comparing or showing them.
        /// </summary>
        public double Bewzeilenrabatt1 { get; set; }
        public double Bewzeilenrabatt2 { get; set; }
        /// <summary>
        /// Bewgesamtpreisow is read as the view delivers it; the class does not recompute it from
        /// quantity, price and discounts.
        /// </summary>
        public decimal Bewgesamtpreisow { get; set; }
    }
}
