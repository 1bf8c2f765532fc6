/*
 * Holds one row of the view as a flat object of string properties with public setters and no
 * logic, so unassigned properties stay null. Many members also appear with the same names in
 * ViewTickets_DokumenteDb, but the two classes share no base type. A property added to one is
 * therefore not added to the other, and code copying between them has to map each property by
 * hand.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWTICKETSARTIKEL; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewTicketsartikelDb
    {
        public string Tckartid { get; set; }
        public string Firmaid { get; set; }
        public string Tckid { get; set; }
        /// <summary>
        /// Snid and Snidneu are two independent strings; nothing in the class copies or compares
        /// them.
        /// </summary>
        public string Snid { get; set; }
        public string Snidneu { get; set; }
        public string Artid { get; set; }
        /// <summary>
        /// Smartzustandid is distinct from Smzustandid further down, and the two are assigned
        /// separately.
        /// </summary>
        public string Smartzustandid { get; set; }
        /// <summary>
        /// Tckartbemerkung and Tckartbemerkung2 are independent strings; neither is filled from the
        /// other.
        /// </summary>
        public string Tckartbemerkung { get; set; }
        public string Tckartbemerkung2 { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Tckregid { get; set; }
        public string Tckkjahr { get; set; }
        public string Tcknummerzusatz { get; set; }
        public string Tckkey { get; set; }
        public string Dokid { get; set; }
        public string Tckverantwmitarbid { get; set; }
        public string Tckaktteamid { get; set; }
        public string Tckaktmitarbid { get; set; }
        public string Priorid { get; set; }
        public string Smzustandid { get; set; }
        public string Tckbeschreibung { get; set; }
        public string Tcktechnischentext { get; set; }
        public string Tckkundentext { get; set; }
        public string Tckvatertckid { get; set; }
        public string Smfakartid { get; set; }
        public string Epklaid { get; set; }
        public string Smvertrid { get; set; }
        public string Aufbewid { get; set; }
        public string Aufstuid { get; set; }
        public string Lagerbewid { get; set; }
        public string Vkrecid { get; set; }
        public string Vklfsid { get; set; }
        /// <summary>
        /// Tckvatertckid1 to Tckvatertckid5 follow the unnumbered Tckvatertckid declared above.
        /// That makes six separate string properties rather than a collection, so code that walks
        /// all of them must name each one, and none is filled from another.
        /// </summary>
        public string Tckvatertckid1 { get; set; }
        public string Tckvatertckid2 { get; set; }
        public string Tckvatertckid3 { get; set; }
        public string Tckvatertckid4 { get; set; }
        public string Tckvatertckid5 { get; set; }
        /// <summary>
        /// Dokekvkregid and Dokekvknummerzusatz sit beside Tckregid and Tcknummerzusatz, which are
        /// declared earlier; all four are independent strings.
        /// </summary>
        public string Dokekvkregid { get; set; }
        public string Dokekvknummerzusatz { get; set; }
        public string Doknummer { get; set; }
        public string Dokkjahr { get; set; }
        public string Kontoid { get; set; }
        public string Liefid { get; set; }
        public string Liefrechntraegerid { get; set; }
        public string Lzusadrid { get; set; }
        public string Projektlzusadrid { get; set; }
        public string Kunid { get; set; }
        public string Kunrechntraegerid { get; set; }
        public string Kzusadrid { get; set; }
        public string Projektkzusadrid { get; set; }
        public string Korradrid { get; set; }
        public string Kontaktid { get; set; }
        public string Dokkorrsprid { get; set; }
        public string Prjid { get; set; }
        public string Waehrid { get; set; }
        public string Hauptwaehrid { get; set; }
        public string Buchschabid { get; set; }
        public string Preisschlid { get; set; }
        public string Preislisteklaid { get; set; }
        public string Zartid { get; set; }
        public string Dokzustandid { get; set; }
        public string Dokgruppeid { get; set; }
        public string Depotid { get; set; }
        public string Dokstellplatz { get; set; }
        public string Gegendepotid { get; set; }
        public string Dokgegenstellplatz { get; set; }
        public string Lagerschabid { get; set; }
        public string Vktransportid { get; set; }
        public string Ektransportid { get; set; }
        public string Mwstid { get; set; }
        public string Lieferspesenmwstid { get; set; }
        public string Verpackspesenmwstid { get; set; }
        public string Bankspesenmwstid { get; set; }
        public string Stempelspesenmwstid { get; set; }
        public string Zahlungkontoid { get; set; }
        public string Mitarbid { get; set; }
        public string Vertrid { get; set; }
        public string Versartid { get; set; }
        public string Versmittelid { get; set; }
        /// <summary>
        /// Fraid1 to Fraid3 repeat the numbered pattern found in ViewTickets_DokumenteDb and are
        /// likewise three separate members.
        /// </summary>
        public string Fraid1 { get; set; }
        public string Fraid2 { get; set; }
        public string Fraid3 { get; set; }
        public string Liefbedid { get; set; }
        public string Dokverpackart { get; set; }
        public string Dokgedrucktuser { get; set; }
        public string Dokbemerkung { get; set; }
        /// <summary>
        /// Kassid appears here but not in ViewTickets_DokumenteDb, which in turn has members such
        /// as Dokcig and Callid that this class lacks, so the names the two share are not the whole
        /// of either class.
        /// </summary>
        public string Kassid { get; set; }
        public string Dokdiamantkey { get; set; }
    }
}
