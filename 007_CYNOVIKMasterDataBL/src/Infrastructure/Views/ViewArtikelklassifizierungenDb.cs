/*
 * Carries one row of the view as plain settable properties, with no constructor, validation or
 * behavior, so an instance holds whatever its reader assigns. Every property is a string, so a
 * missing value shows up as null rather than a default such as zero, and callers must check for
 * null before use. The properties form repeating numbered families alongside identifiers, user
 * names and free option slots. Nothing in the class ties a family's members together, so whoever
 * fills or reads them must keep them consistent.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWARTIKELKLASSIFIZIERUNGEN; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewArtikelklassifizierungenDb
    {
        public string Kladefid { get; set; }
        public string Kladefkode { get; set; }
        public string Kladefbezeichnung1 { get; set; }
        public string Kladefbezeichnung2 { get; set; }
        public string Kladefbezeichnung3 { get; set; }
        /// <summary>
        /// The Kladefebene…bez properties form ten numbered groups, 1 through 10. Each group has
        /// variants ending in 1, 2 and 3 plus one without a digit. They are separate properties,
        /// not an array, so code that walks every group must name all forty, and an eleventh group
        /// would need four new properties.
        /// </summary>
        public string Kladefebene1bez1 { get; set; }
        public string Kladefebene1bez2 { get; set; }
        public string Kladefebene1bez3 { get; set; }
        public string Kladefebene1bez { get; set; }
        public string Kladefebene2bez1 { get; set; }
        public string Kladefebene2bez2 { get; set; }
        public string Kladefebene2bez3 { get; set; }
        public string Kladefebene2bez { get; set; }
        public string Kladefebene3bez1 { get; set; }
        public string Kladefebene3bez2 { get; set; }
        public string Kladefebene3bez3 { get; set; }
        public string Kladefebene3bez { get; set; }
        public string Kladefebene4bez1 { get; set; }
        public string Kladefebene4bez2 { get; set; }
        public string Kladefebene4bez3 { get; set; }
        public string Kladefebene4bez { get; set; }
        public string Kladefebene5bez1 { get; set; }
        public string Kladefebene5bez2 { get; set; }
        public string Kladefebene5bez3 { get; set; }
        public string Kladefebene5bez { get; set; }
        public string Kladefebene6bez1 { get; set; }
        public string Kladefebene6bez2 { get; set; }
        public string Kladefebene6bez3 { get; set; }
        public string Kladefebene6bez { get; set; }
        public string Kladefebene7bez1 { get; set; }
        public string Kladefebene7bez2 { get; set; }
        public string Kladefebene7bez3 { get; set; }
        public string Kladefebene7bez { get; set; }
        public string Kladefebene8bez1 { get; set; }
        public string Kladefebene8bez2 { get; set; }
        public string Kladefebene8bez3 { get; set; }
        public string Kladefebene8bez { get; set; }
        public string Kladefebene9bez1 { get; set; }
        public string Kladefebene9bez2 { get; set; }
        public string Kladefebene9bez3 { get; set; }
        public string Kladefebene9bez { get; set; }
        public string Kladefebene10bez1 { get; set; }
        public string Kladefebene10bez2 { get; set; }
        public string Kladefebene10bez3 { get; set; }
        public string Kladefebene10bez { get; set; }
        public string Kladefbezeichnung { get; set; }
        public string Klaid { get; set; }
        /// <summary>
        /// Klakode1 to Klakode10 use the same names as in ViewKlassifizierungenDb and
        /// ViewKundenklassifizierungDb, so mapping code can copy them by name one by one. Because
        /// they are strings they compare as text, so "10" orders before "9".
        /// </summary>
        public string Klakode1 { get; set; }
        public string Klakode2 { get; set; }
        public string Klakode3 { get; set; }
        public string Klakode4 { get; set; }
        public string Klakode5 { get; set; }
        public string Klakode6 { get; set; }
        public string Klakode7 { get; set; }
        public string Klakode8 { get; set; }
        public string Klakode9 { get; set; }
        public string Klakode10 { get; set; }
        public string Txtid { get; set; }
        public string Klagliederung { get; set; }
        public string Klabezeichnung { get; set; }
        public string Sprid { get; set; }
        public string Artklaid { get; set; }
        public string Artid { get; set; }
        public string Firmaid { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Klaitscopeid { get; set; }
        /// <summary>
        /// Artklastroption1 to Artklastroption5 are five untyped text slots, and no format or
        /// meaning is imposed on them in this class.
        /// </summary>
        public string Artklastroption1 { get; set; }
        public string Artklastroption2 { get; set; }
        public string Artklastroption3 { get; set; }
        public string Artklastroption4 { get; set; }
        public string Artklastroption5 { get; set; }
    }
}
