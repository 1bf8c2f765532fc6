/*
 * Stores a classification entry and, on every read of Code, joins its ten level codes into one
 * slash-separated string.
 */
using System;

namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    /// <summary>
    /// Holds a Classification record: its identifiers, up to ten level codes and a description.
    /// </summary>
    public class Classification
    {
        public String ID { get; set; }
        public String FirmaID { get; set; }
        public String ClassifikationDefId { get; set; }
        /// <summary>
        /// Code1 to Code10 may be null or whitespace; Code skips such levels rather than failing.
        /// </summary>
        public String Code1 { get; set; }
        public String Code2 { get; set; }
        public String Code3 { get; set; }
        public String Code4 { get; set; }
        public String Code5 { get; set; }
        public String Code6 { get; set; }
        public String Code7 { get; set; }
        public String Code8 { get; set; }
        public String Code9 { get; set; }
        public String Code10 { get; set; }
        public String Description { get; set; }
        /// <summary>
        /// Each non-blank level is trimmed, and every level after Code1 is prefixed with "/", so
        /// Code1 " A ", Code2 null and Code3 "B" give "A/B", while blank Code1 with Code2 "X" gives
        /// "/X".
        /// </summary>
        public String Code =>
            (!string.IsNullOrWhiteSpace(Code1) ? Code1.Trim() : "") +
            (!string.IsNullOrWhiteSpace(Code2) ? "/" + Code2.Trim() : "") +
            (!string.IsNullOrWhiteSpace(Code3) ? "/" + Code3.Trim() : "") +
            (!string.IsNullOrWhiteSpace(Code4) ? "/" + Code4.Trim() : "") +
            (!string.IsNullOrWhiteSpace(Code5) ? "/" + Code5.Trim() : "") +
            (!string.IsNullOrWhiteSpace(Code6) ? "/" + Code6.Trim() : "") +
            (!string.IsNullOrWhiteSpace(Code7) ? "/" + Code7.Trim() : "") +
            (!string.IsNullOrWhiteSpace(Code8) ? "/" + Code8.Trim() : "") +
            (!string.IsNullOrWhiteSpace(Code9) ? "/" + Code9.Trim() : "") +
            (!string.IsNullOrWhiteSpace(Code10) ? "/" + Code10.Trim() : "");

        /// <summary>
        /// All properties start null, so Code returns an empty string until a level is set.
        /// </summary>
        public Classification() { }
    }
}
