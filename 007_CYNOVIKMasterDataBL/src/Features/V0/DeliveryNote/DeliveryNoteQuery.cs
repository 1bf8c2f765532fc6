/*
 * Declares the request and result shapes for reading delivery notes. A MediatR query carries a
 * note ID and a document ID and returns a list of note DTOs. Each DTO holds header data, nested
 * customer, address, agent, state and employee DTOs, and its movement lines.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.DeliveryNote;

public class DeliveryNoteQuery : IRequest<List<DeliveryNoteDto>>
{
    public string Id { get; set; }
    public string DocumentId { get; set; }
}
public class DeliveryNoteDto
{
    public string Id { get;set; }
    public string DocumentId { get; set; }
    public string Number { get; set; }
    public DateTime? Documentdate { get; set; }
    public Customer.CustomerDto Customer { get; set; }
    public ShippingAddress.ShippingAddressDto Shippingaddress { get; set; }
    public Agent.AgentDto Agent { get; set; }
    public Documentstate.DocumentstateDto Documentstate { get; set; }
    public Employee.EmployeeDto ResponsiblePerson { get; set; }
    public string Note { get; set; }
    public List<DeliveryNotemovementDto> Movements { get; set; }
    

}

public class DeliveryNotemovementDto
{
    public string Id { get; set; }
    public string DeliveryNoteId { get; set; }
    public int Position { get; set; }
    public string ArticleId { get; set; }
    public string ArticleCode { get; set; }
    public MeasurementUnit.MeasurementUnitDto MeasurementUnit { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// Quantity is a double here, while the patch command takes a decimal that the handler casts to
    /// double before saving.
    /// </summary>
    public double Quantity { get; set; }
    public string Note { get; set; }
}
