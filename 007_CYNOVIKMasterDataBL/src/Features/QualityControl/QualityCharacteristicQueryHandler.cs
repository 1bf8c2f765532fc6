/*
 * Builds the list of quality characteristics to record for an activity's ticket or for one
 * article, for a MediatR query, using only reads from the read-only quality control context. With
 * an activity, it first finds the quality characteristic groups for the articles on the activity's
 * ticket. It tries three sources in turn and stops at the first that yields any group: the
 * ticket's maintenance type, then the ticket's classifications, then the articles' own
 * classifications. Without an activity, it uses the article's classification. Each article/group
 * pair is then expanded into characteristic DTOs, which are enriched with selection options and
 * per-article target checks and sorted.
 */
using Ardalis.GuardClauses;
using Devart.Data.Oracle;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using JalraRo.Radix.Data.Base;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Filters;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.QualityControl;
using CYNOVIK.MasterData.BL.Infrastructure.QualityControl;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace CYNOVIK.MasterData.BL.Features.QualityControl;

/// <summary>
/// Stateless apart from its injected services, so each Handle call works only on its own local
/// lists.
/// </summary>
public class QualityCharacteristicQueryHandler : IRequestHandler<QualityCharacteristicQuery, List<QualityCharacteristicDto>>
{
  /// <summary>
  /// Read-only context that every query in Handle goes through.
  /// </summary>
  private readonly QualityControlContextReadOnly _ContextReadOnly;
  /// <summary>
  /// Supplies the user language used to pick which of the three descriptions each DTO and detail
  /// gets.
  /// </summary>
  private readonly ICurrentUserResolverService _CurrentUserResolverService;

  public QualityCharacteristicQueryHandler(QualityControlContextReadOnly contextReadOnly,
                                           ICurrentUserResolverService currentUserResolverService)
  {
    _ContextReadOnly = contextReadOnly;
    _CurrentUserResolverService = currentUserResolverService;
  }

  /// <summary>
  /// When ActivityId is set it takes precedence and ArticleId is not used. Otherwise ArticleId must
  /// be non-blank. The result is null, not an empty list, when no group
  /// or no characteristic is found.
  /// </summary>
  public async Task<List<QualityCharacteristicDto>?> Handle(QualityCharacteristicQuery request, CancellationToken cancellationToken)
  {
    _CurrentUserResolverService.GetCompanyID(null);
    var language = _CurrentUserResolverService.GetUserLanguage();

    // Accumulates article/group pairs from whichever branch and fallback runs; an empty list at
    // the end means the result is null.
    var qualityCharacteristicGroup = new List<QualityCharacteristicGroup>();
    // Stays null on the article path, so DTOs built there carry no TicketId.
    string? ticketId = null;
    if (!string.IsNullOrWhiteSpace(request.ActivityId))
    {
      // get the ticket id
      var activity = await _ContextReadOnly
        .Aktivitaeten
        .Where(q => q.ID == request.ActivityId)
        .Select(q => new
        {
          q.ID,
          q.TckID
        })
        .FirstOrDefaultAsync(cancellationToken);
      // Throws if no activity has the given ID, so an unknown activity fails instead of returning
      // null.
      Guard.Against.Null(activity, nameof(activity));

      ticketId = activity.TckID;

      // 1. get articles on this ticket
      var artIds = await _ContextReadOnly
        .TicketsArtikel
        .Where(q => q.TckID == ticketId
                    && !string.IsNullOrEmpty(q.Snid))
        .Select(q => q.ArtID)
        .Distinct()
        .ToListAsync(cancellationToken);
      // A ticket with no article rows having a non-empty Snid skips every group lookup, and the
      // result is null.
      if (artIds.Any())
      {
        // 2. get the maintenance type of the activity
        var activityWithMaintenanceType = await _ContextReadOnly
          .Aktivitaeten
          .Where(q => q.TckID == ticketId
                      && q.SMZustaende!.Status == 3
                      && q.Template == false
                      && !string.IsNullOrEmpty(q.KlaidWartungstyp))
          .Select(q => new
          {
            q.ID,
            q.FirmaID,
            q.KlaidWartungstyp
          })
          .FirstOrDefaultAsync(cancellationToken);
        if (activityWithMaintenanceType != null)
        {
          // --> 3. Get the characteristics for the maintenance type
          //        3.1 Get the groups belonging to the maintenance type
          var qualityCharacteristicGroupIds = await _ContextReadOnly
            .QualitaetsmerkmaleGruppen
            .Where(q => q.KlaID == activityWithMaintenanceType.KlaidWartungstyp
                        && q.Inaktiv == false
                        && (q.Gesperrt == DateTime.MinValue || q.Gesperrt == null || q.Gesperrt > DateTime.Today))
            .Select(q => q.ID)
            .ToListAsync(cancellationToken);
          // Every ticket article is paired with every group, e.g. 2 articles and 3 groups give 6
          // pairs.
          foreach (var artId in artIds)
          {
            foreach (var qualityCharacteristicGroupId in qualityCharacteristicGroupIds)
            {
              qualityCharacteristicGroup.Add(new QualityCharacteristicGroup
              {
                ArticleId = artId,
                QualityCharacteristicGroupId = qualityCharacteristicGroupId
              });
            }
          }
        }

        // First fallback; it runs when there was no qualifying activity or its maintenance type
        // had no usable groups.
        if (!qualityCharacteristicGroup.Any())
        {
          // look at the classifications
          // 1. get the classifications
          var ticketsKlassifizierungenIds = await _ContextReadOnly
            .TicketsKlassifizierungen
            .Where(q => q.TckID == ticketId
                        && q.Klassifizierungen!.KlassifizierungsDef!.WartungsTyp
                        && q.Klassifizierungen!.KlassifizierungsDef!.Typ == 15)
            .Select(q => q.KlaID)
            .ToListAsync(cancellationToken);

          if (ticketsKlassifizierungenIds.Any())
          {
            // get ids of quality characteristic groups
            var qualityCharacteristicGroupIds = await _ContextReadOnly
              .QualitaetsmerkmaleGruppen
              .Where(q => ticketsKlassifizierungenIds.Contains(q.KlaID)
                          && q.Inaktiv == false
                          && (q.Gesperrt == DateTime.MinValue || q.Gesperrt == null || q.Gesperrt > DateTime.Today))
              .Select(q => q.ID)
              .ToListAsync(cancellationToken);
            // As with the maintenance type, all articles are crossed with all groups found.
            foreach (var artId in artIds)
            {
              foreach (var qualityCharacteristicGroupId in qualityCharacteristicGroupIds)
              {
                qualityCharacteristicGroup.Add(new QualityCharacteristicGroup
                {
                  ArticleId = artId,
                  QualityCharacteristicGroupId = qualityCharacteristicGroupId
                });
              }
            }
          }
        }

        // Second fallback; unlike the others, each group found here is tied only to the article
        // whose classification led to it.
        if (!qualityCharacteristicGroup.Any())
        {
          // 2. get all classifications from the articles
          var artikelKlassifizierungen = await _ContextReadOnly
            .ArtikelKlassifizierungen
            .Where(q => artIds.Contains(q.ArtID)
                        && q.Klassifizierungen!.KlassifizierungsDef!.QualMerkGrp)
            .Select(q => new
            {
              ArtID = q.ArtID,
              KlaID = q.KlaID
            })
            .Distinct()
            .ToListAsync(cancellationToken);
          if (artikelKlassifizierungen.Any())
          {
            // Issues one query per distinct article/classification pair, with the same lock-date
            // rule as above.
            foreach (var artikelKlassifizierung in artikelKlassifizierungen)
            {
              qualityCharacteristicGroup.AddRange(
                await _ContextReadOnly
                  .QualitaetsmerkmaleGruppen
                  .Where(q => q.KlaID == artikelKlassifizierung.KlaID
                              && q.Inaktiv == false
                              && (q.Gesperrt == DateTime.MinValue || q.Gesperrt == null || q.Gesperrt > DateTime.Today))
                  .Select(q => new QualityCharacteristicGroup
                  {
                    ArticleId = artikelKlassifizierung.ArtID,
                    QualityCharacteristicGroupId = q.ID
                  })
                  .ToListAsync(cancellationToken));
            }
          }
        }
      }
    }
    else
    {
      // when an articleId is passed then use this otherwise get all articles that are part of the ticket
      Guard.Against.NullOrWhiteSpace(request.ArticleId, "request.ArticleId");

      // get characteristic groups for a certain article
      var klaId = await _ContextReadOnly
        .ArtikelKlassifizierungen
        .Where(q => q.ArtID == request.ArticleId
                    && q.Klassifizierungen!.KlassifizierungsDef!.QualMerkGrp)
        .Select(q => q.KlaID)
        .FirstOrDefaultAsync(cancellationToken);
      if (!string.IsNullOrWhiteSpace(klaId))
      {
        // Unlike the activity path, only Inaktiv is filtered here, not the Gesperrt lock date.
        qualityCharacteristicGroup.AddRange(
          await _ContextReadOnly
            .QualitaetsmerkmaleGruppen
            .Where(q => q.KlaID == klaId
                        && q.Inaktiv == false)
            .Select(q => new QualityCharacteristicGroup
            {
              ArticleId = request.ArticleId,
              QualityCharacteristicGroupId = q.ID
            })
            .ToListAsync(cancellationToken));
      }
    }

    //4. Suche die Charakteristiken der Gruppen
    if (qualityCharacteristicGroup.Count > 0)
    {
      // One DTO per characteristic row of each pair, so a group shared by two articles yields its
      // characteristics twice, once per ArticleId.
      var qualityCharacteristicDto = new List<QualityCharacteristicDto>();
      foreach (var qualityCharacteristicGroup1 in qualityCharacteristicGroup)
      {
        // Runs one query per pair; the group rows with the pair's group ID map to characteristics
        // through QualMerkID, and inactive characteristics are dropped.
        qualityCharacteristicDto.AddRange(await _ContextReadOnly
          .QualitaetsmerkmaleGruppen
          .WhereOnlyActive()
          .Where(q => q.ID == qualityCharacteristicGroup1.QualityCharacteristicGroupId
                      && q.Qualitaetsmerkmale!.Inaktiv == false)
          .OrderBy(q => q.Folge)
          .Select(q => new QualityCharacteristicDto
          {
            Id = q.QualMerkID,
            ArticleId = qualityCharacteristicGroup1.ArticleId,
            TicketId = ticketId,
            ActivityId = request.ActivityId,
            Code = q.Qualitaetsmerkmale!.Kode,
            Description = CommonHelper.GetLanguageDescription(language,
                                                              q.Qualitaetsmerkmale!.Bezeichnung1,
                                                              q.Qualitaetsmerkmale!.Bezeichnung2,
                                                              q.Qualitaetsmerkmale!.Bezeichnung3),
            Decimal = q.Qualitaetsmerkmale!.FeldDezimal,
            Order = q.Folge,
            Length = q.Qualitaetsmerkmale!.FeldLaenge,
            FieldTyp = (QualityCharacteristicFieldType)q.Qualitaetsmerkmale!.FeldTyp!,
            Comment = q.Qualitaetsmerkmale!.Bemerkung
          })
          .ToListAsync(cancellationToken));
      }

      // If the groups have no active characteristics, the method falls through to return null.
      if (qualityCharacteristicDto.Count > 0)
      {
        // 5. get the details for the quality characteristic groups
        var qualityCharacteristicIds = qualityCharacteristicDto
          .Where(q => q.FieldTyp == QualityCharacteristicFieldType.Selection)
          .Select(q => q.Id)
          .Distinct()
          .ToList();
        if (qualityCharacteristicIds.Count > 0)
        {
          var details = await _ContextReadOnly
            .QualitaetsmerkmaleDetail
            .Where(q => qualityCharacteristicIds.Contains(q.QualMerkID))
            .Select(q => new
            {
              Id = q.QualMerkID,
              Detail = new QualityCharacteristicDetail
              {
                Id = q.ID,
                Code = q.Kode,
                Description = CommonHelper.GetLanguageDescription(language,
                                                                  q.Bezeichnung1,
                                                                  q.Bezeichnung2,
                                                                  q.Bezeichnung3)
              }
            })
            .ToListAsync(cancellationToken);

          if (details.Count > 0)
          {
            // Each Selection DTO gets every detail row of its characteristic; other DTOs keep
            // whatever Details they had.
            foreach (var qualityCharacteristicDto1 in qualityCharacteristicDto.Where(q => q.FieldTyp == QualityCharacteristicFieldType.Selection))
            {
              qualityCharacteristicDto1.Details = details
                .Where(q => q.Id == qualityCharacteristicDto1.Id)
                .Select(q => q.Detail)
                .ToList();
            }
          }
        }

        // 6. get the detail checks for the quality characteristic groups
        qualityCharacteristicIds = qualityCharacteristicDto
          .Select(q => q.Id)
          .Distinct()
          .ToList();
        if (qualityCharacteristicIds.Count > 0)
        {
          // Target values are matched on the characteristic and on the article of each entry.
          var checkArticleIds = qualityCharacteristicDto
            .Select(q => q.ArticleId)
            .Distinct()
            .ToList();
          var checks = await _ContextReadOnly
            .QualitaetsmerkmaleArtikel
            .Where(q => qualityCharacteristicIds.Contains(q.QualMerkID)
                        && checkArticleIds.Contains(q.ArtID))
            .Select(q => new
            {
              Id = q.QualMerkID,
              ArticleId = q.ArtID,
              Check = new QualityCharacteristicCheck
              {
                IsMandatory = q.Pflicht,
                TargetBoolean = q.SollLogisch,
                TargetCompare = q.SollVergleich,
                TargetNumericFrom = q.SollZahlVon,
                TargetNumericUntil = q.SollZahlBis,
                TargetText = q.SollZeichen
              }
            })
            .ToListAsync(cancellationToken);
          if (checks is { Count: > 0 })
          {
            foreach (var qualityCharacteristicDto1 in qualityCharacteristicDto)
            {
              // Matches on both characteristic and article; no match leaves Check null, and
              // several matches keep only the first.
              qualityCharacteristicDto1.Check = checks
                .Where(q => q.Id == qualityCharacteristicDto1.Id
                            && q.ArticleId == qualityCharacteristicDto1.ArticleId)
                .Select(q => q.Check)
                .FirstOrDefault();
            }
          }
        }

        // 7. sort the list
        return qualityCharacteristicDto.OrderBy(q => q.Order)
                                       .ThenBy(q => q.Code)
                                       .ToList();
      }
    }

    // Reached when no group or no characteristic was found.
    return null;
  }

  /// <summary>
  /// Pairs an article with one group it needs; it exists only inside Handle to carry results
  /// between the lookup steps.
  /// </summary>
  private class QualityCharacteristicGroup
  {
    public string? ArticleId { get; set; }
    public string? QualityCharacteristicGroupId { get; set; }
  }
}
