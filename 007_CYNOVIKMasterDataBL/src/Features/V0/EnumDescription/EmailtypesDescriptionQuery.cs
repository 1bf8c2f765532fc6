/*
 * Defines a parameterless MediatR request that asks for a list of email types, each paired with an
 * optional description.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.EnumDescription;

public class EmailtypesDescriptionDto
{
	public Emailtyp Type { get; set; }
	public string? Description { get; set; }
}

public class EmailtypesDescriptionQuery : IRequest<List<EmailtypesDescriptionDto>>
{

}
