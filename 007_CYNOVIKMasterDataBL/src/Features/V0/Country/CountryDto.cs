/*
 * One country row as returned by the country query handler.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Country;

public class CountryDto
{
    public string? Id { get; set; }
    public string? Code { get; set; }
    public string? Description { get; set; }
}
