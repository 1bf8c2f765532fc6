/*
 * Defines the request shapes for creating and changing an expense through MediatR.
 * ExpenseBaseCommand carries the shared expense fields and is answered with an ExpenseResultDto
 * holding an Id. The post and patch commands extend it, and extra field values travel as
 * AdditionalfieldPostBase entries.
 */
using CYNOVIK.MasterData.BL.Features.V0.Additionalfield;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Expenses;

public class CustomerAdditionalfield
{
    public string? Id
    { get; set; }
    public string? DefinitionCode
    { get; set; }
    public string? StringValue
    { get; set; }
}
public class ImageDto
{
    public string? file
    { get; set; }
}
public class ExpenseResultDto
{
    public string? Id { get; set; }
}
public class ExpenseBaseCommand : IRequest<ExpenseResultDto>
{
    public DateTime Date
    { get; set; }

    public string? DocNumber
    { get; set; }

    public string? EmployeeId
    { get; set; }

    public string? ExpensesTypeId
    { get; set; }

    public string? Description
    { get; set; }

    public string? Reason
    { get; set; }

    public string? PaymentTypeId
    { get; set; }

    public string? ProjectId
    { get; set; }

    public string? MeansOfPaymentId
    { get; set; }

    public decimal? Price
    { get; set; }

    public string? CurrencyId
    { get; set; }

    public string? Annotation
    { get; set; }

    public int? KM
    { get; set; }

    public string? FromTo
    { get; set; }

    public int? KilowattHours
    { get; set; }

    /// <summary>
    /// Optional list of extra field values; the type allows both null and an empty list.
    /// </summary>
    public List<AdditionalfieldPostBase>? Zusatzfelder
    { get; set; }

}
