/*
 * Carries one row of VIEWPROJEKTE as flat, settable string properties with no behavior, exposing
 * no numeric, date or boolean column.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWPROJEKTE; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewProjekteDb
    {
        public string Prjid { get; set; }
        public string Firmaid { get; set; }
        public string Prjkode { get; set; }
        public string Prjbezeichnung1 { get; set; }
        public string Prjbezeichnung2 { get; set; }
        public string Prjbezeichnung3 { get; set; }
        /// <summary>
        /// Erstellmitarbid, Pvmitarbid and, later, Abschlussmitarbid and Prjmitarbidwrkflow are
        /// four distinct columns, so a filter must pick the right one by name.
        /// </summary>
        public string Erstellmitarbid { get; set; }
        public string Pvmitarbid { get; set; }
        public string Vertrid { get; set; }
        /// <summary>
        /// Kunid, Korradrid and Liefid each come with their own *kontaktid column; for example,
        /// Korradrkontaktid goes with Korradrid.
        /// </summary>
        public string Kunid { get; set; }
        public string Kunkontaktid { get; set; }
        public string Korradrid { get; set; }
        public string Korradrkontaktid { get; set; }
        public string Liefid { get; set; }
        public string Liefkontaktid { get; set; }
        public string Dokzustandid { get; set; }
        public string Artid { get; set; }
        /// <summary>
        /// Prjartsuchtext, Prjarteinsatzbereich and Prjartzieldefinition are text columns held as
        /// delivered, like the other *text columns below.
        /// </summary>
        public string Prjartsuchtext { get; set; }
        public string Prjarteinsatzbereich { get; set; }
        public string Prjartzieldefinition { get; set; }
        public string Prjereignistext { get; set; }
        public string Prjursachetext { get; set; }
        public string Abschlussmitarbid { get; set; }
        public string Prjabschlusstext1 { get; set; }
        public string Prjabschlusstext2 { get; set; }
        public string Prjbemerkung { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Prjbezeichnung { get; set; }
        public string Sprid { get; set; }
        public string Kzusadrid { get; set; }
        public string Lzusadrid { get; set; }
        public string Depotid { get; set; }
        public string Prjregid { get; set; }
        /// <summary>
        /// Prjkjahr is a string, so its values compare as text; Prjkey next to it is separate text
        /// and is not built here from Prjregid, Prjkjahr or Prjnummerzusatz.
        /// </summary>
        public string Prjkjahr { get; set; }
        public string Prjnummerzusatz { get; set; }
        public string Prjkey { get; set; }
        public string Prjintkode { get; set; }
        public string Koeid { get; set; }
        public string Zktrid { get; set; }
        public string Prjabschlusspruefnotiz { get; set; }
        /// <summary>
        /// Waehrid and Hauptwaehrid are two distinct columns, as they are in ViewProduktionenDb.
        /// </summary>
        public string Waehrid { get; set; }
        public string Hauptwaehrid { get; set; }
        public string Preislisteklaid { get; set; }
        public string Preisschlid { get; set; }
        public string Preisschlidmontage { get; set; }
        public string Mwstid { get; set; }
        /// <summary>
        /// Prjcig, Prjcup, Prjrup and Prjdec are plain text, and this class checks no length or
        /// format on them.
        /// </summary>
        public string Prjcig { get; set; }
        public string Prjcup { get; set; }
        public string Bnkgrpid { get; set; }
        public string Prjnummerkunde { get; set; }
        public string Prjrup { get; set; }
        public string Prjdec { get; set; }
        public string Prjkodeausschr { get; set; }
        public string Herstellid { get; set; }
        /// <summary>
        /// Prjmitarbidwrkflow, Prjmitarbidwrkflowfilter and Prjmitarbidwrkflowfilterwhere are all
        /// plain text, and nothing here parses or applies the filter strings.
        /// </summary>
        public string Prjmitarbidwrkflow { get; set; }
        public string Prjmitarbidwrkflowfilter { get; set; }
        public string Prjmitarbidwrkflowfilterwhere { get; set; }
    }
}
