using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWMASSEINHEITEN; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewMasseinheitenDb
    {
        public string Massid { get; set; }
        public string Firmaid { get; set; }
        public string Masskode { get; set; }
        public string Massbezeichnung1 { get; set; }
        public string Massbezeichnung2 { get; set; }
        public string Massbezeichnung3 { get; set; }
        public string Massbezeichnungplur1 { get; set; }
        public string Massbezeichnungplur2 { get; set; }
        public string Massbezeichnungplur3 { get; set; }
        public string Txtid { get; set; }
        public string Massid2 { get; set; }
        public string Massunkode { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Massbezeichnung { get; set; }
        public string Massbezeichnungplur { get; set; }
        public string Masskuerzel { get; set; }
        public string Sprid { get; set; }
        public string Spralternativesprid { get; set; }
        public string Massaswcode { get; set; }
        public string Massxreccode { get; set; }
        public int Massdezimalstellen { get; set; }
    }
}
