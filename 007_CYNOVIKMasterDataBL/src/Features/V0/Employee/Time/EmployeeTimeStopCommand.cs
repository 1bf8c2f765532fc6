/*
 * Carries an employee id, a date and a stop time as a MediatR request that is answered with a
 * string.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Resources;

using MediatR;


using Ardalis.GuardClauses;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Employee.Time;

public class EmployeeTimeStopCommand: IRequest<string>
{
    public string EmployeeId { get; set; }
    /// <summary>
    /// This and StopTime may be null, and nothing in this class checks any of its values.
    /// </summary>
    public DateTime? Date { get; set; }
    public decimal? StopTime { get; set; }
    
}
