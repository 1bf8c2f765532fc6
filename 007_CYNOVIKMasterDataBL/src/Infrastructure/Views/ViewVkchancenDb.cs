/*
 * Holds one row of the view as a flat object of string properties with public setters and no
 * logic, so any unassigned property stays null.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWVKCHANCEN; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewVkchancenDb
    {
        public string Vkchnid { get; set; }
        public string Vkchnbezeichnung { get; set; }
        public string Sprid { get; set; }
        public string Vkchnkey { get; set; }
        public string Firmaid { get; set; }
        public string Vkchnregid { get; set; }
        public string Vkchnkjahr { get; set; }
        public string Vkchnnummerzusatz { get; set; }
        /// <summary>
        /// Vkchnbezeichnung and Vkchnbezeichnung1 to Vkchnbezeichnung3 are four independent
        /// strings; the class does not build one from the others.
        /// </summary>
        public string Vkchnbezeichnung1 { get; set; }
        public string Vkchnbezeichnung2 { get; set; }
        public string Vkchnbezeichnung3 { get; set; }
        public string Vkchnstatusid { get; set; }
        public string Vkchnbemerkung { get; set; }
        /// <summary>
        /// Mitarbid and Mitarbidsachbearbeiter at the end are separate properties, as are
        /// Kunkontaktid and Korradrkontaktid, and each is assigned on its own.
        /// </summary>
        public string Mitarbid { get; set; }
        public string Vertrid { get; set; }
        public string Kunid { get; set; }
        public string Kzusadrid { get; set; }
        public string Kunkontaktid { get; set; }
        public string Korradrid { get; set; }
        public string Korradrkontaktid { get; set; }
        public string Waehrid { get; set; }
        public string Preislisteklaid { get; set; }
        /// <summary>
        /// Preisschlid and Preisschlidmontage are distinct strings, and nothing here falls back
        /// from one to the other when one is null.
        /// </summary>
        public string Preisschlid { get; set; }
        public string Preisschlidmontage { get; set; }
        public string Mwstid { get; set; }
        public string Hauptwaehrid { get; set; }
        public string Vkchncig { get; set; }
        public string Vkchncup { get; set; }
        public string Vkchnkode { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Mitarbidsachbearbeiter { get; set; }
    }
}
