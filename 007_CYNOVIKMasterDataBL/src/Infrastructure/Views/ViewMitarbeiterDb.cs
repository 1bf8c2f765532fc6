/*
 * Carries one row of VIEWMITARBEITER as plain string properties, putting the Mitarb* columns and a
 * flat set of Adr* columns in the same object rather than in a nested type.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWMITARBEITER; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewMitarbeiterDb
    {
        /// <summary>
        /// All values, identifiers included, are strings, so an unset property stays null and
        /// ordering them is textual.
        /// </summary>
        public string Mitarbid { get; set; }
        public string Firmaid { get; set; }
        public string Mitarbkode { get; set; }
        public string Mitarbnachname { get; set; }
        public string Mitarbvorname { get; set; }
        public string Adrid { get; set; }
        public string Mitarbgeburtsort { get; set; }
        public string Bnkgrpid { get; set; }
        public string Bankid { get; set; }
        /// <summary>
        /// Mitarbkontonummer, Mitarbkontonummercin and, further down, Mitarbiban are three distinct
        /// text columns, and this class checks no format on any of them.
        /// </summary>
        public string Mitarbkontonummer { get; set; }
        public string Mitarbkontonummercin { get; set; }
        public string Mitarbbarcode { get; set; }
        public string Mitarbbemerkung { get; set; }
        public string Benid { get; set; }
        public string Vertrid { get; set; }
        public string Smzeeid { get; set; }
        public string Depotid { get; set; }
        public string Updateuser { get; set; }
        public string Createuser { get; set; }
        /// <summary>
        /// From here the Adr* columns arrive alongside Adrid above; Adrland and Landid are separate
        /// columns, so a filter on one does not cover the other.
        /// </summary>
        public string Adrkorrsprid { get; set; }
        public string Adrsuchbegriff { get; set; }
        public string Adrbezeichnung { get; set; }
        public string Adrzusatz { get; set; }
        public string Adrstrasse { get; set; }
        public string Adrland { get; set; }
        public string Landid { get; set; }
        public string Adrplz { get; set; }
        public string Adrort { get; set; }
        public string Adrprovinz { get; set; }
        public string Adrisonr { get; set; }
        public string Adrmwstnr { get; set; }
        public string Adrsteuernr { get; set; }
        public string Adrtelefon { get; set; }
        public string Adrtelefax { get; set; }
        /// <summary>
        /// Adremail and Adremailpec are distinct columns holding text as delivered, and no address
        /// syntax is checked here.
        /// </summary>
        public string Adremail { get; set; }
        public string Adremailpec { get; set; }
        public string Adrurl { get; set; }
        public string Adranredeadresse { get; set; }
        public string Firmengrpid { get; set; }
        public string Adranredebrief { get; set; }
        public string Kontoid { get; set; }
        public string Koeid { get; set; }
        public string Mitarbpkwtyp { get; set; }
        public string Mitarbpkwkennzeichen { get; set; }
        public string Mitarbpkwsteuerps { get; set; }
        public string Mitarbmatrikelnummer { get; set; }
        public string Mitarboutlookname { get; set; }
        /// <summary>
        /// Adrpostfachplz, Adrpostfachnr and Adrpostfachort form one Adrpostfach* group even though
        /// they are spread over non-adjacent lines.
        /// </summary>
        public string Adrpostfachplz { get; set; }
        public string Adrpostfachnr { get; set; }
        public string Funktion { get; set; }
        public string Adrhausnummer { get; set; }
        public string Werkid { get; set; }
        /// <summary>
        /// Mitarbmailboxsyncstate and Mitarbaufgabensyncstate are strings, so any state they carry
        /// is compared as text, not as a number or enum.
        /// </summary>
        public string Mitarbmailboxsyncstate { get; set; }
        public string Mitarbaufgabensyncstate { get; set; }
        public string Mitarbindvaufgabenordner { get; set; }
        public string Adrpostfachort { get; set; }
        public string Mitarbiban { get; set; }
        public string Mitarbidwrkflowabwesvertretung { get; set; }
    }
}
