/*
 * Shape of one note as returned to callers, with text fields for the employee, note group and
 * contact next to their ids.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Note;

public class NoteDto
{
    public string Id { get; set; } = null!;

    public string CompanyId { get; set; } = null!;

    public string Fkid { get; set; } = null!;

    /// <summary>
    /// Non-nullable here, though the commands accept a null EmployeeId.
    /// </summary>
    public string EmployeeId { get; set; } = null!;

    public string Employee { get; set; } = null!;

    public DateTime? Date { get; set; }

    public string Subject { get; set; } = null!;

    public string? Note { get; set; }
        
    public string? NoteNoRtf { get; set; }

    public string? NotegroupId { get; set; }

    public string? Notegroup { get; set; }

    public string? ContactId { get; set; }

    public string? Contact { get; set; }
     
    public DateTime? Appointment { get; set; }

    public bool? Ok { get; set; }

    public DateTime? DoneOn { get; set; }
}
