using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.Contact;

/// <summary>
/// Filters of the contact list and count: the same as the contact query
/// (Features.V0.Contact.ContactQuery), by Id, else by Ids, else by AddressId.
/// </summary>
public class ContactBaseQuery
{
    public string? Id { get; set; }
    public List<string>? Ids { get; set; }
    public string? AddressId { get; set; }
    public bool? Active { get; set; }
    public string? Searchtext { get; set; }
    public string? Email { get; set; }
    public DateTime? CreatedateFrom { get; set; }
    public DateTime? UpdatedateFrom { get; set; }
    public int Skip { get; set; }
    public int Take { get; set; }
}

/// <summary>
/// Contacts as id, code (description) and description (first name and surname).
/// </summary>
public class ContactListQuery : ContactBaseQuery, IRequest<List<IdCodeDescription>>
{
}

public class ContactCountQuery : ContactBaseQuery, IRequest<long>
{
}
