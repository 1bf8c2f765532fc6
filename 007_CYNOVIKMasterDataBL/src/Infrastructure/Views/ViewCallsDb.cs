/*
 * Holds one row of the view as plain string properties with no logic. Every value, including
 * identifiers and Callkjahr, is text that may be null, so numeric use needs parsing and any
 * ordering is textual.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWCALLS; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewCallsDb
    {
        public string Callid { get; set; }
        public string Firmaid { get; set; }
        public string Callregid { get; set; }
        public string Callkjahr { get; set; }
        public string Callnummerzusatz { get; set; }
        public string Callstatusid { get; set; }
        public string Kunid { get; set; }
        public string Kontaktid { get; set; }
        public string Kontakttypid { get; set; }
        public string Kunemotionid { get; set; }
        public string Teamid { get; set; }
        public string Mitarbid { get; set; }
        /// <summary>
        /// Mitarbid and Zugewiesenermitarbid are distinct properties that can hold different values
        /// in the same row, so code reading one must not assume it equals the other.
        /// </summary>
        public string Zugewiesenermitarbid { get; set; }
        public string Priorid { get; set; }
        public string Callbeschreibung { get; set; }
        public string Calltechnischentext { get; set; }
        public string Callaktivitaettextnohtml { get; set; }
        public string Callerreichbarkeit { get; set; }
        public string Artid { get; set; }
        public string Snid { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Callkey { get; set; }
        public string Kzusadrid { get; set; }
        public string Tckid { get; set; }
        public string Benid { get; set; }
        /// <summary>
        /// Orgtckid sits beside Tckid as a separate value, and neither is derived from the other
        /// here.
        /// </summary>
        public string Orgtckid { get; set; }
        public string Callbemerkung { get; set; }
        public string Callmessageid { get; set; }
        public string Callkundentext { get; set; }
        public string Smvertrid { get; set; }
        public string Snherstellid { get; set; }
        public string Slaausgrundid { get; set; }
    }
}
