/*
 * Carries a company's identifier, description and disabled state as settable properties.
 */
using CYNOVIK.MasterData.BL.Common.Dtos;

namespace CYNOVIK.MasterData.BL.Features.V0.Company;

public class CompanyDto
{
    public string Id { get; set; }
    public string Description { get; set; }
    public DisableDto Disabled { get; set; }
}
