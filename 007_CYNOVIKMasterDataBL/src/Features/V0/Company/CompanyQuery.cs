/*
 * A MediatR request with no parameters whose handler returns a sequence of CompanyDto objects.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Company;

public class CompanyQuery : IRequest<IEnumerable<CompanyDto>>
{

}
