using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWVKCHANCENKLASSIFIZIERUNGEN; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewVkchancenklassifizierungenDb
    {
        public string Klaid { get; set; }
        public string Kladefid { get; set; }
        public string Klakode1 { get; set; }
        public string Klakode2 { get; set; }
        public string Klakode3 { get; set; }
        public string Klakode4 { get; set; }
        public string Klakode5 { get; set; }
        public string Klakode6 { get; set; }
        public string Klakode7 { get; set; }
        public string Klakode8 { get; set; }
        public string Klakode9 { get; set; }
        public string Klakode10 { get; set; }
        public string Txtid { get; set; }
        public string Klagliederung { get; set; }
        public string Vkchnklaid { get; set; }
        public string Vkchnid { get; set; }
        public string Firmaid { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Klabezeichnung { get; set; }
        public string Sprid { get; set; }
    }
}
