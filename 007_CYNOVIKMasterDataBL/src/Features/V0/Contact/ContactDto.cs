/*
 * Read model of a contact person holding its ids, the ContactBaseCommand fields, and creation and
 * update times. Flags and Gender are non-nullable here, while the command keeps them nullable to
 * mark the values a patch leaves alone.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.MasterData.BL.Features.V0.Contact;

/// <summary>
/// One contact person of an address (Kontakte), as ContactsQueryHandler returns it.
/// </summary>
public class ContactDto
{
    public string Id { get; set; }
    public string CompanyId { get; set; }
    public string AddressId { get; set; }
    public string? UserId { get; set; }
    public bool DefaultContact { get; set; }
    public string? Description { get; set; }
    public string? Optional { get; set; }
    public string? Firstname { get; set; }
    public string? Surname { get; set; }
    public string? Language { get; set; }
    public List<Email>? Email { get; set; }
    public string? EmailPEC { get; set; }
    public List<Phonenumber>? Phone { get; set; }
    public List<Faxnumber>? Fax { get; set; }
    public string? Salutation { get; set; }
    public string? LetterSalutation { get; set; }
    public string? Comment { get; set; }
    public DateTime? Dateofbirth { get; set; }
    public string? Department { get; set; }
    /// <summary>
    /// Plain Gendertype, so a value that is never set reads as the enum's default rather than null.
    /// </summary>
    public Gendertype Gender { get; set; }
    public DateTime? PeriodFrom { get; set; }
    public DateTime? PeriodTo { get; set; }
    public string? Position { get; set; }
    public string? Title { get; set; }
    public string? Url { get; set; }
    /// <summary>
    /// Inactive and the Competence flags read false when nothing sets them, so false alone does not
    /// show that a value was stored.
    /// </summary>
    public bool Inactive { get; set; }
    public bool Competence1 { get; set; }
    public bool Competence2 { get; set; }
    public bool Competence3 { get; set; }
    public bool Competence4 { get; set; }
    public bool Competence5 { get; set; }
    public bool Competence6 { get; set; }
    public bool Competence7 { get; set; }
    public bool Competence8 { get; set; }
    public bool Competence9 { get; set; }
    public bool Competence10 { get; set; }
    /// <summary>
    /// Both times are nullable, so a contact without a recorded creation or update time carries
    /// null.
    /// </summary>
    public DateTime? Createdate { get; set; }
    public DateTime? Updatedate { get; set; }
}
