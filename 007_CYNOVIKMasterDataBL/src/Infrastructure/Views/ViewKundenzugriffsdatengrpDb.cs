using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWKUNDENZUGRIFFSDATENGRP; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewKundenzugriffsdatengrpDb
    {
        public string Kzdgrpid { get; set; }
        public string Firmaid { get; set; }
        public string Kzdgrpkode { get; set; }
        public string Kzdgrpbezeichnung1 { get; set; }
        public string Kzdgrpbezeichnung2 { get; set; }
        public string Kzdgrpbezeichnung3 { get; set; }
        public string Kzdgrpbemerkung { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Kzdgrpbezeichnung { get; set; }
        public string Sprid { get; set; }
    }
}
