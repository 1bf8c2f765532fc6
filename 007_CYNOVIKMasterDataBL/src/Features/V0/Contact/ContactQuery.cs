using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Contact;

/// <summary>
/// Contacts of the current company: by Id, else by Ids, else by AddressId (required then); the
/// other values narrow the result, Skip and Take page it (zero or less: no paging).
/// </summary>
public class ContactQuery : IRequest<List<ContactDto>>
{
    public string? Id { get; set; }
    public List<string>? Ids { get; set; }
    public string? AddressId { get; set; }
    /// <summary>
    /// The contacts of this customer's, supplier's or correspondence address's address, where no
    /// AddressId is given.
    /// </summary>
    public string? CustomerId { get; set; }
    public string? SupplierId { get; set; }
    public string? CorrespondenceAddressId { get; set; }
    public bool? Active { get; set; }
    public string? Searchtext { get; set; }
    public string? Email { get; set; }
    public DateTime? CreatedateFrom { get; set; }
    public DateTime? UpdatedateFrom { get; set; }
    public int Skip { get; set; }
    public int Take { get; set; }
}
