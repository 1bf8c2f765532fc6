using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWDOKUMENTEZUSTAENDE; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewDokumentezustaendeDb
    {
        public string Dokzustandid { get; set; }
        public string Firmaid { get; set; }
        public string Dokzustandkode { get; set; }
        public string Dokzustandbezeichnung1 { get; set; }
        public string Dokzustandbezeichnung2 { get; set; }
        public string Dokzustandbezeichnung3 { get; set; }
        public string Dokzustandbemerkung { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Dokzustandbezeichnung { get; set; }
        public string Sprid { get; set; }
        public string Outtkatid { get; set; }
    }
}
