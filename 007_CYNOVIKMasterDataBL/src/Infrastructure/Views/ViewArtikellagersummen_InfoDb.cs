using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWARTIKELLAGERSUMMEN_INFO; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewArtikellagersummen_InfoDb
    {
        public string Firmaid { get; set; }
        public string Artid { get; set; }
        public string Artmatrixid { get; set; }
        public string Depotid { get; set; }
        public string Stplid { get; set; }
        public string Artlagerstellplatz { get; set; }
        public string Artlagerbjahr { get; set; }
        public decimal? Artlagereingangmenge { get; set; }
        public decimal? Artlagerausgangmenge { get; set; }
    }
}
