/*
 * Requests a list of expenses, optionally narrowed by id and a date range, and carries optional
 * skip and take counts.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;

using MediatR;

using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Expenses;

public class ExpensesQuery : IRequest<List<ExpensesDto>>
{
    public string? Id { get; set; }
    public DateTime? From { get; set; }
    public DateTime? Until { get; set; }
    public int? Skip { get; set; }
    public int? Take { get; set; }
}
