/*
 * Holds one row of the view as a flat object of string properties with public setters and no
 * logic, so unassigned properties stay null. It carries the same Art-prefixed property names as
 * ViewStuecklistenDb and adds further members such as Studetmengenformel and the Studetstroption
 * series. The two classes share no base type, so a change to the common names has to be made in
 * both to keep them aligned.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWSTUECKLISTENDETAIL; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewStuecklistendetailDb
    {
        public string Studetid { get; set; }
        public string Firmaid { get; set; }
        public string Stuid { get; set; }
        public string Artmatrixid { get; set; }
        /// <summary>
        /// Massidvpk1, Massidvpk2 and Massid are three separate string properties, and the class
        /// applies no rule relating them.
        /// </summary>
        public string Massidvpk1 { get; set; }
        public string Massidvpk2 { get; set; }
        public string Massid { get; set; }
        public string Studetzeichnung { get; set; }
        public string Studetabmessung { get; set; }
        public string Studetprofil { get; set; }
        public string Studetbemerkung { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Artid { get; set; }
        public string Artmerkid1 { get; set; }
        public string Artmerkid2 { get; set; }
        public string Artmerkid3 { get; set; }
        public string Artmerkid4 { get; set; }
        /// <summary>
        /// Erloeskontoid and Aufwandskontoid are each followed by four sibling ids with koa, koe,
        /// vts and zktr suffixes, all independent strings. The Aufwand group is spelled without the
        /// s that Aufwandskontoid has, so a search for one spelling misses the other.
        /// </summary>
        public string Erloeskontoid { get; set; }
        public string Erloeskoaid { get; set; }
        public string Erloeskoeid { get; set; }
        public string Erloesvtsid { get; set; }
        public string Erloeszktrid { get; set; }
        public string Erloeslizenzkontoid { get; set; }
        public string Aufwandskontoid { get; set; }
        public string Aufwandkoaid { get; set; }
        public string Aufwandkoeid { get; set; }
        public string Aufwandvtsid { get; set; }
        public string Aufwandzktrid { get; set; }
        public string Mwstid { get; set; }
        public string Ekmwstid { get; set; }
        public string Herstellid { get; set; }
        public string Gefahrid { get; set; }
        public string Artlaengemassid { get; set; }
        public string Artbreitemassid { get; set; }
        public string Arthoehemassid { get; set; }
        public string Artkode { get; set; }
        public string Artkodealt { get; set; }
        public string Artsuchtext { get; set; }
        public string Artbarcode { get; set; }
        public string Artsortierfeld { get; set; }
        public string Artkatalog { get; set; }
        public string Artmodell { get; set; }
        public string Artattribut1 { get; set; }
        public string Artattribut2 { get; set; }
        public string Herstellergargrpid { get; set; }
        public string Kundegargrpid { get; set; }
        public string Artunnummer { get; set; }
        public string Intragrpid { get; set; }
        public string Artintraursprungsland { get; set; }
        public string Artsnvorspann { get; set; }
        public string Artpackungmassid { get; set; }
        public string Artstueckmassid { get; set; }
        public string Artabc { get; set; }
        public string Artbemerkung { get; set; }
        public string Gefahridtunnelkode { get; set; }
        public string Artbezeichnung { get; set; }
        public string Artbezeichnungnohtml { get; set; }
        public string Sprid { get; set; }
        public string Spralternativesprid { get; set; }
        /// <summary>
        /// Studetbemerkung2 to Studetbemerkung4 sit apart from Studetbemerkung, which is declared
        /// earlier; together they are four independent strings with no shared storage.
        /// </summary>
        public string Studetbemerkung2 { get; set; }
        public string Studetbemerkung3 { get; set; }
        public string Studetbemerkung4 { get; set; }
        public string Stplid { get; set; }
        public string Snid { get; set; }
        public string Frageid { get; set; }
        public string Studetfragefilter { get; set; }
        public string Studetartikelfilter { get; set; }
        public string Stplidproduktion { get; set; }
        public string Artzeichnung { get; set; }
        /// <summary>
        /// The five Studetstroption properties are numbered members, not a collection, so handling
        /// all of them means naming each one.
        /// </summary>
        public string Studetstroption1 { get; set; }
        public string Studetstroption2 { get; set; }
        public string Studetstroption3 { get; set; }
        public string Studetstroption4 { get; set; }
        public string Studetstroption5 { get; set; }
        /// <summary>
        /// The class has no navigation properties at all, so Vaterstudetid and the other id strings
        /// are not resolved to objects here.
        /// </summary>
        public string Vaterstudetid { get; set; }
        /// <summary>
        /// Studetmengenformel is typed as string, so whatever the column holds is kept as text;
        /// nothing here parses or evaluates it.
        /// </summary>
        public string Studetmengenformel { get; set; }
        public string Studeteigfilter { get; set; }
        public string Mitarbzeitvgid { get; set; }
        public string Mitarbzeitvgidvorg { get; set; }
    }
}
