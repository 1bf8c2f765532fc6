using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWPREISSCHLUESSEL; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewPreisschluesselDb
    {
        public string Preisschlid { get; set; }
        public string Firmaid { get; set; }
        public string Preisvorschlabhpreisschid { get; set; }
        public string Preisschlkode { get; set; }
        public string Preisschlbezeichnung1 { get; set; }
        public string Preisschlbezeichnung2 { get; set; }
        public string Preisschlbezeichnung3 { get; set; }
        public string Waehrid1 { get; set; }
        public string Waehrid2 { get; set; }
        public string Waehrid3 { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Preisschlbezeichnung { get; set; }
        public string Sprid { get; set; }
        public string Montageartid { get; set; }
    }
}
