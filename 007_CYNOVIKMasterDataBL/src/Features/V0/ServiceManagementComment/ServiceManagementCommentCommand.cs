/*
 * Carries a service management comment's fields as a MediatR request answered with a string; the
 * Post, Put and Patch commands extend it.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment;
public class ServiceManagementCommentCommand : IRequest<string>
{
    public string? EmployeeId { get; set; }
    public string? ContactId { get; set; }
    public DateTime? Date { get; set; }
    public string? Note { get; set; }
    public string? NoteNoHtml { get; set; }
    public DateTime? ReadOn { get; set; }
    public DateTime? SentOn { get; set; }
    public bool? External { get; set; }
}
