/*
 * Holds one service management note as plain settable properties with no logic; each linked
 * employee, note group and contact appears as an id field beside a text field.
 */
using System;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementNote;

public class ServicemanangementNoteDto
{
    public string Id { get; set; }
    public string FkId { get; set; }
    public ServicemanangementNoteType Type { get; set; }
    public string EmployeeId { get; set; }
    public string Employee { get; set; }
    /// <summary>
    /// Date and DoneOn are nullable, so either can be left unset.
    /// </summary>
    public DateTime? Date { get; set; }
    public string Note { get; set; }
    public string NoteNoRtf { get; set; }
    public string NotegroupId { get; set; }
    public string Notegroup { get; set; }
    public string ContactId { get; set; }
    public string Contact { get; set; }
    public DateTime? DoneOn { get; set; }

}
