using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWHERSTELLER; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewHerstellerDb
    {
        public string Herstellid { get; set; }
        public string Firmaid { get; set; }
        public string Herstellkode { get; set; }
        public string Herstellbezeichnung { get; set; }
        public string Herstellursprungsland { get; set; }
        public string Herstellurl { get; set; }
        public string Txtid { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Herstellertext { get; set; }
        public string Herstellertextnohtml { get; set; }
        public string Sprid { get; set; }
        public string Spralternativesprid { get; set; }
        public string Itscopemanufacturerid { get; set; }
    }
}
