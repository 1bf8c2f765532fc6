/*
 * MediatR request messages for service management notes: post, put and patch commands inherit the
 * shared note fields and the string response from the base command, while delete carries only an
 * Id and returns a bool.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementNote
{
	public class ServicemanangementNoteCommand : IRequest<string>
	{
		public string EmployeeId { get; set; }
		public DateTime? Date { get; set; }
		public string Note { get; set; }
		public string NotegroupId { get; set; }
		public string ContactId { get; set; }
		public DateTime? DoneOn { get; set; }
	}
	/// <summary>
	/// Only the post variant carries FkId and Type; put and patch identify an existing note by Id
	/// instead.
	/// </summary>
	public class ServicemanangementNotePostCommand : ServicemanangementNoteCommand
	{
		public string FkId { get; set; }
		public ServicemanangementNoteType Type { get; set; }
	}
	public class ServicemanangementNotePutCommand : ServicemanangementNoteCommand
	{
		public string Id { get; set; }
	}
	public class ServicemanangementNotePatchCommand : ServicemanangementNoteCommand
	{
		public string Id { get; set; }
	}
	public class ServicemanangementNoteDeleteCommand : IRequest<bool>
	{
		public string Id { get; set; }
	}
}
