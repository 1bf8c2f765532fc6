using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWMITARBZEIT_ZEITERFASSUNG; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewMitarbzeit_ZeiterfassungDb
    {
        public string Mitarbzeitid { get; set; }
        public string Firmaid { get; set; }
        public string Mitarbid { get; set; }
        public string Mitarbzeitbemerkung { get; set; }
        public string Mitarbzeitvgid { get; set; }
        public string Mitarbzeitvgkode { get; set; }
        public string Prjid { get; set; }
        public string Pspdetid { get; set; }
        public string Aufid { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung { get; set; }
        public string Sprid { get; set; }
        public string Callid { get; set; }
    }
}
