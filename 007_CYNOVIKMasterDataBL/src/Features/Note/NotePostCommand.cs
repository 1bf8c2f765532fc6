/*
 * Holds the MediatR request shapes for creating, updating and deleting notes. NotePutCommand
 * inherits every create field and adds the Id of the note to change. The delete request carries
 * only the Id and the NoteType.
 */
using MediatR;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Common.Helpers;

namespace CYNOVIK.MasterData.BL.Features.Note;

public class NotePostCommand : IRequest<string>
{
	/// <summary>
	/// The null! initialiser only silences nullable warnings, so nothing here checks that the value
	/// is set.
	/// </summary>
	public string FkId { get; set; } = null!;
	public NoteType Type { get; set; }
	public string EmployeeId { get; set; } = null!;
	public DateTime? Date { get; set; }
	public string Subject { get; set; } = null!;
	public string? Note { get; set; }
	public string? NotegroupId { get; set; }
	public string? ContactId { get; set; }
	public DateTime? Appointment { get; set; }
	public bool? Ok { get; set; }
	public DateTime? DoneOn { get; set; }
}

public class NotePutCommand : NotePostCommand
{
	public string Id { get; set; } = null!;
}

public class NoteDeleteCommand : IRequest<bool>
{
	public string Id { get; set; } = null!;
	public NoteType Type { get; set; }
}
