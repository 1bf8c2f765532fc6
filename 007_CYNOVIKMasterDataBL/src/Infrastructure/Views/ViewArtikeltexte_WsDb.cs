using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWARTIKELTEXTE_WS; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewArtikeltexte_WsDb
    {
        public string Firmaid { get; set; }
        public string Artid { get; set; }
        public string Sprid { get; set; }
        public string Artbezeichnung { get; set; }
        public string Artbezeichnungnohtml { get; set; }
        public string Arttxttext { get; set; }
        public string Arttxttextnohtml { get; set; }
        public int Arttxtnummer { get; set; }
    }
}
