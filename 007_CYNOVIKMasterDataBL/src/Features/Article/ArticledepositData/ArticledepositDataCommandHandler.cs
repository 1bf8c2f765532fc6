/*
 * Creates, updates and deletes article-per-deposit records in the master data context, as three
 * MediatR request handlers in one class. The create path checks that the article and deposit
 * exist. It then enforces that a storing position is given exactly when the deposit keeps totals
 * per storing position, and that the position belongs to that deposit, before it inserts a record
 * stamped with the caller's company. All three handlers read the company from the current-user
 * service and call SaveChangesAsync. Any failure inside their try blocks is rethrown as
 * InvalidOperationException that carries only the original message.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Features.V0.Article.ArticledepositData;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Article.ArticledepositData;

/// <summary>
/// MediatR routes each of the three command types to the matching Handle overload below.
/// </summary>
public class ArticledepositDataCommandHandler :
  IRequestHandler<ArticledepositDataPostCommand, string>,
  IRequestHandler<ArticledepositDataPutCommand, string>,
  IRequestHandler<ArticledepositDataDeleteCommand, bool>
{
  /// <summary>
  /// Scoped database context that all three handlers share; each handler saves its own changes.
  /// </summary>
  private readonly Infrastructure.MasterData.MasterDataContext _Context;
  private readonly ICurrentUserResolverService _CurrentUserResolverService;
  public ArticledepositDataCommandHandler(Infrastructure.MasterData.MasterDataContext context,
                                 ICurrentUserResolverService currentUserResolverService
                                 )
  {
    _Context = context;
    _CurrentUserResolverService = currentUserResolverService;
  }

  /// <summary>
  /// Creates a record and returns its ID. Guard failures throw before anything is written.
  /// </summary>
  public async Task<string> Handle(ArticledepositDataPostCommand request, CancellationToken cancellationToken)
  {
    var companyId = _CurrentUserResolverService.GetCompanyID();
    var userLanguage = _CurrentUserResolverService.GetUserLanguage();
    Guard.Against.Null(request);
    Guard.Against.NullOrWhiteSpace(companyId, "CompanyId");
    Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));
    Guard.Against.NullOrWhiteSpace(request.DepositId, nameof(request.DepositId));

    // The article is matched by ID alone. If none is found the result is null, and the next guard
    // throws.
    var ArticleID = await _Context.Artikel.Where(q => q.ID == request.ArticleId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
    Guard.Against.NullOrWhiteSpace(ArticleID, "Article");
    // Only the ID and the per-storing-position flag are loaded, because the flag decides the rules
    // that follow.
    var DepositData = await _Context.Depots.Where(q => q.ID == request.DepositId).Select(q => new { q.ID, q.SummeJeStellplatz }).FirstOrDefaultAsync(cancellationToken);
    Guard.Against.Null(DepositData, "Deposit");
    // If the flag is true, a position is required. If it is false, any non-blank position is
    // rejected, so "S1" on a deposit without positions throws.
    if (DepositData.SummeJeStellplatz && string.IsNullOrWhiteSpace(request.StoringPositionId))
      throw new InvalidOperationException("StoringpositionId must set. Deposit with Storingpositions");
    if (!DepositData.SummeJeStellplatz && !string.IsNullOrWhiteSpace(request.StoringPositionId))
      throw new InvalidOperationException("StoringpositionId not allowed. Deposit without Storingpositions");
    if (!string.IsNullOrWhiteSpace(request.StoringPositionId))
    {
      // The position must match both the deposit and its own ID. A position from another deposit
      // counts as not found.
      var StoringPosition = await _Context.Stellplaetze.Where(q => q.DepotID == request.DepositId && q.ID == request.StoringPositionId).Select(q => new { q.ID, q.Kode }).FirstOrDefaultAsync(cancellationToken);
      if (StoringPosition == null)
        throw new InvalidOperationException("Storingposition not found in deposit");
    }

    try
    {
      // Null quantities become 0 and are cast to double for storage.
      ArtikelDepotdatenDb artikledepositdata = new ArtikelDepotdatenDb { FirmaID = companyId, ArtID = ArticleID, DepotID = request.DepositId, MindestBestand = (double)(request.MinQuantityDeposit ?? 0), MaximalBestand = (double)(request.MaxQuantityDeposit ?? 0), StplID = request.StoringPositionId };
      // Without a storing position, its limits are always stored as 0, whatever the request sends.
      artikledepositdata.StplMindestBestand = string.IsNullOrWhiteSpace(request.StoringPositionId) ? 0 : (double)(request.MinQuantityStoringposition ?? 0);
      artikledepositdata.StplMaximalBestand = string.IsNullOrWhiteSpace(request.StoringPositionId) ? 0 : (double)(request.MaxQuantityStoringposition ?? 0);
      artikledepositdata.EinheitenVerpackung = (double)(request.PackagingUnit ?? 0);
      _Context.ArtikelDepotdaten.Add(artikledepositdata);
      await _Context.SaveChangesAsync(cancellationToken);
      // Returns the record's ID as it stands after saving.
      return artikledepositdata.ID;
    }
    catch (Exception e)
    {
      throw new InvalidOperationException(e.Message);
    }
  }
  /// <summary>
  /// Updates quantities only. The article, deposit and storing position of an existing record stay
  /// unchanged.
  /// </summary>
  public async Task<string> Handle(ArticledepositDataPutCommand request, CancellationToken cancellationToken)
  {
    var companyId = _CurrentUserResolverService.GetCompanyID();
    var userLanguage = _CurrentUserResolverService.GetUserLanguage();
    Guard.Against.Null(request);
    Guard.Against.NullOrWhiteSpace(companyId, "CompanyId");
    Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

    // Update and delete look the record up by ID within the current company.
    var ArticledepositData = await _Context.ArtikelDepotdaten.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
    Guard.Against.Null(ArticledepositData, "ArticledepositData");
    try
    {
      // An omitted quantity overwrites the stored value with 0; it does not keep the old value.
      ArticledepositData!.MindestBestand = (double)(request.MinQuantityDeposit ?? 0);
      ArticledepositData!.MaximalBestand = (double)(request.MaxQuantityDeposit ?? 0);
      // Checks the record's stored StplID rather than the request, so records without a position
      // keep 0 limits.
      ArticledepositData!.StplMindestBestand = string.IsNullOrWhiteSpace(ArticledepositData.StplID) ? 0 : (double)(request.MinQuantityStoringposition ?? 0);
      ArticledepositData!.StplMaximalBestand = string.IsNullOrWhiteSpace(ArticledepositData.StplID) ? 0 : (double)(request.MaxQuantityStoringposition ?? 0);
      ArticledepositData!.EinheitenVerpackung = (double)(request.PackagingUnit ?? 0);
      // The entity was loaded through the context, so saving writes the changed fields.
      await _Context.SaveChangesAsync(cancellationToken);
      return ArticledepositData!.ID;
    }
    catch (Exception e)
    {
      throw new InvalidOperationException(e.Message);
    }
  }
  /// <summary>
  /// Returns true after removing the record. A missing record throws through the guard instead of
  /// returning false.
  /// </summary>
  public async Task<bool> Handle(ArticledepositDataDeleteCommand request, CancellationToken cancellationToken)
  {
    var companyId = _CurrentUserResolverService.GetCompanyID();
    var userLanguage = _CurrentUserResolverService.GetUserLanguage();
    Guard.Against.Null(request);
    Guard.Against.NullOrWhiteSpace(companyId);
    Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));
    var ArticledepositData = await _Context.ArtikelDepotdaten.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);
    Guard.Against.Null(ArticledepositData, "ArticledepositData");
    try
    {
      _Context.ArtikelDepotdaten.Remove(ArticledepositData!);
      await _Context.SaveChangesAsync(cancellationToken);
      return true;
    }
    catch (Exception e)
    {
      // Only the message survives; the original exception type and stack trace are dropped.
      throw new InvalidOperationException(e.Message);
    }
  }
}
