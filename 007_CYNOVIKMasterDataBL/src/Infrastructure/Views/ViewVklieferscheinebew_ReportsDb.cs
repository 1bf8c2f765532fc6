/*
 * Holds one row of the view as a flat object of string properties with public setters and no
 * logic, so unassigned properties stay null. Alongside many id properties it carries matching code
 * and text columns as separate strings, such as Depotkode and Depotbezeichnung beside Depotid. The
 * class does not check that an id and the texts that accompany it agree.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWVKLIEFERSCHEINEBEW_REPORTS; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewVklieferscheinebew_ReportsDb
    {
        public string Bewid { get; set; }
        public string Firmaid { get; set; }
        /// <summary>
        /// Id and Bewid are two separate string properties, and the class treats neither specially.
        /// </summary>
        public string Id { get; set; }
        public string Aufid { get; set; }
        public string Aufbewid { get; set; }
        public string Raufid { get; set; }
        public string Raufbewid { get; set; }
        public string Ladelistebewid { get; set; }
        public string Tckid { get; set; }
        public string Aktid { get; set; }
        public string Lagerbewid { get; set; }
        public string Depotid { get; set; }
        public string Stplid { get; set; }
        public string Depotkode { get; set; }
        public string Depotbezeichnung { get; set; }
        public string Bewstellplatz { get; set; }
        /// <summary>
        /// Gegendepotid, Gegenstplid, Gegendepotkode, Gegendepotbezeichnung and Bewgegenstellplatz
        /// mirror Depotid, Stplid, Depotkode, Depotbezeichnung and Bewstellplatz one for one, and
        /// Transferdepotid is a further independent string.
        /// </summary>
        public string Gegendepotid { get; set; }
        public string Gegenstplid { get; set; }
        public string Gegendepotkode { get; set; }
        public string Gegendepotbezeichnung { get; set; }
        public string Bewgegenstellplatz { get; set; }
        public string Transferdepotid { get; set; }
        public string Artid { get; set; }
        public string Artkode { get; set; }
        public string Artmatrixid { get; set; }
        public string Stuid { get; set; }
        public string Bewkunartikelnummer { get; set; }
        public string Bewliefartikelnummer { get; set; }
        /// <summary>
        /// Bewzeilentext, Bewzeilentextnohtml and Bewzeilentextnohtmlkurz are three independent
        /// strings; the class derives none of them from another, so each must be assigned
        /// separately.
        /// </summary>
        public string Bewzeilentext { get; set; }
        public string Bewzeilentextnohtml { get; set; }
        public string Bewzeilentextnohtmlkurz { get; set; }
        public string Bewmatrixtext { get; set; }
        /// <summary>
        /// Massidvpk1, Massidvpk2 and Massid are each followed by their own kode, kuerzel and
        /// bezeichnung strings, and Massid also by Massbezeichnungplural; these blocks are not
        /// grouped into objects.
        /// </summary>
        public string Massidvpk1 { get; set; }
        public string Massvpk1kode { get; set; }
        public string Massvpk1kuerzel { get; set; }
        public string Massvpk1bezeichnung { get; set; }
        public string Massidvpk2 { get; set; }
        public string Massvpk2kode { get; set; }
        public string Massvpk2kuerzel { get; set; }
        public string Massvpk2bezeichnung { get; set; }
        public string Massid { get; set; }
        public string Masskode { get; set; }
        public string Masskuerzel { get; set; }
        public string Massbezeichnung { get; set; }
        public string Massbezeichnungplural { get; set; }
        public string Herkunftpreisgrprabattid { get; set; }
        public string Preisaktidpreisgrprabatt { get; set; }
        /// <summary>
        /// Mwstid is followed by Mwstkode and Mwstbezeichnung in the same flat pattern.
        /// </summary>
        public string Mwstid { get; set; }
        public string Mwstkode { get; set; }
        public string Mwstbezeichnung { get; set; }
        public string Herkunftpreisid { get; set; }
        public string Herkunftrabattid { get; set; }
        public string Kontoid { get; set; }
        public string Skontokontoid { get; set; }
        public string Koaid { get; set; }
        public string Koeid { get; set; }
        public string Vtsid { get; set; }
        public string Zktrid { get; set; }
        public string Bewverpackart { get; set; }
        public string Vertrid { get; set; }
        public string Bewbemerkung { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Preisaktid { get; set; }
        public string Bestid { get; set; }
        public string Bestbewid { get; set; }
        public string Herkunftvertrprovid { get; set; }
        public string Sprid { get; set; }
        public string Spralternativesprid { get; set; }
        public string Kundegargrpid { get; set; }
        public string Bewekpreisbemerkung { get; set; }
        public string Mitarbid { get; set; }
        public string Prjid { get; set; }
        public string Pspdetid { get; set; }
        public string Pspdetkalkid { get; set; }
        /// <summary>
        /// Bewstroption1 to Bewstroption5 are declared here and Bewstroption6 to Bewstroption10
        /// further down, after Gruppierungsid. The ten are separate members in two runs, so code
        /// that handles all of them must name each one and not assume they are adjacent in
        /// declaration order.
        /// </summary>
        public string Bewstroption1 { get; set; }
        public string Bewstroption2 { get; set; }
        public string Bewstroption3 { get; set; }
        public string Bewstroption4 { get; set; }
        public string Bewstroption5 { get; set; }
        public string Smvertrid { get; set; }
        public string Smvertrbewid { get; set; }
        public string Smvertridabrechnuemenge { get; set; }
        public string Vklfsidabgerechnuemenge { get; set; }
        public string Vkrecidabgerechnuemenge { get; set; }
        /// <summary>
        /// Teuzuid, Teuzuid2 and Teuzuid3 each pair with Bewteuzumassid, Bewteuzu2massid and
        /// Bewteuzu3massid respectively, and the three pairs are independent strings.
        /// </summary>
        public string Teuzuid { get; set; }
        public string Bewteuzumassid { get; set; }
        public string Teuzuid2 { get; set; }
        public string Bewteuzu2massid { get; set; }
        public string Teuzuid3 { get; set; }
        public string Bewteuzu3massid { get; set; }
        public string Vatersnid { get; set; }
        public string Gratiswarerelationid { get; set; }
        public string Bewgliederung { get; set; }
        public string Konfigurationsnkunid { get; set; }
        /// <summary>
        /// Vertrid2 and Herkunftvertrprovid2 repeat Vertrid and Herkunftvertrprovid from earlier as
        /// separate properties, and nothing here copies one into the other.
        /// </summary>
        public string Vertrid2 { get; set; }
        public string Herkunftvertrprovid2 { get; set; }
        public string Gruppierungsid { get; set; }
        public string Bewstroption6 { get; set; }
        public string Bewstroption7 { get; set; }
        public string Bewstroption8 { get; set; }
        public string Bewstroption9 { get; set; }
        public string Bewstroption10 { get; set; }
        /// <summary>
        /// Vatersnidmehrfach is a string distinct from Vatersnid above, and both are assigned
        /// independently.
        /// </summary>
        public string Vatersnidmehrfach { get; set; }
        public string Prjid2 { get; set; }
        public string Vklfsbewservicekode { get; set; }
        public string Vklfsbewsmvertraufteilbemerk { get; set; }
        public string Zaehltypid { get; set; }
        public string Poolsmvertrid { get; set; }
        public string Smvertridpacketart { get; set; }
    }
}
