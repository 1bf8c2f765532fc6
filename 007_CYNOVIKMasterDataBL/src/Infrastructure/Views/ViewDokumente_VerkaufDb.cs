/*
 * Holds one row of the view as a flat set of more than a hundred settable string properties, with
 * no behavior and no nested objects. Identifiers, numbers, years and free text all arrive as
 * strings that may be null, so the caller must parse them before any arithmetic or numeric
 * ordering. Many properties come in parallel or numbered families. Because they are separate
 * members rather than collections, code that handles a family must list each member.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWDOKUMENTE_VERKAUF; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewDokumente_VerkaufDb
    {
        public string Vkinfostring { get; set; }
        public string Vkkey { get; set; }
        public string Firmaid { get; set; }
        public string Dokid { get; set; }
        public string Dokekvkregid { get; set; }
        public string Dokekvkschabid { get; set; }
        public string Dokekvknummerzusatz { get; set; }
        /// <summary>
        /// Dokkjahr and Doknummer are strings, so sorting them compares text, and under ordinal
        /// comparison "100" sorts before "99". Convert them to numbers first when numeric order
        /// matters.
        /// </summary>
        public string Dokkjahr { get; set; }
        public string Doknummer { get; set; }
        public string Kontoid { get; set; }
        /// <summary>
        /// By name, Liefid, Liefrechntraegerid, Lzusadrid and Projektlzusadrid mirror Kunid,
        /// Kunrechntraegerid, Kzusadrid and Projektkzusadrid below. A change to one side of this
        /// pattern is not carried over to the other.
        /// </summary>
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
        public string Tckid { get; set; }
        public string Waehrid { get; set; }
        /// <summary>
        /// Waehrid and Hauptwaehrid are independent properties, and nothing here keeps them equal
        /// or different.
        /// </summary>
        public string Hauptwaehrid { get; set; }
        public string Buchschabid { get; set; }
        public string Preisschlid { get; set; }
        public string Zartid { get; set; }
        public string Dokzustandid { get; set; }
        public string Dokgruppeid { get; set; }
        /// <summary>
        /// Depotid with Dokstellplatz and Gegendepotid with Dokgegenstellplatz form two parallel
        /// pairs by name. No check here would catch members swapped between the pairs.
        /// </summary>
        public string Depotid { get; set; }
        public string Dokstellplatz { get; set; }
        public string Gegendepotid { get; set; }
        public string Dokgegenstellplatz { get; set; }
        public string Stornoekkontoid { get; set; }
        public string Stornoekkoeid { get; set; }
        public string Lagerschabid { get; set; }
        public string Vktransportid { get; set; }
        public string Ektransportid { get; set; }
        public string Stgrpid { get; set; }
        public string Rtstgrpid { get; set; }
        /// <summary>
        /// Mwstid and the five …mwstid properties after it (Stempelspesen, Bankspesen,
        /// Verpackspesen, Lieferspesen, Kaution) are six separate values that may differ within one
        /// row.
        /// </summary>
        public string Mwstid { get; set; }
        public string Stempelspesenmwstid { get; set; }
        public string Bankspesenmwstid { get; set; }
        public string Verpackspesenmwstid { get; set; }
        public string Lieferspesenmwstid { get; set; }
        public string Kautionmwstid { get; set; }
        public string Mitarbid { get; set; }
        public string Vertrid { get; set; }
        public string Gruppenvertrid { get; set; }
        public string Liefbedid { get; set; }
        /// <summary>
        /// Fraid1 to Fraid3 start at 1 and have no unnumbered base. The Liefbedid family further
        /// down differs: its first member has no digit, and only the third has a matching
        /// Waehridliefbed3.
        /// </summary>
        public string Fraid1 { get; set; }
        public string Fraid2 { get; set; }
        public string Fraid3 { get; set; }
        public string Versmittelid { get; set; }
        public string Versartid { get; set; }
        public string Dokversarttext { get; set; }
        public string Liefbedid2 { get; set; }
        public string Liefbedid3 { get; set; }
        public string Waehridliefbed3 { get; set; }
        public string Dokverpackart { get; set; }
        public string Dokgedrucktuser { get; set; }
        public string Dokbemerkung { get; set; }
        public string Preislisteklaid { get; set; }
        /// <summary>
        /// The five Zahlung… identifiers form one group by prefix, and nothing here requires them
        /// to be filled together.
        /// </summary>
        public string Zahlungkontoid { get; set; }
        public string Zahlungkoaid { get; set; }
        public string Zahlungkoeid { get; set; }
        public string Zahlungvtsid { get; set; }
        public string Zahlungzktrid { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Dokfratrackingnummer { get; set; }
        public string Dokcig { get; set; }
        public string Dokcup { get; set; }
        public string Bnkgrpid { get; set; }
        public string Vertrkontaktid { get; set; }
        public string Dokbarcodearchivierung { get; set; }
        public string Doktokenarchivierung { get; set; }
        public string Vertrid2 { get; set; }
        public string Bnkaltid { get; set; }
        /// <summary>
        /// Dokkunhrchkunid1 to Dokkunhrchkunid10 are ten separate properties rather than a list.
        /// Reading all of them means naming each one, and a row may leave any of them null.
        /// </summary>
        public string Dokkunhrchkunid1 { get; set; }
        public string Dokkunhrchkunid2 { get; set; }
        public string Dokkunhrchkunid3 { get; set; }
        public string Dokkunhrchkunid4 { get; set; }
        public string Dokkunhrchkunid5 { get; set; }
        public string Dokkunhrchkunid6 { get; set; }
        public string Dokkunhrchkunid7 { get; set; }
        public string Dokkunhrchkunid8 { get; set; }
        public string Dokkunhrchkunid9 { get; set; }
        public string Dokkunhrchkunid10 { get; set; }
        public string Doktipodocumento { get; set; }
        public string Dokdocumentkind { get; set; }
        public string Dokdocumentproperty { get; set; }
        public string Doknumerobollo { get; set; }
        public string Dokrup { get; set; }
        public string Dokdec { get; set; }
        public string Dokkodeausschr { get; set; }
        public string Dokfratrackingaufruf { get; set; }
        public string Dokcondizionipagamento { get; set; }
        public string Preisschlidmontage { get; set; }
        public string Dokkunidsammellief { get; set; }
        public string Dokvklfsidsammellief { get; set; }
        public string Dokcodicedestinario { get; set; }
        public string Dokrifamministrazione { get; set; }
        public string Doklegdocidpdv { get; set; }
        public string Doklegdocbenid { get; set; }
        public string Dokprotokollierungnummer { get; set; }
        public string Kunexporteurid { get; set; }
        public string Liefexporteurid { get; set; }
        public string Prjid2 { get; set; }
        public string Doktokenarchivierunger { get; set; }
        public string Dokappinfotext { get; set; }
        public string Doklegdociddoc { get; set; }
        public string Dokdiamantkey { get; set; }
        public string Vkrecid { get; set; }
        public string Vklfsid { get; set; }
    }
}
