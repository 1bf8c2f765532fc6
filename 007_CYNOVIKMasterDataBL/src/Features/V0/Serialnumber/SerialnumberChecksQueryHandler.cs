/*
 * Checks whether a serial number's manufacturer serial number or monitoring-mapping ID is already
 * used by an active serial number of the current user's company, and returns an OK flag with a
 * warning in the user's language. The manufacturer check runs first, and a company setting decides
 * its outcome. The mapping check runs only if the manufacturer check did not already return. Both
 * lookups compare trimmed, upper-cased values. When neither value is given or no conflict returns,
 * the result is OK with an empty warning.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Serialnumber;

public class SerialnumberChecksQueryHandler : IRequestHandler<SerialnumberChecksQuery, SerialnumberCheckResponse>
{
    private readonly MasterDataContext _context;
    private readonly IPackAcslib _packAcslib;
    private readonly ICurrentUserResolverService _currentUserResolverService;

    public SerialnumberChecksQueryHandler(
        MasterDataContext context,
        IPackAcslib packAcslib,
        ICurrentUserResolverService currentUserResolverService)
    {
        _context = context;
        _packAcslib = packAcslib;
        _currentUserResolverService = currentUserResolverService;
    }

    public async Task<SerialnumberCheckResponse> Handle(SerialnumberChecksQuery request, CancellationToken cancellationToken)
    {
        var companyId = _currentUserResolverService.GetCompanyID();
        var userId = _currentUserResolverService.GetUserID();
        var tenantLang = _currentUserResolverService.GetUserLanguage();

        // Without a company ID the guard throws, so no lookup ever runs outside a company scope.
        Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));

        // Skipped when the value is null or blank. Both sides are upper-cased and trimmed, so "
        // ab1 " matches a stored "AB1".
        if (!string.IsNullOrWhiteSpace(request.SerialnumberManufactor))
        {
            // Herstellerseriennummer bereits belegt?
            var existingSn = await _context.Seriennummern
                .WhereOnlyActive()
                .Where(q => q.FirmaID == companyId && q.HerstellerSeriennummer.ToUpper().Trim() == request.SerialnumberManufactor.ToUpper().Trim())
                .Select(q => new
                {
                    q.ID,
                    q.Seriennummer,
                    q.FirmaID,
                })
                .FirstOrDefaultAsync(cancellationToken: cancellationToken);

            if (existingSn != null)
            {
                // The setting is read for the matching record's company, which the filter makes
                // equal to companyId. An empty result, or any value other than "1" or "2", lets a
                // duplicate pass on to the mapping check.
                string error = await _packAcslib.GeteinstellungenstringAsync(_context, existingSn.FirmaID, "SERIENNUMMERN", "KONTROLLEHERSTELLERSN", "", "1");
                if (!string.IsNullOrWhiteSpace(error))
                {
                    // Setting "1" keeps IsOk true but returns a warning, so the caller can ask the
                    // user to confirm saving anyway.
                    if (error.Trim() == "1")
                        return new SerialnumberCheckResponse
                        {
                            IsOk = true,
                            Warning = CommonHelper.GetLanguageDescription(tenantLang, "Herstellerseriennummer bereits bei einer anderen Seriennummer hinterlegt. Trotzdem speichern??", "Numero di serie del produttore già utilizzato in un altro numero di serie. Continuo comunque?", "Manufacturer serial number already used. Proceed anyway?"),
                        };

                    // Setting "2" makes the duplicate a hard stop with IsOk false.
                    if (error.Trim() == "2")
                        return new SerialnumberCheckResponse
                        {
                            IsOk = false,
                            Warning = CommonHelper.GetLanguageDescription(tenantLang, "Herstellerseriennummer bereits bei einer anderen Seriennummer hinterlegt", "Numero di serie del produttore già utilizzato in un altro numero di serie", "Manufacturer serial number already used"),
                        };
                }
            }
        }
        
        // Reached when no manufacturer number was given, when no duplicate was found, or when the
        // setting allowed the duplicate to pass. It is also skipped when blank.
        if (!string.IsNullOrWhiteSpace(request.AlternativeIdMonitoringMapping))
        {
            // MAC-Adresse bei anderer Seriennummer hinterlegt?
            var existingSn = await _context.Seriennummern
                .WhereOnlyActive()
                .Where(q => q.FirmaID == companyId && q.AlterIDfuerMappingMonitor.ToUpper().Trim() == request.AlternativeIdMonitoringMapping.ToUpper().Trim())
                .Select(q => new
                {
                    q.ID,
                    q.Seriennummer,
                    q.FirmaID,
                })
                .FirstOrDefaultAsync(cancellationToken: cancellationToken);

            // Unlike the manufacturer check, no setting is read here. Any active match blocks the
            // request, and the message names that record's trimmed serial number.
            if (existingSn != null)
                return new SerialnumberCheckResponse
                {
                    IsOk = false,
                    Warning = CommonHelper.GetLanguageDescription(tenantLang, $"MAC-Adresse bereits bei der Seriennummer '{existingSn.Seriennummer.Trim()}' hinterlegt", $"Indirizzo MAC già assegnato al numero di serie {existingSn.Seriennummer.Trim()}", $"MAC address already assigned at the serial number '{existingSn.Seriennummer.Trim()}'"),
                };
        }

        // Reached only when no check returned early.
        return new SerialnumberCheckResponse{ IsOk = true, Warning = "" };
    }
}
