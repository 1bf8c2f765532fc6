/*
 * Holds one row of VIEWLAGERSCHABLONEN as a flat set of settable string properties with no logic,
 * so every value, identifiers included, is passed on exactly as the view delivers it.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWLAGERSCHABLONEN; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewLagerschablonenDb
    {
        /// <summary>
        /// Every identifier here is a string, so comparing or ordering them is textual: "10" sorts
        /// before "9".
        /// </summary>
        public string Lagerschabid { get; set; }
        public string Firmaid { get; set; }
        public string Lagerschabkode { get; set; }
        /// <summary>
        /// These three numbered text columns come in the same row as the unsuffixed
        /// Lagerschabbezeichnung and Sprid further down, and the class does not choose between
        /// them.
        /// </summary>
        public string Lagerschabbezeichnung1 { get; set; }
        public string Lagerschabbezeichnung2 { get; set; }
        public string Lagerschabbezeichnung3 { get; set; }
        public string Depotid { get; set; }
        public string Gegendepotid { get; set; }
        public string Lagerregid { get; set; }
        /// <summary>
        /// Lagerschabid1 to Lagerschabid3 are separate columns from Lagerschabid, and renaming one
        /// of them must be matched in the view or the configuration.
        /// </summary>
        public string Lagerschabid1 { get; set; }
        public string Lagerschabid2 { get; set; }
        public string Lagerschabbelegartumbverbr { get; set; }
        public string Lagerschabbemerkung { get; set; }
        public string Preisschlidpreis2aktualisieren { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Lagerschabbezeichnung { get; set; }
        public string Sprid { get; set; }
        public string Preisschlid { get; set; }
        public string Preisschlidpreisaktualisieren { get; set; }
        public string Stplid { get; set; }
        public string Gegenstplid { get; set; }
        public string Lagerschabid3 { get; set; }
        /// <summary>
        /// Lagerschabpreisvorschlagproz is kept as text like the rest, and nothing here parses it
        /// as a number.
        /// </summary>
        public string Lagerschabpreisvorschlagproz { get; set; }
        public string Lagerschabpreisvorschprozmakro { get; set; }
        public string Lagerschabbezeichnungpda1 { get; set; }
        public string Lagerschabbezeichnungpda2 { get; set; }
        public string Lagerschabbezeichnungpda3 { get; set; }
        public string Lagerschabbezeichnungpda { get; set; }
    }
}
