/*
 * Holds one row of the view as more than a hundred plain string properties with no logic: an
 * address block followed by many settings. Every value is text that may be null, including the
 * von, bis and ziel ones, so the caller must parse them before comparing ranges or doing
 * arithmetic. Numbered families are separate properties, so code that handles a family must list
 * each member.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWKUNDENZUSATZADRESSEN; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewKundenzusatzadressenDb
    {
        /// <summary>
        /// This block through Firmengrpid matches the opening of ViewKontakteDb in name, order and
        /// type, so an edit here must be repeated there.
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
        /// <summary>
        /// Kzusadrid has the same name as the Kzusadrid properties in ViewCallsDb and
        /// ViewDokumente_VerkaufDb.
        /// </summary>
        public string Kzusadrid { get; set; }
        public string Firmaid { get; set; }
        public string Kunid { get; set; }
        public string Kzusadrsuchbegriff { get; set; }
        public string Mwstid { get; set; }
        public string Waehrid { get; set; }
        public string Zartid { get; set; }
        /// <summary>
        /// Kzusadrzahlstop1von/bis/ziel and the matching 2 triple are strings. Compared as text,
        /// "10" sorts before "9", so parse them before checking whether one lies between the
        /// others.
        /// </summary>
        public string Kzusadrzahlstop1von { get; set; }
        public string Kzusadrzahlstop1bis { get; set; }
        public string Kzusadrzahlstop1ziel { get; set; }
        public string Kzusadrzahlstop2von { get; set; }
        public string Kzusadrzahlstop2bis { get; set; }
        public string Kzusadrzahlstop2ziel { get; set; }
        public string Preisschlid { get; set; }
        public string Preislisteklaid { get; set; }
        public string Zoneklaid { get; set; }
        public string Versartid { get; set; }
        public string Versmittelid { get; set; }
        public string Fraid { get; set; }
        /// <summary>
        /// By number, Vertrid and Vertrid2 to Vertrid5 line up with Kzusadrvertrlabel and
        /// Kzusadrvertr2label to Kzusadrvertr5label below, the unnumbered ones matching by name.
        /// Nothing here requires a label to be set only when its id is.
        /// </summary>
        public string Vertrid { get; set; }
        public string Epklaid { get; set; }
        public string Liefbedid { get; set; }
        public string Liefbedid2 { get; set; }
        public string Kzusadrverpackart { get; set; }
        public string Kzusadrbemerkung { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Vertrid2 { get; set; }
        public string Vertrid3 { get; set; }
        public string Vertrid4 { get; set; }
        public string Vertrid5 { get; set; }
        public string Kzusadrvertrlabel { get; set; }
        public string Kzusadrvertr2label { get; set; }
        public string Kzusadrvertr3label { get; set; }
        public string Kzusadrvertr4label { get; set; }
        public string Kzusadrvertr5label { get; set; }
        public string Kzusadrevrechnungemail { get; set; }
        public string Kzusadrevmahnungemail { get; set; }
        public string Kzusadrennachname { get; set; }
        public string Kzusadrenvorname { get; set; }
        public string Kzusadrengeburtsort { get; set; }
        public string Kzusadrengeburtsprovinz { get; set; }
        public string Kzusadrenkatastral { get; set; }
        public string Kzusadrenkatastralkode { get; set; }
        public string Kzusadrensektion { get; set; }
        public string Tplklaid { get; set; }
        public string Kzusadrenblattan { get; set; }
        public string Kzusadrenparzellean { get; set; }
        public string Kzusadrenparzelleerweitan { get; set; }
        public string Kzusadrenparzellesuban { get; set; }
        public string Bnkgrpid { get; set; }
        /// <summary>
        /// Bnkgrpid, Bankid and the Kzusadr… account properties after them are independent strings.
        /// No format is checked or normalized in this class, so a value such as Kzusadriban keeps
        /// whatever text it was given.
        /// </summary>
        public string Bankid { get; set; }
        public string Kzusadrcodicesia { get; set; }
        public string Kzusadrkontonummer { get; set; }
        public string Kzusadrkontonummercin { get; set; }
        public string Kzusadriban { get; set; }
        public string Kzusadrmandatnummer { get; set; }
        /// <summary>
        /// Adrpostfachplz, Adrpostfachnr, Adrhausnummer, Adrpostfachort and Benid also appear in
        /// ViewKontakteDb, but here they sit apart from the opening address block.
        /// </summary>
        public string Adrpostfachplz { get; set; }
        public string Adrpostfachnr { get; set; }
        public string Kzusadrevlieferavisemail { get; set; }
        public string Adrhausnummer { get; set; }
        public string Adretage { get; set; }
        public string Adrappartment { get; set; }
        public string Adrgebaeude { get; set; }
        public string Adrbezirk { get; set; }
        public string Adrprovinzinternational { get; set; }
        public string Adrstrassenart { get; set; }
        public string Adrstassenrichtung { get; set; }
        public string Adradresse { get; set; }
        public string Adrzusatz2 { get; set; }
        public string Kzusadrvertrbesuchszeiten { get; set; }
        public string Kzusadranlieferzeiten { get; set; }
        public string Kzusadroeffnungszeiten { get; set; }
        public string Kzusadrcodicedestinario { get; set; }
        public string Kzusadrrifamministrazione { get; set; }
        public string Kzusadrcig { get; set; }
        public string Kzusadrcup { get; set; }
        public string Adrpostfachort { get; set; }
        public string Benid { get; set; }
        /// <summary>
        /// Liefbedidalternativ stands beside Liefbedid and Liefbedid2 as a separate value, and none
        /// of them falls back to another in this class.
        /// </summary>
        public string Liefbedidalternativ { get; set; }
        public string Stgrpid { get; set; }
        /// <summary>
        /// The two codicedestinariob2b properties sit beside Kzusadrcodicedestinario as independent
        /// strings that may each be null.
        /// </summary>
        public string Kzusadrcodicedestinariob2b { get; set; }
        public string Kzusadrcodicedestinariob2bpec { get; set; }
    }
}
