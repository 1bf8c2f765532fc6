/*
 * Loads one ArtikelDepotdaten row of the current company and checks any change of warehouse or
 * storage place against Depots and Stellplaetze. It then copies the sent limits and packaging unit
 * onto the row and saves it. depositId and storingPositionId merge the request with the stored
 * values, so the checks see exactly the combination that will be written. Values that are not sent
 * keep their stored ones.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticledepositData;

/// <summary>
/// Partial change of an article's stock settings per warehouse: only values the request carries
/// change. A new warehouse or storage place is checked the way creation checks them.
/// </summary>
public class ArticledepositDataPatchCommandHandler : IRequestHandler<ArticledepositDataPatchCommand, string>
{
  private readonly Infrastructure.MasterData.MasterDataContext _Context;
  private readonly ICurrentUserResolverService _CurrentUserResolverService;
  public ArticledepositDataPatchCommandHandler(Infrastructure.MasterData.MasterDataContext context,
                                 ICurrentUserResolverService currentUserResolverService
                                 )
  {
    _Context = context;
    _CurrentUserResolverService = currentUserResolverService;
  }

  public async Task<string> Handle(ArticledepositDataPatchCommand request, CancellationToken cancellationToken)
  {
    // The company id is read first so that it can be guarded for blankness like the request id.
    var companyId = _CurrentUserResolverService.GetCompanyID();
    Guard.Against.Null(request);
    Guard.Against.NullOrWhiteSpace(companyId, "CompanyId");
    Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

    var ArticledepositData = await _Context.ArtikelDepotdaten.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
    Guard.Against.Null(ArticledepositData, "ArticledepositData");

    // Warehouse and storage place are checked together whenever either is sent.
    var depositId = !string.IsNullOrWhiteSpace(request.DepositId) ? request.DepositId : ArticledepositData!.DepotID;
    // Null means not sent, while any other value replaces the stored place; a blank one passes the
    // checks below as "no place" and clears it.
    var storingPositionId = request.StoringPositionId != null ? request.StoringPositionId : ArticledepositData!.StplID;
    if (!string.IsNullOrWhiteSpace(request.DepositId) || request.StoringPositionId != null)
    {
      // SummeJeStellplatz decides the rule: when true a storage place is required, and when false
      // none is allowed.
      var DepositData = await _Context.Depots.Where(q => q.ID == depositId).Select(q => new { q.ID, q.SummeJeStellplatz }).FirstOrDefaultAsync(cancellationToken);
      Guard.Against.Null(DepositData, "Deposit");
      if (DepositData.SummeJeStellplatz && string.IsNullOrWhiteSpace(storingPositionId))
        throw new InvalidOperationException("StoringpositionId must set. Deposit with Storingpositions");
      if (!DepositData.SummeJeStellplatz && !string.IsNullOrWhiteSpace(storingPositionId))
        throw new InvalidOperationException("StoringpositionId not allowed. Deposit without Storingpositions");
      if (!string.IsNullOrWhiteSpace(storingPositionId))
      {
        // The place must belong to the chosen warehouse, not merely exist.
        var StoringPosition = await _Context.Stellplaetze.Where(q => q.DepotID == depositId && q.ID == storingPositionId).Select(q => new { q.ID, q.Kode }).FirstOrDefaultAsync(cancellationToken);
        if (StoringPosition == null)
          throw new InvalidOperationException("Storingposition not found in deposit");
      }
    }

    try
    {
      // DepotID and StplID are always assigned; when neither was sent, they get their stored
      // values back.
      ArticledepositData!.DepotID = depositId;
      ArticledepositData!.StplID = storingPositionId;
      if (request.MinQuantityDeposit.HasValue)
        ArticledepositData!.MindestBestand = (double)request.MinQuantityDeposit.Value;
      if (request.MaxQuantityDeposit.HasValue)
        ArticledepositData!.MaximalBestand = (double)request.MaxQuantityDeposit.Value;
      if (request.MinQuantityStoringposition.HasValue)
        ArticledepositData!.StplMindestBestand = (double)request.MinQuantityStoringposition.Value;
      if (request.MaxQuantityStoringposition.HasValue)
        ArticledepositData!.StplMaximalBestand = (double)request.MaxQuantityStoringposition.Value;
      // Without a storage place the place limits stay 0, as on create.
      if (string.IsNullOrWhiteSpace(ArticledepositData!.StplID))
      {
        ArticledepositData!.StplMindestBestand = 0;
        ArticledepositData!.StplMaximalBestand = 0;
      }
      if (request.PackagingUnit.HasValue)
        ArticledepositData!.EinheitenVerpackung = (double)request.PackagingUnit.Value;
      await _Context.SaveChangesAsync(cancellationToken);
      return ArticledepositData!.ID;
    }
    catch (Exception e)
    {
      // Only the message survives; inner exception details are dropped.
      throw new InvalidOperationException(e.Message);
    }
  }
}
