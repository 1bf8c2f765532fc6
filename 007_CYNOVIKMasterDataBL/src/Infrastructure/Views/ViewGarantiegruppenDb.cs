using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWGARANTIEGRUPPEN; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewGarantiegruppenDb
    {
        public string Gargrpid { get; set; }
        public string Txtid { get; set; }
        public string Firmaid { get; set; }
        public string Gargrpkode { get; set; }
        public string Gargrpbemerkung { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Gargrpbezeichnung { get; set; }
        public string Sprid { get; set; }
        public string Spralternativesprid { get; set; }
    }
}
