/*
 * Carries one row of VIEWPRODUKTIONEN, joining Dok* columns and Prod* columns in one flat object;
 * every property is a string except Prodnummer, Prodmenge, Prodmengeein and Proderledigt at the
 * end.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWPRODUKTIONEN; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewProduktionenDb
    {
        public string Dokid { get; set; }
        public string Doknummer { get; set; }
        /// <summary>
        /// Dokkjahr, like Prodkjahr below, is text, so comparisons between rows are ordinal string
        /// comparisons, not numeric ones.
        /// </summary>
        public string Dokkjahr { get; set; }
        public string Kontoid { get; set; }
        /// <summary>
        /// Liefid with Liefrechntraegerid, Lzusadrid and Projektlzusadrid is mirrored by Kunid with
        /// Kunrechntraegerid, Kzusadrid and Projektkzusadrid, and the class fills either group
        /// independently.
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
        public string Waehrid { get; set; }
        public string Hauptwaehrid { get; set; }
        public string Buchschabid { get; set; }
        public string Preisschlid { get; set; }
        public string Preislisteklaid { get; set; }
        public string Zartid { get; set; }
        public string Dokzustandid { get; set; }
        public string Dokgruppeid { get; set; }
        /// <summary>
        /// Depotid with Dokstellplatz and Gegendepotid with Dokgegenstellplatz are two parallel
        /// pairs; further down, Prodausgangdepotid, Prodeingangdepotid and Proddepotid add three
        /// more *depotid columns.
        /// </summary>
        public string Depotid { get; set; }
        public string Dokstellplatz { get; set; }
        public string Gegendepotid { get; set; }
        public string Dokgegenstellplatz { get; set; }
        public string Lagerschabid { get; set; }
        public string Vktransportid { get; set; }
        public string Ektransportid { get; set; }
        /// <summary>
        /// Mwstid and the four *mwstid columns after it are independent strings, so
        /// Lieferspesenmwstid, for example, can differ from Mwstid in the same row.
        /// </summary>
        public string Mwstid { get; set; }
        public string Stempelspesenmwstid { get; set; }
        public string Bankspesenmwstid { get; set; }
        public string Verpackspesenmwstid { get; set; }
        public string Lieferspesenmwstid { get; set; }
        public string Zahlungkontoid { get; set; }
        public string Mitarbid { get; set; }
        public string Vertrid { get; set; }
        public string Liefbedid { get; set; }
        public string Fraid1 { get; set; }
        public string Fraid2 { get; set; }
        public string Fraid3 { get; set; }
        public string Versmittelid { get; set; }
        public string Versartid { get; set; }
        public string Dokverpackart { get; set; }
        public string Dokgedrucktuser { get; set; }
        public string Dokbemerkung { get; set; }
        /// <summary>
        /// Prodid starts the Prod* columns, and it and Dokid are present in each row as separate
        /// string identifiers.
        /// </summary>
        public string Prodid { get; set; }
        public string Firmaid { get; set; }
        public string Prodregid { get; set; }
        public string Prodkjahr { get; set; }
        public string Prodnummerzusatz { get; set; }
        /// <summary>
        /// Prodkey is text held beside Prodregid, Prodkjahr, Prodnummerzusatz and the numeric
        /// Prodnummer, and this class does not build it from them.
        /// </summary>
        public string Prodkey { get; set; }
        /// <summary>
        /// These Lagerschabid* columns are separate columns distinguished by their suffixes; each
        /// resembles ViewLagerschablonenDb.Lagerschabid only by type and name pattern, with no link
        /// defined here.
        /// </summary>
        public string Prodausganglagerschabid { get; set; }
        public string Prodeinganglagerschabid { get; set; }
        public string Lagerschabidumbuchungprod { get; set; }
        public string Lagerschabidausschuss { get; set; }
        public string Stplidproduktion { get; set; }
        public string Prodausgangdepotid { get; set; }
        public string Prodeingangdepotid { get; set; }
        public string Proddepotid { get; set; }
        public string Aufbewid { get; set; }
        public string Aufstuid { get; set; }
        public string Bestbewid { get; set; }
        public string Beststuid { get; set; }
        public string Stuid { get; set; }
        /// <summary>
        /// Massidvpk1, Massidvpk2 and Massid are three distinct text columns, and no conversion
        /// between them is performed here.
        /// </summary>
        public string Massidvpk1 { get; set; }
        public string Massidvpk2 { get; set; }
        public string Massid { get; set; }
        public string Herkunftpreisid { get; set; }
        public string Herkunftbearbpreisid { get; set; }
        public string Prodstuid { get; set; }
        public string Prodanleitung1 { get; set; }
        public string Prodanleitung2 { get; set; }
        public string Prodanleitung3 { get; set; }
        public string Prodbemerkung { get; set; }
        public string Updateuser { get; set; }
        public string Createuser { get; set; }
        public string Prjid { get; set; }
        public string Zusplid { get; set; }
        public string Prodeingangstplid { get; set; }
        public string Prodausgangstplid { get; set; }
        public string Vertrid2 { get; set; }
        public string Bnkaltid { get; set; }
        public string Prodzeichnung { get; set; }
        /// <summary>
        /// Dokkunhrchkunid1 to Dokkunhrchkunid10 are ten separate properties, not a list, so code
        /// that handles all of them must name each one.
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
        public string Dokcondizionipagamento { get; set; }
        public string Preisschlidmontage { get; set; }
        public string Dokkunidsammellief { get; set; }
        public string Dokvklfsidsammellief { get; set; }
        public string Doklegdocidpdv { get; set; }
        public string Doklegdocbenid { get; set; }
        public string Dokappinfotext { get; set; }
        public string Doklegdociddoc { get; set; }
        public string Dokdiamantkey { get; set; }
        /// <summary>
        /// As a long, Prodnummer is 0 on a freshly created instance, which cannot be told apart
        /// from a stored 0.
        /// </summary>
        public long Prodnummer { get; set; }
        /// <summary>
        /// Prodmenge and Prodmengeein are binary doubles, so decimal quantities are approximate:
        /// 0.1 + 0.2 gives 0.30000000000000004, and equality tests need a tolerance.
        /// </summary>
        public double Prodmenge { get; set; }
        public double Prodmengeein { get; set; }
        /// <summary>
        /// Proderledigt is an int, not a bool, so any integer value fits, and nothing here limits
        /// it to 0 and 1.
        /// </summary>
        public int Proderledigt { get; set; }
    }
}
