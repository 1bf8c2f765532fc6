using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWTICKETS_WS; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewTickets_WsDb
    {
        public string Tckid { get; set; }
        public string Tckkey { get; set; }
        public string Tckkjahr { get; set; }
        public string Tcknummerzusatz { get; set; }
        public string Dokid { get; set; }
        public string Priorid { get; set; }
        public string Smzustandid { get; set; }
        public string Tckbeschreibung { get; set; }
        public string Tcktechnischentext { get; set; }
        public string Tckkundentext { get; set; }
        public string Kunid { get; set; }
        public string Kunrechntraegerid { get; set; }
        public string Kzusadrid { get; set; }
        public string Address_Complete { get; set; }
        public string Kund_Adress { get; set; }
        public string Kundzusatz_Adress { get; set; }
        public string Kontakt_Adress { get; set; }
    }
}
