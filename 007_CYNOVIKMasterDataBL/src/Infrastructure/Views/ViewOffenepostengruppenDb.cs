/*
 * Carries one row of VIEWOFFENEPOSTENGRUPPEN in which every property, document numbers included,
 * is a string, so no amount, date or count appears in this read model.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWOFFENEPOSTENGRUPPEN; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewOffenepostengruppenDb
    {
        public string Opgrpid { get; set; }
        public string Firmaid { get; set; }
        /// <summary>
        /// Kunid, Liefid and Kontoid sit side by side, and the class does not require any
        /// particular one of them to be filled.
        /// </summary>
        public string Kunid { get; set; }
        public string Liefid { get; set; }
        public string Kontoid { get; set; }
        public string Opgrpdokumentnummer { get; set; }
        public string Opgrpdoknummernrechnung { get; set; }
        public string Opgrpdoknummernzahlung { get; set; }
        public string Zartid { get; set; }
        public string Zahldokerstelltid { get; set; }
        public string Opgrpzahldokbuchungid { get; set; }
        /// <summary>
        /// Hauptwaehrid and Opgrpwaehrid are distinct columns, and choosing between them is left to
        /// the code that reads this row.
        /// </summary>
        public string Hauptwaehrid { get; set; }
        public string Opgrpwaehrid { get; set; }
        public string Bnkktoid { get; set; }
        public string Briefid { get; set; }
        public string Vlbriefid { get; set; }
        public string Opgrpbemerkung { get; set; }
        /// <summary>
        /// Opgrpschecknummer, like Opgrpdokumentnummer, is text, so "100" sorts before "99" and
        /// leading zeros are kept.
        /// </summary>
        public string Opgrpschecknummer { get; set; }
        public string Opgrpblockiertgrund { get; set; }
        public string Opgrpblockiertfreinotiz { get; set; }
        public string Opgrpzahlungsnotiz { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Mitarbid { get; set; }
        public string Journalregid { get; set; }
        public string Opgrpzahldokrueckcausale { get; set; }
        public string Opgrpzahldokrueckbezeichnung { get; set; }
        public string Opgrpzahldokrueckbuchungid { get; set; }
        public string Opgrpmandatnummer { get; set; }
        /// <summary>
        /// Opgrpstroption1 to Opgrpstroption5 are five parallel slots, each addressed by name
        /// rather than by index.
        /// </summary>
        public string Opgrpstroption1 { get; set; }
        public string Opgrpstroption2 { get; set; }
        public string Opgrpstroption3 { get; set; }
        public string Opgrpstroption4 { get; set; }
        public string Opgrpstroption5 { get; set; }
        /// <summary>
        /// Opgrpcig, Opgrpcup, Opgrprup, Opgrpdec and Opgrpkodeausschr match the Prj* columns with
        /// the same suffixes in ViewProjekteDb by name only, and nothing here copies values between
        /// them.
        /// </summary>
        public string Opgrpcig { get; set; }
        public string Opgrpcup { get; set; }
        public string Opgrprup { get; set; }
        public string Opgrpdec { get; set; }
        public string Opgrpkodeausschr { get; set; }
    }
}
