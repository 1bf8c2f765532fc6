/*
 * Filters for the country lookup; both are optional and combine when set.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Country;

public class CountryQuery : IRequest<List<CountryDto>>
{
    public List<string>? Ids { get; set; }
    public string? Code { get; set; }   
}
