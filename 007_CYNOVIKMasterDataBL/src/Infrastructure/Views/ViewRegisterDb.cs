/*
 * Carries one row of VIEWREGISTER as a wide, flat set of settable string properties with no
 * behavior; unlike ViewProduktionenDb, it has no numeric or boolean column.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWREGISTER; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewRegisterDb
    {
        public string Regid { get; set; }
        public string Firmaid { get; set; }
        public string Regkode { get; set; }
        /// <summary>
        /// Regbezeichnung1 to Regbezeichnung3 arrive in one row with the unsuffixed Regbezeichnung
        /// further down and with Sprid and Spralternativesprid, and the class does not choose among
        /// them.
        /// </summary>
        public string Regbezeichnung1 { get; set; }
        public string Regbezeichnung2 { get; set; }
        public string Regbezeichnung3 { get; set; }
        public string Regkuerzel { get; set; }
        /// <summary>
        /// Adrid1 to Adrid3, Depotid1 to Depotid3 and Stplid1 to Stplid3 are numbered slots
        /// addressed by name, not by index.
        /// </summary>
        public string Adrid1 { get; set; }
        public string Adrid2 { get; set; }
        public string Adrid3 { get; set; }
        public string Reggrpid { get; set; }
        public string Regbemerkung { get; set; }
        /// <summary>
        /// Regverbundeneregid, Regverbundeneextregid, Regverbundeneintregid, Regvorigesregid and
        /// Regfremdbearbregid are five separate string columns with similar names, and this class
        /// defines no relation between them and Regid.
        /// </summary>
        public string Regverbundeneregid { get; set; }
        public string Depotid1 { get; set; }
        public string Depotid2 { get; set; }
        public string Depotid3 { get; set; }
        public string Stplid1 { get; set; }
        public string Stplid2 { get; set; }
        public string Stplid3 { get; set; }
        public string Dokzustandid { get; set; }
        public string Dokgruppeid { get; set; }
        public string Werkid { get; set; }
        /// <summary>
        /// Lagerschabid1, Lagerschabid2, Lglagerschabid, Lagerschabidumbuchungprod and
        /// Lagerschabidausschuss are distinct columns; the last two share their names with columns
        /// in ViewProduktionenDb.
        /// </summary>
        public string Lagerschabid1 { get; set; }
        public string Lagerschabid2 { get; set; }
        public string Lglagerschabid { get; set; }
        public string Lagerschabidumbuchungprod { get; set; }
        public string Regdrucktitel { get; set; }
        public string Regkorrsprid { get; set; }
        public string Fraid { get; set; }
        public string Versmittelid { get; set; }
        public string Versartid { get; set; }
        public string Liefbedid { get; set; }
        public string Fakschabid { get; set; }
        /// <summary>
        /// Regstatuszeile1 to Regstatuszeile3 are three separate text slots.
        /// </summary>
        public string Regstatuszeile1 { get; set; }
        public string Regstatuszeile2 { get; set; }
        public string Regstatuszeile3 { get; set; }
        public string Regoutlooktermintext { get; set; }
        public string Liefid { get; set; }
        public string Kunid { get; set; }
        public string Regverbundeneextregid { get; set; }
        public string Regviddruckid { get; set; }
        public string Regmwstgrpid { get; set; }
        public string Regmwstplafgrpid { get; set; }
        public string Regverbundeneintregid { get; set; }
        /// <summary>
        /// Ekpreisschlid, Preisschlidmontage and the three Preisschlidpreiszuschlag columns are
        /// separate from each other, and this class has no plain Preisschlid property.
        /// </summary>
        public string Ekpreisschlid { get; set; }
        public string Preisschlidmontage { get; set; }
        public string Preisschlidpreiszuschlag1 { get; set; }
        public string Preisschlidpreiszuschlag2 { get; set; }
        public string Preisschlidpreiszuschlag3 { get; set; }
        public string Vktransportid { get; set; }
        public string Ektransportid { get; set; }
        public string Regvertrlabel { get; set; }
        /// <summary>
        /// Buchschabid1 to Buchschabid4 are four slots, one more than most numbered groups in this
        /// class.
        /// </summary>
        public string Buchschabid1 { get; set; }
        public string Buchschabid2 { get; set; }
        public string Buchschabid3 { get; set; }
        public string Buchschabid4 { get; set; }
        public string Regbezeichnung { get; set; }
        public string Txtid { get; set; }
        public string Reguebernahmetext { get; set; }
        /// <summary>
        /// Regkopftextfilterung, Regkopftextwhereklausel, Regfusstextfilterung and
        /// Regfusstextwhereklausel are plain text, and nothing in this class parses, checks or
        /// applies them.
        /// </summary>
        public string Regkopftextfilterung { get; set; }
        public string Regkopftextwhereklausel { get; set; }
        public string Regfusstextfilterung { get; set; }
        public string Regfusstextwhereklausel { get; set; }
        public string Sprid { get; set; }
        public string Spralternativesprid { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Regexternseqid { get; set; }
        public string Aufwandskontoid { get; set; }
        public string Aufwandkoaid { get; set; }
        public string Stgrpid { get; set; }
        public string Regvorigesregid { get; set; }
        /// <summary>
        /// Eight *gratisware columns follow, from Mwstidgratisware to Zahlungkontoidgratisware, and
        /// each is an independent string.
        /// </summary>
        public string Mwstidgratisware { get; set; }
        public string Kontoidgratisware { get; set; }
        public string Koaidgratisware { get; set; }
        public string Koeidgratisware { get; set; }
        public string Vtsidgratisware { get; set; }
        public string Zktridgratisware { get; set; }
        public string Kunrechntraegeridgratisware { get; set; }
        public string Zahlungkontoidgratisware { get; set; }
        /// <summary>
        /// Regfirmaid is a separate column from Firmaid, so the two can hold different values in
        /// one row.
        /// </summary>
        public string Regfirmaid { get; set; }
        public string Regarchaktenkuerzel { get; set; }
        public string Artidrundungsdiffprj { get; set; }
        public string Regarchreportid { get; set; }
        /// <summary>
        /// Regarchexportpfad is plain text, and no path check is made here.
        /// </summary>
        public string Regarchexportpfad { get; set; }
        public string Bereichid { get; set; }
        public string Chkid { get; set; }
        public string Regoutlookaufgabenbetref { get; set; }
        public string Regoutlookaufgabennotiz { get; set; }
        /// <summary>
        /// Regtransfilter, like Regaufregfilter and Regfakschabfilter below, is stored as text
        /// only.
        /// </summary>
        public string Regtransfilter { get; set; }
        public string Lagerschabidausschuss { get; set; }
        public string Pspvorlid { get; set; }
        /// <summary>
        /// Regpreisvorschlagprozedur, Regpreisvorschlagprozedurmakro, Regekpreisvorschlagprozedur
        /// and Regekpreisvorschlagmakro are four plain text columns, and nothing here runs or
        /// resolves them.
        /// </summary>
        public string Regpreisvorschlagprozedur { get; set; }
        public string Regpreisvorschlagprozedurmakro { get; set; }
        public string Regekpreisvorschlagprozedur { get; set; }
        public string Regekpreisvorschlagmakro { get; set; }
        public string Verrechnungsartid { get; set; }
        public string Artidabschlagszahlung { get; set; }
        public string Regoutlookterminbeschreibung { get; set; }
        public string Regfremdbearbregid { get; set; }
        /// <summary>
        /// Five Tck* columns and then four Akt* columns form two parallel groups that share the
        /// smzustandid, smfakartid and mitarbid suffixes; Tck adds Tckteamid and
        /// Tckverantwmitarbid, and Akt adds Aktartid.
        /// </summary>
        public string Tckteamid { get; set; }
        public string Tcksmzustandid { get; set; }
        public string Tcksmfakartid { get; set; }
        public string Tckmitarbid { get; set; }
        public string Tckverantwmitarbid { get; set; }
        public string Aktsmzustandid { get; set; }
        public string Aktsmfakartid { get; set; }
        public string Aktmitarbid { get; set; }
        public string Aktartid { get; set; }
        public string Regzusfelddefidpreissuche { get; set; }
        public string Regaufregfilter { get; set; }
        public string Regfakschabfilter { get; set; }
        /// <summary>
        /// Ekschabid, Fakschabideingang and Vktransportideingang are separate columns from
        /// Fakschabid and Vktransportid higher up, and none of them is derived from another here.
        /// </summary>
        public string Ekschabid { get; set; }
        public string Fakschabideingang { get; set; }
        public string Vktransportideingang { get; set; }
    }
}
