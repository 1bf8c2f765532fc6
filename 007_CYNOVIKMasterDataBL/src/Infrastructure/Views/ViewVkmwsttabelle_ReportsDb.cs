using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWVKMWSTTABELLE_REPORTS; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewVkmwsttabelle_ReportsDb
    {
        public string Mwsttabid { get; set; }
        public string Firmaid { get; set; }
        public string Dokid { get; set; }
        public string Mwstid { get; set; }
        public string Mwstkode { get; set; }
        public string Mwstbezeichnung1 { get; set; }
        public string Mwstbezeichnung2 { get; set; }
        public string Mwstbezeichnung3 { get; set; }
        public string Mwstbemerkung { get; set; }
        public string Mwstkassengruppe { get; set; }
        public string Mwstbezeichnung { get; set; }
        public string Sprid { get; set; }
    }
}
