/*
 * Holds one row of the view as a flat object of string properties with public setters and no
 * logic, so any property left unassigned stays null.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    /// <summary>
    /// Read model for the keyless view VIEWSMNOTIZEN; property names follow the view's
    /// lower-cased column names. Text columns and their lengths are set in the configuration.
    /// </summary>
    public class ViewSmnotizenDb
    {
        public string Smnotizid { get; set; }
        public string Firmaid { get; set; }
        public string Tckid { get; set; }
        public string Aktid { get; set; }
        public string Mitarbid { get; set; }
        public string Ntzgrpid { get; set; }
        /// <summary>
        /// Smnotiztext, Smnotiztext_Nortf, Smnotiztextlonghtml, Smnotiztextlong_Nohtml and
        /// Smnotiztextlongrtf are independent properties; the class derives none from another, so
        /// code that changes one must set the others itself if they are to agree.
        /// </summary>
        public string Smnotiztext { get; set; }
        public string Smnotiztext_Nortf { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Kontaktid { get; set; }
        public string Callid { get; set; }
        public string Smnotiztextlonghtml { get; set; }
        public string Smnotiztextlong_Nohtml { get; set; }
        public string Smnotiztextlongrtf { get; set; }
        /// <summary>
        /// The ten Smnotizstroption properties are separate members, not a collection, so code that
        /// handles all of them must name each one.
        /// </summary>
        public string Smnotizstroption1 { get; set; }
        public string Smnotizstroption2 { get; set; }
        public string Smnotizstroption3 { get; set; }
        public string Smnotizstroption4 { get; set; }
        public string Smnotizstroption5 { get; set; }
        public string Smnotizstroption6 { get; set; }
        public string Smnotizstroption7 { get; set; }
        public string Smnotizstroption8 { get; set; }
        public string Smnotizstroption9 { get; set; }
        public string Smnotizstroption10 { get; set; }
    }
}
