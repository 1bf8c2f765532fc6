/*
 * Plain data shape for one service-management note: its own Id, the FkId it belongs to, the note
 * text in two forms, the contact and employee, and optional dates and flags.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using System;

namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment
{
    public class ServiceManagementCommentDto
    {
        public string Id { get; set; }
        public string FkId { get; set; }
        public ServicemanangementNoteType Type { get; set; }
        public IdCodeDescription Contact { get; set; }
        public IdCodeDescription Employee { get; set; }
        /// <summary>
        /// Nullable dates and bools keep "not set" distinct from a default date or false.
        /// </summary>
        public DateTime? Date { get; set; }
        public string Note { get; set; }
        public string NoteNoHtml { get; set; }
        public DateTime? ReadOn { get; set; }
        public DateTime? SentOn { get; set; }
        public bool? External { get; set; }
        public bool? HtmlContainImages { get; set; }
    }
}
