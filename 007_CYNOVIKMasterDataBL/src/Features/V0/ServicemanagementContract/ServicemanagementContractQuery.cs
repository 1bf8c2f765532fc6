/*
 * Holds the optional filters for a contract lookup: contract ID, serial-number ID, customer ID and
 * an OnlyActive flag, which the handler joins with AND.
 */
using MediatR;
using JalraRo.Core.BL;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System.Text.Json.Serialization;


namespace CYNOVIK.MasterData.BL.Features.V0.ServicemanagementContract;

/// <summary>
/// Query class 
/// </summary>
public class ServicemanagementContractQuery : IRequest<List<ServicemanagementContractDto>>
{
    public string Id { get; set; }
    public string SerialnumberId { get; set; }
    public string CustomerId { get; set; }
    public bool? OnlyActive { get; set; }
}
