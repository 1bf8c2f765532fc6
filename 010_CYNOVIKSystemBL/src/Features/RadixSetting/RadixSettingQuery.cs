/*
 * Resolves one setting value for the current company. It passes section, label, range and default
 * to IPackAcslib.GeteinstellungenstringAsync with the writable SystemContext and returns the
 * result with the requested section and label. A blank company id makes the guard throw before any
 * lookup.
 */
using CYNOVIK.System.BL.Radix.Infrastructure;
using MediatR;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Ardalis.GuardClauses;
using CYNOVIK.System.BL.Radix.Infrastructure.Packages;

namespace CYNOVIK.System.BL.Features.RadixSetting;

public class RadixSettingQuery : IRequest<RadixSettingDto>
{
    public string Section { get; set; }
    public string Label { get; set; }
    public string Range { get; set; }
    public string Default { get; set; }
    
 
}
public class RadixSettingHandler(SystemContext context,IPackAcslib packAcslib,ICurrentUserResolverService currentUserResolverService) : IRequestHandler<RadixSettingQuery, RadixSettingDto>
{
    private readonly SystemContext _Context = context;
    private readonly IPackAcslib _PackAcslib = packAcslib;
    private readonly ICurrentUserResolverService _CurrentUserResolverService = currentUserResolverService;
    
    public async Task<RadixSettingDto> Handle(RadixSettingQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        // Ardalis Guard throws ArgumentNullException for a null id and ArgumentException for an
        // empty or whitespace id.
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        var result = new RadixSettingDto()
        {
            Section = request.Section,
            Label = request.Label,
            Value = ""   
        };
        // Whatever the lookup returns replaces the empty Value set above.
        result.Value = await _PackAcslib.GeteinstellungenstringAsync(_Context,companyId, request.Section, request.Label, request.Range, request.Default);
        
        return result;
    }
}
