/*
 * Holds the note read model and the request for notes, filtered by Id or FkId within a NoteType.
 * NoteDto pairs each stored Id with a display string, for example EmployeeId with Employee.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.Masterdata;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Common;

namespace CYNOVIK.MasterData.BL.Features.Note;

public class NoteDto
{
	public string? Id { get; set; }
	public string CompanyId { get; set; } = null!;
	public string Fkid { get; set; } = null!;
	public string EmployeeId { get; set; } = null!;
	public string Employee { get; set; } = null!;
	public DateTime? Date { get; set; }
	public string Subject { get; set; } = null!;
	public string? Note { get; set; }
	/// <summary>
	/// Unlike the nullable Note, this is declared non-nullable.
	/// </summary>
	public string NoteNoRtf { get; set; } = null!;
	public string? NotegroupId { get; set; }
	public string? Notegroup { set; get; }
	public string? ContactId { get; set; }
	public string? Contact { get; set; }
	public DateTime? Appointment { get; set; }
	public bool? Ok { get; set; }
	public DateTime? DoneOn { get; set; }
}
public class NoteQuery : IRequest<List<NoteDto>>
{
	public string? Id { get; set; }
	public string? FkId { get; set; }
	/// <summary>
	/// Being a non-nullable enum, an unset Type takes default(NoteType), the value 0.
	/// </summary>
	public NoteType Type { get; set; }
}
