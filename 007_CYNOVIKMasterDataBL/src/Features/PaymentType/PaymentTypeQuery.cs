/*
 * Requests payment types through MediatR, optionally narrowed to one id or one code.
 * PaymentTypeQueryHandler answers it with a list of PaymentTypeDto.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.PaymentType;

public class PaymentTypeQuery : IRequest<List<PaymentTypeDto>>
{
    public string Id { get; set; }

    /// <summary>
    /// Code
    /// </summary>
    [Display(Name = "QueryTitlePaymentTypeCode")]
    public string Code { get; set; }
}
