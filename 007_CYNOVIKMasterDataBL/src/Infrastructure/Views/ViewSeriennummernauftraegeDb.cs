/*
 * Holds one row of the view as a flat, mutable object with public get/set properties and no
 * constructor, validation or behaviour, so every string property starts as null and Snaufmenge as
 * 0 until something assigns them.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWSERIENNUMMERNAUFTRAEGE; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewSeriennummernauftraegeDb
    {
        public string Snaufid { get; set; }
        public string Firmaid { get; set; }
        public string Snid { get; set; }
        public string Aufbewid { get; set; }
        public string Aufstuid { get; set; }
        public string Massid { get; set; }
        public string Snseriennummer { get; set; }
        public string Artid { get; set; }
        public string Artmatrixid { get; set; }
        public string Liefid { get; set; }
        public string Lieferantgargrpid { get; set; }
        public string Snlieferantseriennummer { get; set; }
        public string Snlieferantbemerkung { get; set; }
        public string Herstellergargrpid { get; set; }
        public string Snherstellerseriennummer { get; set; }
        public string Snherstellerbemerkung { get; set; }
        public string Kunid { get; set; }
        public string Kunrechntraegerid { get; set; }
        public string Kzusadrid { get; set; }
        public string Kundegargrpid { get; set; }
        public string Snkundebemerkung { get; set; }
        public string Snbemerkung { get; set; }
        public string Arbschid { get; set; }
        public string Korradrid { get; set; }
        /// <summary>
        /// Snaufmenge is the one non-string property, and as a double it is binary floating point,
        /// so decimal amounts are not always exact: 0.1 + 0.2 yields 0.30000000000000004, so
        /// comparisons and sums should allow for that.
        /// </summary>
        public double Snaufmenge { get; set; }
    }
}
