/*
 * Plain data carriers for a ticket, with no logic or validation. A ticket holds its activities and
 * articles as nested lists, and its contract, priority and state as small id, code and description
 * records.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Feature.Ticket;

public class TicketDto
{
    public string Id { get; set; }
    public string Code { get; set; }
    public string CompanyId { get; set; }
    /// <summary>
    /// Customer and shipping address each appear twice, as an id and as a separate text value; all
    /// four are nullable, so a ticket may have neither.
    /// </summary>
    public string? CustomerId { get; set; }
    public string? Customer { get; set; }
    public string? ShippingAddressId { get; set; }
    public string? ShippingAddress { get; set; }
    public IdCode? SerialNumber { get; set; }
    public string Description { get; set; }
    public string CustomerDescription { get; set; }
    public string TechnicalDescription { get; set; }
    public IdCodeDescription? Contract { get; set; }
    public IdCodeDescription? Priority { get; set; }
    public IdCodeDescription? State { get; set; }
    public List<AktivitaetDto> Activities { get; set; }
    public List<TicketArtikelDto> TicketArticles { get; set; }
}
public class AktivitaetDto
{
    public string Id { get; set; }
    public string Code { get; set; }
    public IdCode State { get; set; }
    public bool Unitup { get; set; }
}
public class TicketArtikelDto
{
    public string Id { get; set; }
    public IdCodeDescription Article { get; set; }
    /// <summary>
    /// Nullable, so an article line may have no serial number, while Article itself is declared
    /// non-nullable.
    /// </summary>
    public IdCode? SerialNumber { get; set; }
}
