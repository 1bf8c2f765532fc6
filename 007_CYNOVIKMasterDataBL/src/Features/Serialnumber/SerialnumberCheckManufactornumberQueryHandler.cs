/*
 * Checks whether a manufacturer serial number is already stored on an active serial number of the
 * current user's company, and tells the caller whether saving may go on. Handle reads the company
 * and language from the current-user service and looks up the first matching record. Only when a
 * record matches does it read the company's KONTROLLEHERSTELLERSN setting under SERIENNUMMERN. A
 * setting of "1" gives IsOk true with a confirm question, "2" gives IsOk false with a plain
 * message, and every other outcome gives IsOk true with an empty warning.
 */
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Common.Extensions;
using CYNOVIK.MasterData.BL.Common.Helpers;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.Serialnumber;

public class SerialnumberCheckManufactornumberQueryHandler : IRequestHandler<SerialnumberCheckManufactornumberQuery, SerialnumberCheckManufactornumberResponse>
{
  private readonly MasterDataContext _Context;
  private readonly IPackAcslib _PackAcslib;
  private readonly ICurrentUserResolverService _CurrentUserResolverService;

  public SerialnumberCheckManufactornumberQueryHandler(MasterDataContext context, IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService)
  {
    _Context = context;
    _PackAcslib = packAcslib;
    _CurrentUserResolverService = currentUserResolverService;
  }
  public async Task<SerialnumberCheckManufactornumberResponse> Handle(SerialnumberCheckManufactornumberQuery request, CancellationToken cancellationToken)
  {
    string companyId = _CurrentUserResolverService.GetCompanyID();
    string userId = _CurrentUserResolverService.GetUserID();
    UserLanguage language = _CurrentUserResolverService.GetUserLanguage();

    // These guards throw before any database work, so a missing company or a blank manufacturer
    // number never reaches the query.
    Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
    Guard.Against.Null(request, nameof(request));
    Guard.Against.NullOrWhiteSpace(request.SerialnumberManufactor, nameof(request.SerialnumberManufactor));

    // Both sides are uppercased and trimmed, so a request of " ab12 " matches a stored "AB12". The
    // company filter keeps out matches from other companies, and null here means no duplicate was
    // found.
    var dbSerialnumber = await _Context.Seriennummern.WhereOnlyActive().Where(q => q.FirmaID == companyId && q.HerstellerSeriennummer.ToUpper().Trim() == request.SerialnumberManufactor.ToUpper().Trim()).Select(q => new { q.ID, q.Seriennummer, q.FirmaID }).FirstOrDefaultAsync(cancellationToken);

    if (dbSerialnumber != null)
    {
      var eisCheckHersteller = await _PackAcslib.GeteinstellungenstringAsync(_Context, dbSerialnumber.FirmaID, "SERIENNUMMERN", "KONTROLLEHERSTELLERSN", "", "1");
      //--< 0: keine KOntrolle --< 1: Warnung       --< 2: Stop
      if (!string.IsNullOrWhiteSpace(eisCheckHersteller))
      {
        // The setting is trimmed before comparing, so " 2 " counts as "2".
        if (eisCheckHersteller.Trim() == "1")
        {
          return new SerialnumberCheckManufactornumberResponse
          {
            IsOk = true,
            Warning = @$"{CommonHelper.GetLanguageDescription(language, "Herstellerseriennummer bereits bei einer anderen Seriennummer hinterlegt. Trotzdem speichern??", "Numero di serie del produttore già utilizzato in un altro numero di serie. Continuo comunque?", "Manufacturer serial number already used. Proceed anyway?")}",
          };
        }
        else if (eisCheckHersteller.Trim() == "2")
        {
          return new SerialnumberCheckManufactornumberResponse
          {
            IsOk = false,
            Warning = @$"{CommonHelper.GetLanguageDescription(language, "Herstellerseriennummer bereits bei einer anderen Seriennummer hinterlegt", "Numero di serie del produttore già utilizzato in un altro numero di serie", "Manufacturer serial number already used")}",
          };
        }
      }
    }

    // Reached when no record matched, or the setting is blank or is neither "1" nor "2".
    return new SerialnumberCheckManufactornumberResponse
    {
      IsOk = true,
      Warning = "",
    };
  }
}
