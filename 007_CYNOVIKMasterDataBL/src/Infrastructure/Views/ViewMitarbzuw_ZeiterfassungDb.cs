using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWMITARBZUW_ZEITERFASSUNG; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewMitarbzuw_ZeiterfassungDb
    {
        public string Firmaid { get; set; }
        public string Mitarbid { get; set; }
        public string Prjid { get; set; }
        public string Aufid { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung { get; set; }
        public string Sprid { get; set; }
    }
}
