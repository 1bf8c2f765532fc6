/*
 * Declares the read model for a note and a MediatR query that is answered with a List<NoteDto>.
 * The query carries an optional Id, an optional FkId and a NoteType.
 */
using MediatR;

using Microsoft.EntityFrameworkCore;

using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

namespace CYNOVIK.MasterData.BL.Features.V1.Note
{
    public class NoteDto
    {
        public string Id { get; set; } = null!;
        public string? CompanyId { get; set; }
        public string? MasterId { get; set; }
        /// <summary>
        /// Employee and NoteGroup come back as IdCodeDescription, while the commands accept them as
        /// IdCode; Contact is returned as IdCode, whereas the commands take a plain ContactId
        /// string.
        /// </summary>
        public IdCodeDescription? Employee { get; set; }
        public DateTime? Date { get; set; }
        public string? Subject { get; set; }
        public string? Note { get; set; }
        public string? NoteNoRtf { get; set; }
        public IdCodeDescription? NoteGroup { get; set; }
        public IdCode? Contact { get; set; }
        public DateTime? Appointment { get; set; }
        public bool? Ok { get; set; }
        public DateTime? DoneOn { get; set; }
    }

    public class NoteQuery : IRequest<List<NoteDto>>
    {
        public string? Id { get; set; }
        public string? FkId { get; set; }
        /// <summary>
        /// Type is a non-nullable enum, so it always has a value and defaults to the enum's zero
        /// member when not set.
        /// </summary>
        public NoteType Type { get; set; }
    }
}
