/*
 * Holds one row of the view as plain strings with no logic, combining properties prefixed Adr with
 * properties prefixed Kontakt, and every value may be null. Many Adr and Kontakt properties run in
 * parallel, so a consumer must choose the prefix deliberately. Nothing here falls back from one
 * prefix to the other when a value is null.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWKONTAKTE; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewKontakteDb
    {
        /// <summary>
        /// Adrid through Firmengrpid repeat, in the same order and type, as the opening block of
        /// ViewKundenzusatzadressenDb. Neither class derives from a shared type, so a change to
        /// this block must be made in both.
        /// </summary>
        public string Adrid { get; set; }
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
        public string Adremail { get; set; }
        public string Adremailpec { get; set; }
        public string Adrurl { get; set; }
        public string Adranredeadresse { get; set; }
        public string Adranredebrief { get; set; }
        public string Adrexportuernummer { get; set; }
        public string Adrexportuerposition { get; set; }
        public string Firmengrpid { get; set; }
        public string Kontaktid { get; set; }
        public string Firmaid { get; set; }
        /// <summary>
        /// Kontaktadrid, Adrid and Adridkontakt are three distinct properties, and nothing in this
        /// class requires them to match.
        /// </summary>
        public string Kontaktadrid { get; set; }
        public string Kontaktkorrsprid { get; set; }
        public string Kontakttitel { get; set; }
        public string Kontaktvorname { get; set; }
        public string Kontaktnachname { get; set; }
        public string Kontaktbezeichnung { get; set; }
        public string Kontaktposition { get; set; }
        /// <summary>
        /// Kontakttelefon through Kontaktanredebrief mirror Adrtelefon through Adranredebrief by
        /// name; the two sets can differ in the same row.
        /// </summary>
        public string Kontakttelefon { get; set; }
        public string Kontakttelefax { get; set; }
        public string Kontaktemail { get; set; }
        public string Kontaktemailpec { get; set; }
        public string Kontakturl { get; set; }
        public string Kontaktanredeadresse { get; set; }
        public string Kontaktanredebrief { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Benid { get; set; }
        public string Adrpostfachplz { get; set; }
        public string Adrpostfachnr { get; set; }
        public string Kontaktabteilung { get; set; }
        public string Kontaktimportid { get; set; }
        public string Adrhausnummer { get; set; }
        public string Adrpostfachort { get; set; }
        public string Adridkontakt { get; set; }
    }
}
