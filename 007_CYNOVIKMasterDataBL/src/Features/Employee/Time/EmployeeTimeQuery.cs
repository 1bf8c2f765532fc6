/*
 * MediatR request for a list of EmployeeTimeDto with optional id filters and a DateTime range.
 */
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.Employee.Time;

public class EmployeeTimeQuery : IRequest<List<EmployeeTimeDto>>
{
    public string? EmployeeId { get; set; }
    public string? ProjectId { get; set; }
    public string? ProductionId { get; set; }
    public string? OrderId { get; set; }
    public DateTime? From { get; set; }
    public DateTime? Until { get; set; }
}
