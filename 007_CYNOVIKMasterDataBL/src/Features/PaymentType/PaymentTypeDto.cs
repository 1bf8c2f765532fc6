/*
 * Carries one payment type to callers: its id, its trimmed code and a description in the user's
 * language, as built by PaymentTypeQueryHandler.
 */
using System.ComponentModel.DataAnnotations;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.PaymentType;

public class PaymentTypeDto
{
    public string Id { get; set; }

    /// <summary>
    /// Code
    /// </summary>
    [Display(Name = "PaymentTypeCode")]
    public string Code { get; set; }

    [Display(Name = "Description")]
    public string Description { get; set; }
}
