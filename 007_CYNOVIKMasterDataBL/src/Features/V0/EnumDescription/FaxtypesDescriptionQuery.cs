/*
 * Defines a parameterless MediatR request that asks for a list of fax number types, each paired
 * with a description.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.EnumDescription;

public class FaxtypesDescriptionDto
{
	public Faxnumbertyp Type { get; set; }
	public string Description { get; set; }
}

public class FaxtypesDescriptionQuery : IRequest<List<FaxtypesDescriptionDto>>
{

}
