using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWNOTIZENINFO; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewNotizeninfoDb
    {
        public string Notizid { get; set; }
        public string Firmaid { get; set; }
        public string Parentid { get; set; }
        public string Parenttype { get; set; }
        public string Mitarbid { get; set; }
        public string Notizbetreff { get; set; }
        public string Notiztext { get; set; }
        public string Ntzgrpid { get; set; }
        public string Angid { get; set; }
        public string Aufid { get; set; }
        public string Korradrid { get; set; }
        public string Kunid { get; set; }
        public string Liefid { get; set; }
        public string Prjid { get; set; }
        public string Artid { get; set; }
        public string Kontaktid { get; set; }
        public string Vkchnid { get; set; }
        public DateTime? Notizdatum { get; set; }
        public DateTime? Notiztermin { get; set; }
        public DateTime? Notizerledigtam { get; set; }
        public bool Notizok { get; set; }
    }
}
