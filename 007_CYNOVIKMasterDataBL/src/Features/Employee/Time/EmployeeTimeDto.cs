/*
 * Flat transfer shape for one employee time entry, pairing ids with display names for employee,
 * project, production, order and time type. From and Until are nullable decimals, while Duration
 * is a non-nullable double.
 */
using System;

namespace CYNOVIK.MasterData.BL.Features.Employee.Time;

public class EmployeeTimeDto
{
    public string? Id { get; set; }
    public string? EmployeeId { get; set; }
    public string? Employee { get; set; }
    public DateTime? Date { get; set; }
    public decimal? From { get; set; }
    public decimal? Until { get; set; }

    /// <summary>
    /// Unlike From and Until, this is never null and defaults to 0.
    /// </summary>
    public double Duration { get; set; } 
    public string? ProjectId { get; set; }
    public string? Project { get; set; }
    public string? WbsId { get; set; }

    public string? ProductionId { get; set; }
    public string? Production { get; set; }

    public string? OrderId { get; set; }
    public string? Order { get; set; }

    public string? EmployeeTimeTypeId { get; set; }
    public string? EmployeeTimeType { get; set; }
    public string? Note { get; set; }

}
