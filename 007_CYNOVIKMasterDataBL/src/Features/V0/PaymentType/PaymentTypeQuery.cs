/*
 * MediatR request carrying optional id and code criteria, answered with a list of payment type
 * DTOs.
 */
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.PaymentType
{
    public class PaymentTypeQuery : IRequest<List<PaymentTypeDto>>
    {
        public string? Id { get; set; }
        public string? Code { get; set; }
    }
}
