/*
 * Defines a parameterless MediatR request that asks for a list of phone number types, each paired
 * with a description text.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.EnumDescription;

public class PhonetypesDescriptionDto
{
	public Phonenumbertyp Type { get; set; }
	public string Description { get; set; }
}

public class PhonetypesDescriptionQuery : IRequest<List<PhonetypesDescriptionDto>>
{

}
