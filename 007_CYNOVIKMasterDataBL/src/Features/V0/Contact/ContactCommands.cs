using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Contact;

/// <summary>
/// Field set of a contact person (Kontakte) shared by post, put and patch. A patch changes only
/// the values that are not null; post and put write all of them.
/// </summary>
public class ContactBaseCommand
{
    public string? Description { get; set; }
    public string? Optional { get; set; }
    public string? Firstname { get; set; }
    public string? Surname { get; set; }
    public string? Salutation { get; set; }
    public string? LetterSalutation { get; set; }
    public string? Language { get; set; }
    public List<Email>? Email { get; set; }
    public string? EmailPEC { get; set; }
    public List<Phonenumber>? Phone { get; set; }
    public List<Faxnumber>? Fax { get; set; }
    public string? Url { get; set; }
    public bool? DefaultContact { get; set; }
    public string? Department { get; set; }
    public string? Comment { get; set; }
    public Gendertype? Gender { get; set; }
    public DateTime? Dateofbirth { get; set; }
    public DateTime? PeriodFrom { get; set; }
    public DateTime? PeriodTo { get; set; }
    public string? Position { get; set; }
    public string? Title { get; set; }
    public bool? Inactive { get; set; }
    public bool? Competence1 { get; set; }
    public bool? Competence2 { get; set; }
    public bool? Competence3 { get; set; }
    public bool? Competence4 { get; set; }
    public bool? Competence5 { get; set; }
    public bool? Competence6 { get; set; }
    public bool? Competence7 { get; set; }
    public bool? Competence8 { get; set; }
    public bool? Competence9 { get; set; }
    public bool? Competence10 { get; set; }
    public string? UserId { get; set; }
}

/// <summary>
/// Creates a contact person for the address AddressId; returns the new id.
/// </summary>
public class ContactPostCommand : ContactBaseCommand, IRequest<string>
{
    public string? AddressId { get; set; }
}

/// <summary>
/// Replaces all fields of the contact person Id; returns its id.
/// </summary>
public class ContactPutCommand : ContactBaseCommand, IRequest<string>
{
    public string? Id { get; set; }
}

/// <summary>
/// Changes the given fields of the contact person Id; returns its id.
/// </summary>
public class ContactPatchCommand : ContactBaseCommand, IRequest<string>
{
    public string? Id { get; set; }
}

/// <summary>
/// Deletes the contact person Id.
/// </summary>
public class ContactDeleteCommand : IRequest<bool>
{
    public string? Id { get; set; }
}
