/*
 * Requests a list of expenses by history flag and id, with an optional date range and optional
 * Skip/Take paging values.
 */
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.Expenses;

public class ExpensesQuery : IRequest<List<ExpensesDto>>
{
    public bool IsHistory { get; set; }
    public string Id { get; set; }
    public DateTime? From { get; set; }
    public DateTime? Until { get; set; }
    public int? Skip { get; set; }
    public int? Take { get; set; }
}
