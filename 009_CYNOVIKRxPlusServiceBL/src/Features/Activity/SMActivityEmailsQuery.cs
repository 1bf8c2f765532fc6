/*
 * MediatR request for one activity's e-mail list, answered with an SMActivityEmailsDto.
 */
namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    using MediatR;

    public class SMActivityEmailsQuery : IRequest<SMActivityEmailsDto>
    {
        public string ActivityId { get; set; }
    }
}
