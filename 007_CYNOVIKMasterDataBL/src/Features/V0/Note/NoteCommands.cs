/*
 * MediatR requests to create, update and delete notes: create and update share the note fields of
 * one base and answer with a string, while delete carries only id and note type and answers with a
 * bool.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Note;

public class NoteBaseCommand
{
    public NoteType Type { get; set; }
        
    public string? EmployeeId { get; set; } 
        
    public DateTime? Date { get; set; }
        
    /// <summary>
    /// Non-nullable but starts as null at runtime, so the caller must set it.
    /// </summary>
    public string Subject { get; set; } = null!;
        
    public string? Note { get; set; }
        
    public string? NotegroupId { get; set; } 
        
    public string? ContactId { get; set; } 

    public DateTime? Appointment { get; set; }

    public bool? Ok { get; set; }

    public DateTime? DoneOn { get; set; }
}
    
public class NotePostCommand : NoteBaseCommand, IRequest<string>
{
    public string FkId { get; set; } = null!;
}

public class NotePutCommand : NoteBaseCommand, IRequest<string>
{
    public string Id { get; set; } = null!;
}

public class NoteDeleteCommand : IRequest<bool>
{
    public string Id { get; set; } = null!;

    public NoteType Type { get; set; }
}
