/*
 * Builds the list of quality characteristics for a request by one of three routes. If explicit Ids
 * are given, they are read straight from the characteristic table. If an ActivityId is given, the
 * articles on the activity's ticket are paired with characteristic groups taken from the first of
 * three sources that yields any. Otherwise the first flagged classification of an ArticleId
 * supplies the groups. Each article-group pair is then expanded into DTOs carrying the
 * characteristic's fields in the user's language, after which Selection items get their detail
 * options and every item gets a check record. The result is sorted by Order then Code, or is null
 * when no route found anything.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.QualityControl;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Extensions;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.QualityControl
{
    /// <summary>
    /// MediatR handler that reads only through the read-only quality control context and uses the
    /// current user's language for every Description it builds.
    /// </summary>
    public class QualityCharacteristicQueryHandler : IRequestHandler<QualityCharacteristicQuery, List<QualityCharacteristicDto>>
    {
        /// <summary>
        /// Read-only context used for every query in Handle; nothing is written back.
        /// </summary>
        private readonly QualityControlContextReadOnly _contextReadOnly;
        /// <summary>
        /// Supplies the user language passed to CommonHelper.GetLanguageDescription for
        /// characteristics and detail options.
        /// </summary>
        private readonly ICurrentUserResolverService _currentUserResolverService;
        public QualityCharacteristicQueryHandler(QualityControlContextReadOnly contextReadOnly,
            ICurrentUserResolverService currentUserResolverService)
        {
            _contextReadOnly = contextReadOnly;
            _currentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Works in two phases: first it fills either result (Ids route) or artikelkGruppen
        /// (activity or article route), then it enriches whatever ended up in result. The two
        /// phases share result, artikelkGruppen and ticketId.
        /// </summary>
        public async Task<List<QualityCharacteristicDto>> Handle(QualityCharacteristicQuery request, CancellationToken cancellationToken)
        {
            // Read once and reused in every projection below, so all descriptions in one response
            // use the same language.
            var language = _currentUserResolverService.GetUserLanguage();
            // Accumulates article and group pairs. The activity branch checks that it is still
            // empty to decide whether the next fallback source should be tried.
            List<QualityCharacteristicGroup> artikelkGruppen = new();
            //Stammdaten
            List<QualityCharacteristicDto> result = new();
            // Only the activity branch assigns this. It stays null for the Ids and article routes
            // and is copied into each group-based DTO.
            string ticketId = null;
            // Ids take precedence: when the list has entries, ActivityId and ArticleId are
            // ignored. A null list makes the ?. comparison false, so the code falls through to the
            // else branch.
            if (request.Ids?.Count > 0)
            {
                // Ids that don't exist, are filtered out by WhereOnlyActive or have Inaktiv set
                // are dropped without error. These DTOs get no ArticleId, ClassificationId,
                // TicketId or Order.
                result.AddRange(
                await _contextReadOnly.Qualitaetsmerkmale.WhereOnlyActive().Where(q => request.Ids.Contains(q.ID) && !q.Inaktiv)
                    .Select(q => new QualityCharacteristicDto
                    {
                        Id = q.ID,
                        Code = q.Kode,
                        Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                        Decimal = q.FeldDezimal,
                        Length = q.FeldLaenge,
                        FieldTyp = (QualityCharacteristicFieldType)q.FeldTyp,
                        Comment = q.Bemerkung
                    }).ToListAsync(cancellationToken));
            }
            //Bauteile
            else
            {
                // The activity route wins over ArticleId when both are supplied.
                if (!string.IsNullOrWhiteSpace(request.ActivityId))
                {
                    // Loads only the fields needed later: TckID to find the articles and
                    // KlaidWartungstyp for the first group source.
                    var activity = await _contextReadOnly.Aktivitaeten.Where(q => q.ID == request.ActivityId)
                        .Select(q => new
                        {
                            q.ID,
                            q.TckID,
                            q.KlaidWartungstyp,
                            q.Template
                        }).FirstOrDefaultAsync(cancellationToken);
                    // Throws when the ActivityId matches no activity, so a bad id fails the
                    // request instead of returning null.
                    Guard.Against.Null(activity);
                    ticketId = activity.TckID;
                    // Only ticket article rows with a non-empty Snid count. Distinct keeps an
                    // article that appears on several rows from being paired twice.
                    var artIds = await _contextReadOnly.TicketsArtikel.Where(q => q.TckID == ticketId && !string.IsNullOrEmpty(q.Snid)).Select(q => q.ArtID).Distinct().ToListAsync(cancellationToken);

                    // With no qualifying articles no source is tried, artikelkGruppen stays empty,
                    // and Handle returns null.
                    if (artIds.Any())
                    {
                        // QP aus Wartungsart
                        if (!string.IsNullOrWhiteSpace(activity.KlaidWartungstyp))
                        {
                            // First source. A group qualifies when it belongs to the activity's
                            // KlaidWartungstyp, is not Inaktiv, and Gesperrt is null,
                            // DateTime.MinValue or later than today. The same date rule is
                            // repeated in the second and third sources.
                            var ids = await _contextReadOnly.QualitaetsmerkmaleGruppen
                                .Where(q =>
                                    q.KlaID == activity.KlaidWartungstyp && !q.Inaktiv &&
                                    (q.Gesperrt == null || q.Gesperrt == DateTime.MinValue || q.Gesperrt > DateTime.Today))
                                .Select(q => q.ID).ToListAsync(cancellationToken);
                            // Every article is paired with every group. For example, 2 articles
                            // and 3 groups give 6 pairs.
                            foreach (string artId in artIds)
                            {
                                foreach (string id in ids)
                                {
                                    artikelkGruppen.Add(new QualityCharacteristicGroup
                                    {
                                        ArticleId = artId,
                                        QualityCharacteristicGroupId = id
                                    });
                                }
                            }
                        }

                        // QP aus Tickets-Klassifizierungen
                        if (!artikelkGruppen.Any())
                        {
                            // Second source, tried only when the first gave no pairs, whether
                            // KlaidWartungstyp was empty or matched no usable group. It takes the
                            // ticket's classifications whose definition has WartungsTyp set and
                            // Typ equal to 15.
                            var ticketsKlassifizierungenIds = await _contextReadOnly.TicketsKlassifizierungen
                                .Where(q => q.TckID == ticketId && q.Klassifizierungen.KlassifizierungsDef.WartungsTyp == true && q.Klassifizierungen.KlassifizierungsDef.Typ == 15)
                                .Select(q => q.KlaID).ToListAsync(cancellationToken);

                            if (ticketsKlassifizierungenIds.Any())
                            {
                                // Same group filter as the first source, but matching any of the
                                // ticket classification ids instead of a single one.
                                var ids = await _contextReadOnly.QualitaetsmerkmaleGruppen
                                .Where(q =>
                                    ticketsKlassifizierungenIds.Contains(q.KlaID) && !q.Inaktiv &&
                                    (q.Gesperrt == null || q.Gesperrt == DateTime.MinValue || q.Gesperrt > DateTime.Today))
                                .Select(q => q.ID).ToListAsync(cancellationToken);
                                // Same full article-by-group pairing as the first source, so each
                                // article receives every group found here.
                                foreach (string artId in artIds)
                                {
                                    foreach (string id in ids)
                                    {
                                        artikelkGruppen.Add(new QualityCharacteristicGroup
                                        {
                                            ArticleId = artId,
                                            QualityCharacteristicGroupId = id
                                        });
                                    }
                                }

                            }
                        }
                        // QP aus Artikel-Klassifizierunen (Auftraggebers)
                        if (!artikelkGruppen.Any())
                        {
                            // Third source, tried only when both earlier sources gave nothing.
                            // Unlike the first two, groups here are tied to the specific article
                            // that carries the classification, not spread across all articles.
                            var artikelKlassifizierungen = await _contextReadOnly.ArtikelKlassifizierungen.Where(q =>
                                    artIds.Contains(q.ArtID) &&
                                    q.Klassifizierungen.KlassifizierungsDef.QualMerkGrp == true)
                                .Select(q => new { ArtID = q.ArtID, KlaID = q.KlaID })
                                .Distinct()
                                .ToListAsync(cancellationToken);
                            if (artikelKlassifizierungen.Any())
                            {
                                foreach (var artikelKlassifizierung in artikelKlassifizierungen)
                                {
                                    // It matches every group whose KlaID equals this article's
                                    // classification id. This runs one
                                    // query per article and classification pair.
                                    artikelkGruppen.AddRange(await _contextReadOnly.QualitaetsmerkmaleGruppen.Where(q =>
                                        q.KlaID == artikelKlassifizierung.KlaID && !q.Inaktiv &&
                                        (q.Gesperrt == null || q.Gesperrt == DateTime.MinValue ||
                                         q.Gesperrt > DateTime.Today))
                                        .Select(q => new QualityCharacteristicGroup
                                        {
                                            ArticleId = artikelKlassifizierung.ArtID,
                                            QualityCharacteristicGroupId = q.ID
                                        }).ToListAsync(cancellationToken));
                                }
                            }
                        }

                    }
                }
                else
                {
                    // Without Ids or ActivityId an ArticleId is required, and the guard throws
                    // when it is null, empty or whitespace.
                    Guard.Against.NullOrWhiteSpace(request.ArticleId);
                    //QualityCharacteristicGroup
                    //Nach Stammdaten, aus AKlas
                    var klaId = await _contextReadOnly.ArtikelKlassifizierungen.Where(q => q.ArtID == request.ArticleId && q.Klassifizierungen.KlassifizierungsDef.QualMerkGrp == true)
                        .Select(q => q.KlaID).FirstOrDefaultAsync(cancellationToken);
                    // With no flagged classification nothing is added and Handle returns null.
                    if (!string.IsNullOrWhiteSpace(klaId))
                    {
                        // Only Inaktiv is filtered here. The Gesperrt date rule used by the
                        // activity sources is not applied on this route.
                        artikelkGruppen.AddRange(await _contextReadOnly.QualitaetsmerkmaleGruppen
                            .Where(q => q.KlaID == klaId && !q.Inaktiv)
                            .Select(q => new QualityCharacteristicGroup
                            {
                                ArticleId = request.ArticleId,
                                QualityCharacteristicGroupId = q.ID
                            }).ToListAsync(cancellationToken));
                    }
                }
            }
            // Reached with either Ids-route results or group pairs; when both are empty the method
            // skips to the null return.
            if (result.Count > 0 || artikelkGruppen.Count > 0)
            {
                // Pairs are expanded only on the group routes, because the Ids route has already
                // filled result and leaves artikelkGruppen empty.
                if (result.Count == 0)
                {
                    // Runs one query per pair. If the same group is paired with two articles, it
                    // yields two sets of DTOs that differ only in ArticleId.
                    foreach (var qualityCharacteristicGroup in artikelkGruppen)
                    {
                        // Id is the characteristic's id (QualMerkID), not the group row's id.
                        // Order comes from Folge, and rows whose characteristic is Inaktiv are
                        // skipped.
                        result.AddRange(
                            await _contextReadOnly.QualitaetsmerkmaleGruppen.WhereOnlyActive()
                                .Where(q => q.ID == qualityCharacteristicGroup.QualityCharacteristicGroupId &&
                                            !q.Qualitaetsmerkmale.Inaktiv)
                                .OrderBy(q => q.Folge)
                                .Select(q => new QualityCharacteristicDto
                                {
                                    Id = q.QualMerkID,
                                    ArticleId = qualityCharacteristicGroup.ArticleId,
                                    ClassificationId = q.KlaID,
                                    TicketId = ticketId,
                                    ActivityId = request.ActivityId,
                                    Code = q.Qualitaetsmerkmale.Kode,
                                    Description = CommonHelper.GetLanguageDescription(language,
                                        q.Qualitaetsmerkmale.Bezeichnung1, q.Qualitaetsmerkmale.Bezeichnung2,
                                        q.Qualitaetsmerkmale.Bezeichnung3),
                                    Decimal = q.Qualitaetsmerkmale.FeldDezimal,
                                    Order = q.Folge,
                                    Length = q.Qualitaetsmerkmale.FeldLaenge,
                                    FieldTyp =
                                        (QualityCharacteristicFieldType)q.Qualitaetsmerkmale.FeldTyp,
                                    Comment = q.Qualitaetsmerkmale.Bemerkung
                                }).ToListAsync(cancellationToken));
                    }
                }

                // Enrichment runs on results from any route, including the Ids route.
                if (result.Count > 0)
                {
                    List<string> qualityCharacteristicIds;
                    #region Details
                    // Only Selection-type characteristics have detail options. Distinct avoids
                    // asking for the same characteristic twice when several articles share it.
                    qualityCharacteristicIds = result.Where(q => q.FieldTyp == QualityCharacteristicFieldType.Selection).Select(q => q.Id).Distinct().ToList();
                    if (qualityCharacteristicIds.Count > 0)
                    {
                        // One query loads the active detail options for all Selection ids, keyed
                        // by characteristic id so they can be handed out per item below.
                        var details = await _contextReadOnly.QualitaetsmerkmaleDetail.Where(q =>
                                qualityCharacteristicIds.Contains(q.QualMerkID) && !q.Inaktiv)
                            .Select(q => new
                            {
                                Id = q.QualMerkID,
                                Detail = new QualityCharacteristicDetail
                                {
                                    Id = q.ID,
                                    Code = q.Kode,
                                    Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1,
                                        q.Bezeichnung2, q.Bezeichnung3)
                                }
                            }).ToListAsync(cancellationToken);
                        //Continue only with items that has Details
                        if (details != null && details.Count > 0)
                        {
                            // Enumerated lazily over result, so it covers every Selection item,
                            // including duplicates of the same characteristic.
                            var itemsWithDetail = result.Where(q =>
                               q.FieldTyp == QualityCharacteristicFieldType.Selection);

                            foreach (var item in itemsWithDetail)
                            {
                                // Each Selection item gets its own list of that characteristic's
                                // options, which is empty when none of the loaded details match
                                // it.
                                item.Details = details.Where(q => q.Id == item.Id).Select(q => q.Detail).ToList();
                            }
                        }
                    }
                    #endregion

                    #region Check
                    // Check records are looked up for every characteristic in the result, whatever
                    // its field type.
                    qualityCharacteristicIds = result.Select(q => q.Id).Distinct().ToList();
                    if (qualityCharacteristicIds.Count > 0)
                    {
                        // The query is only composed here. It runs at the ToListAsync below, after
                        // the optional article filter has been added.
                        var checks = _contextReadOnly.QualitaetsmerkmaleArtikel.Where(q =>
                            qualityCharacteristicIds.Contains(q.QualMerkID));
                        // The filter applies only when the request carries an ArticleId. On the
                        // activity route it is usually empty, so checks for all articles and for
                        // no article are loaded.
                        if (!string.IsNullOrWhiteSpace(request.ArticleId))
                        {
                            checks = checks.Where(q => q.ArtID == request.ArticleId);
                        }
                        var list = await checks
                            .Select(q => new
                            {
                                Id = q.QualMerkID,
                                ArticleId = q.ArtID,
                                ClassificationId = q.KlaID,
                                Check = new QualityCharacteristicCheck
                                {
                                    IsMandatory = q.Pflicht,
                                    TargetBoolean = q.SollLogisch,
                                    TargetCompare = q.SollVergleich,
                                    TargetNumericFrom = q.SollZahlVon,
                                    TargetNumericUntil = q.SollZahlBis,
                                    TargetText = q.SollZeichen
                                }
                            }).ToListAsync(cancellationToken);
                        // Without any check rows, every item's Check stays unset.
                        if (list.Count > 0)
                        {
                            foreach (var item in result)
                            {
                                // Lookup order: a classification match when the item has a
                                // ClassificationId, otherwise an article match, and finally a
                                // check with no article. Items from the Ids route have neither id,
                                // so only the last lookup can match them.
                                if (!string.IsNullOrWhiteSpace(item.ClassificationId))
                                {
                                    item.Check = list.Where(q => (q.Id == item.Id) && (q.ClassificationId == item.ClassificationId))
                                        .Select(q => q.Check).FirstOrDefault();
                                }
                                else
                                {
                                    item.Check = list.Where(q => (q.Id == item.Id) && (q.ArticleId == item.ArticleId))
                                        .Select(q => q.Check).FirstOrDefault();
                                }
                                //QPCharacteristic is not assigned to the article?
                                if (item.Check == null)
                                {
                                    //Find the general QP-Check, independed from article
                                    item.Check = list.Where(q => (q.Id == item.Id) && (string.IsNullOrWhiteSpace(q.ArticleId)))
                                        .Select(q => q.Check).FirstOrDefault();
                                }
                                //Check and setze Details GuiID
                                if (item.Check != null && item.FieldTyp == QualityCharacteristicFieldType.Selection && !string.IsNullOrWhiteSpace(item.Check.TargetText))
                                {
                                    // Matches the check's TargetText against detail codes,
                                    // ignoring case and surrounding spaces. For example,
                                    // TargetText " ok " selects the detail with code "OK". When
                                    // nothing matches, the id is set to null.
                                    item.Check.TargetSelectionDetailId = item.Details.Find(q =>
                                            q.Code.ToUpper().Trim() == item.Check.TargetText.ToUpper().Trim())
                                        ?.Id;
                                }
                            }
                        }
                    }

                    #endregion
                }

                // Ids-route items carry no Order, so they are sorted by Code alone among
                // themselves.
                return result.OrderBy(q => q.Order).ThenBy(q => q.Code).ToList();
            }

            // Null rather than an empty list signals that no route produced either characteristics
            // or group pairs.
            return null;
        }

        /// <summary>
        /// Holds an article id and a group id during the first phase. Only those two properties are
        /// set by the code above.
        /// </summary>
        private class QualityCharacteristicGroup
        {
            public string? ArticleId { get; set; }
            public string? ClassificationId { get; set; }
            public string? QualityCharacteristicGroupId { get; set; }
        };
    }
}
