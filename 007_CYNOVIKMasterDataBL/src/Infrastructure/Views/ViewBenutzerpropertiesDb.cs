using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWBENUTZERPROPERTIES; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewBenutzerpropertiesDb
    {
        public string Benpropid { get; set; }
        public string Benid { get; set; }
        public string Bengrpid { get; set; }
        public string Firmaid { get; set; }
        public string Bendefid { get; set; }
        public string Benpropwert { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Bendefkode { get; set; }
        public string Bendefbezeichnung1 { get; set; }
        public string Bendefbezeichnung2 { get; set; }
        public string Bendefbezeichnung3 { get; set; }
        public string Bendeffieldtyp { get; set; }
        public string Bendeffieldspecinfo { get; set; }
        public string Bengruppede { get; set; }
        public string Bengruppeit { get; set; }
        public string Bengruppeen { get; set; }
    }
}
