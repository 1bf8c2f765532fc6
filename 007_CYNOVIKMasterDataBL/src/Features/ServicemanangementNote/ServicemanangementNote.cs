/*
 * Defines data shapes for service-management notes: a DTO that holds one note's fields, and a
 * MediatR request whose response is a list of those DTOs, selected by Id, FkId and Type.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.ServicemanangementNote
{
    #region Dtos
    public class ServicemanangementNoteDto
    {
        public string? Id { get; set; }
        public string? FkId { get; set; }

        public ServicemanangementNoteType Type { get; set; }

        public string? EmployeeId { get; set; }
        public string? Employee { get; set; }

        public DateTime? Date { get; set; }
        public string? Note { get; set; }
        public string? NoteNoRtf { get; set; }  

        public string? NotegroupId { get; set; }
        public string? Notegroup { get; set; }  

        public string? ContactId { get; set; }
        public string? Contact { get; set; }

        public DateTime? DoneOn { get; set; }
    }
    #endregion

    #region Query

    public class ServicemanangementNoteQuery : IRequest<List<ServicemanangementNoteDto>>
    {
        public string? Id { get; set; }
        public string? FkId { get; set; }

        /// <summary>
        /// Unlike Id and FkId, this is not nullable, so a query that never sets Type still carries
        /// the enum's default value.
        /// </summary>
        public ServicemanangementNoteType Type { get; set; }
    }

    #endregion
}
