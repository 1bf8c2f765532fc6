using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWNOTIZENGRUPPEN; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewNotizengruppenDb
    {
        public string Ntzgrpid { get; set; }
        public string Firmaid { get; set; }
        public string Ntzgrpkode { get; set; }
        public string Ntzgrpbezeichnung1 { get; set; }
        public string Ntzgrpbezeichnung2 { get; set; }
        public string Ntzgrpbezeichnung3 { get; set; }
        public string Ntzgrpbemerkung { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Ntzgrpbezeichnung { get; set; }
        public string Sprid { get; set; }
    }
}
