using CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment;
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;
using System;

namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    /// <summary>
    /// Request body for posting a service-management note, answered with a
    /// ServiceManagementCommentDto. Every field except FkId and Type is nullable, so omitted values
    /// arrive as null. Type is a non-nullable enum and takes its zero value when not sent.
    /// </summary>
    public class SMServiceManagementCommentPostCommand : IRequest<ServiceManagementCommentDto>
    {
        /// <summary>
        /// Id des Datensatzes.
        /// </summary>
        /// <example></example>
        public string FkId { get; set; }

        /// <summary>
        /// Type of the note.
        /// </summary>
        /// <example>Ticketnotiz</example>
        public ServicemanangementNoteType Type { get; set; }

        /// <summary>
        /// Id des Mitarbeiters.
        /// </summary>
        /// <example></example>
        public string? EmployeeId { get; set; }

        /// <summary>
        /// Id des Kontaktes.
        /// </summary>
        /// <example></example>
        public string? ContactId { get; set; }

        /// <summary>
        /// Datum des Eintrags.
        /// </summary>
        /// <example></example>
        public DateTime? Date { get; set; }

        /// <summary>
        /// Interne Bemerkug
        /// </summary>
        /// <example>Dies ist ein Test.</example>
        public string? Note { get; set; }

        /// <summary>
        /// Interne Bemerkug ohne Html
        /// </summary>
        /// <example>Dies ist ein Test.</example>
        public string? NoteNoHtml { get; set; }

        /// <summary>
        /// Externe gelesen am Datum.
        /// </summary>
        /// <example></example>
        public DateTime? ReadOn { get; set; }

        /// <summary>
        /// Externe gesendet am Datum.
        /// </summary>
        /// <example></example>
        public DateTime? SentOn { get; set; }

        /// <summary>
        /// Ist sichtbar für den Kunden.
        /// </summary>
        /// <example></example>
        public bool? External { get; set; }
    }
}
