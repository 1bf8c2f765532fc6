using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWARTIKELMASSEINHEITEN; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewArtikelmasseinheitenDb
    {
        public string Massid { get; set; }
        public string Masskode { get; set; }
        public string Txtid { get; set; }
        public string Massid2 { get; set; }
        public string Massbezeichnung { get; set; }
        public string Sprid { get; set; }
        public string Spralternativesprid { get; set; }
        public string Artmassid { get; set; }
        public string Artid { get; set; }
        public string Reportid { get; set; }
        public string Firmaid { get; set; }
        public string Lgid { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Artmassstroption1 { get; set; }
        public string Artmassstroption2 { get; set; }
        public string Artmassstroption3 { get; set; }
        public string Artmassstroption4 { get; set; }
        public string Artmassstroption5 { get; set; }
        public decimal Artmassumrechnung { get; set; }
        public bool Artmassverkauf { get; set; }
        public bool Artmasseinkauf { get; set; }
        public double Artmassgewichtnetto { get; set; }
    }
}
