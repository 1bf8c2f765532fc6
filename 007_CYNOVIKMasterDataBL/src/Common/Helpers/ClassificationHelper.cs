/*
 * Reads, writes and deletes classification links between business records and classification
 * entries, and builds slash-joined classification codes. Read paths query the definition table to
 * choose which link table to use, then fill in codes and descriptions from the classification view
 * in a second query. Write paths first resolve a classification, either by its ID or by its
 * definition plus full code. They then upsert one link row per record and definition, dispatching
 * on the definition's type. Deletes select matching link IDs through the read-only context and
 * remove the rows through the writable context. Nothing here saves, so the caller must call
 * SaveChanges on the writable context afterwards.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.Classification;
using CYNOVIK.MasterData.BL.Features.V0.Classification;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    /// <summary>
    /// Stateless static class: every method receives the contexts it needs as parameters, so the
    /// caller controls their lifetime and when tracked changes are saved.
    /// </summary>
    public static class ClassificationHelper
    {
        /// <summary>
        /// Joins up to ten code segments with "/", trimming each and skipping null or whitespace
        /// segments. The separator depends only on the segment's position after the first, so a
        /// blank first segment followed by "X" yields "/X" rather than "X".
        /// </summary>
        public static string GetEntireCode(string kode1, string kode2, string kode3, string kode4, string kode5, string kode6, string kode7, string kode8, string kode9, string kode10)
        {
            // The first segment is written without a separator and becomes "" when blank, so a
            // fully blank input returns an empty string.
            var entireCode = !string.IsNullOrWhiteSpace(kode1) ? kode1.Trim() : "";
            // Each later non-blank segment is appended with a leading "/", whether or not anything
            // has been written before it.
            if (!string.IsNullOrWhiteSpace(kode2))
            {
                entireCode = entireCode + "/" + kode2.Trim();
            }
            if (!string.IsNullOrWhiteSpace(kode3))
            {
                entireCode = entireCode + "/" + kode3.Trim();
            }
            if (!string.IsNullOrWhiteSpace(kode4))
            {
                entireCode = entireCode + "/" + kode4.Trim();
            }
            if (!string.IsNullOrWhiteSpace(kode5))
            {
                entireCode = entireCode + "/" + kode5.Trim();
            }
            if (!string.IsNullOrWhiteSpace(kode6))
            {
                entireCode = entireCode + "/" + kode6.Trim();
            }
            if (!string.IsNullOrWhiteSpace(kode7))
            {
                entireCode = entireCode + "/" + kode7.Trim();
            }
            if (!string.IsNullOrWhiteSpace(kode8))
            {
                entireCode = entireCode + "/" + kode8.Trim();
            }
            if (!string.IsNullOrWhiteSpace(kode9))
            {
                entireCode = entireCode + "/" + kode9.Trim();
            }
            if (!string.IsNullOrWhiteSpace(kode10))
            {
                entireCode = entireCode + "/" + kode10.Trim();
            }
            // Example: (" A ", null, "B", "  ", rest null) gives "A" then skips kode2, appends
            // "/B", skips kode4, and returns "A/B".
            return entireCode;
        }

        /// <summary>
        /// Same joining rule as GetEntireCode, but reads Kode1 to Kode10 directly from a
        /// classification entity instead of from ten separate arguments.
        /// </summary>
        public static string GetClassificationEntireCode(KlassifizierungenDb classification)
        {
            // A null entity yields an empty code rather than an exception, so callers can pass the
            // result of an optional lookup.
            if (classification == null)
            {
                return "";
            }
            // The same rule applies here: a blank Kode1 followed by a non-blank Kode2 produces a
            // code that starts with "/".
            var entireCode = !string.IsNullOrWhiteSpace(classification.Kode1) ? classification.Kode1.Trim() : "";
            if (!string.IsNullOrWhiteSpace(classification.Kode2))
            {
                entireCode = entireCode + "/" + classification.Kode2.Trim();
            }
            if (!string.IsNullOrWhiteSpace(classification.Kode3))
            {
                entireCode = entireCode + "/" + classification.Kode3.Trim();
            }
            if (!string.IsNullOrWhiteSpace(classification.Kode4))
            {
                entireCode = entireCode + "/" + classification.Kode4.Trim();
            }
            if (!string.IsNullOrWhiteSpace(classification.Kode5))
            {
                entireCode = entireCode + "/" + classification.Kode5.Trim();
            }
            if (!string.IsNullOrWhiteSpace(classification.Kode6))
            {
                entireCode = entireCode + "/" + classification.Kode6.Trim();
            }
            if (!string.IsNullOrWhiteSpace(classification.Kode7))
            {
                entireCode = entireCode + "/" + classification.Kode7.Trim();
            }
            if (!string.IsNullOrWhiteSpace(classification.Kode8))
            {
                entireCode = entireCode + "/" + classification.Kode8.Trim();
            }
            if (!string.IsNullOrWhiteSpace(classification.Kode9))
            {
                entireCode = entireCode + "/" + classification.Kode9.Trim();
            }
            if (!string.IsNullOrWhiteSpace(classification.Kode10))
            {
                entireCode = entireCode + "/" + classification.Kode10.Trim();
            }
            return entireCode;
        }

        /// <summary>
        /// Returns, per employee ID, that employee's classification for one definition, in three
        /// queries. The first query reads the employee's classification with its description and
        /// short code. The second replaces the code with the full code and adds the parent ID. The
        /// third reads the parents' full code and description. Employees without a row for the
        /// definition and language are absent from the dictionary.
        /// </summary>
        public static async Task<Dictionary<string, IdCodeDescriptionWithMaster>> GetEmployeeClassificationsWithMaster(ViewContext viewContext, List<string> employeeIds, string classificationDefinitionId, UserLanguage language)
        {
            // Only view rows whose language ID equals this value are used. Both sides are trimmed
            // and the parameter side is upper-cased before comparing.
            var sprId = CommonHelper.GetRadixSprId(language);
            // The result is keyed by employee ID. If an employee has more than one row for this
            // definition and language, ToDictionaryAsync throws on the duplicate key. Code starts
            // as Klakode1 and the master fields start as empty strings until they are filled in
            // below.
            var res = await viewContext.ViewMitarbklassifizierungen
                .Where(q => employeeIds.Contains(q.Mitarbid) && q.Kladefid == classificationDefinitionId && q.Sprid.Trim() == sprId.Trim().ToUpper())
                .Select(q => new
                {
                    id = q.Mitarbid,
                    data = new IdCodeDescriptionWithMaster
                    {
                        Id = q.Klaid,
                        Description = q.Klabezeichnung.Trim(),
                        Code = q.Klakode1,
                        MasterId = "",
                        MasterCode = "",
                        MasterDescription = ""
                    }
                })
                .ToDictionaryAsync(q => q.id, q => q.data);

            // Collects the distinct, non-blank parent classification IDs found while enriching, so
            // they can be looked up in a single query.
            var masterIds = new List<string>();
            // Several employees can share one classification, so the IDs are deduplicated before
            // being sent as an IN filter.
            var classificationIds = res.Select(q => q.Value.Id).Distinct().ToList();
            // Looks up the full code (Klakodegesamt) and the parent ID (Klavaterid) for each
            // referenced classification in the same language. Only Id, Code and MasterId are
            // populated in this projection.
            var classificationsCode = await viewContext.ViewKlassifizierungen.Where(q => classificationIds.Contains(q.Klaid) && q.Sprid.Trim() == sprId.Trim().ToUpper())
                .Select(q => new
                {
                    klaid = q.Klaid,
                    data = new IdCodeDescriptionWithMaster
                    {
                        Id = q.Klaid,
                        Code = q.Klakodegesamt,
                        MasterId = q.Klavaterid
                    }
                })
                .ToDictionaryAsync(q => q.klaid, q => q.data);

            // The dictionary values are reference objects, so assigning their properties here
            // changes the entries in res in place. Entries with no match in the view keep Klakode1
            // and an empty MasterId.
            foreach (var employeekla in res)
            {
                if (classificationsCode.TryGetValue(employeekla.Value.Id, out var classification))
                {
                    employeekla.Value.Code = classification.Code;
                    employeekla.Value.MasterId = classification.MasterId;
                    // List.Contains keeps masterIds free of duplicates. Example: three employees
                    // whose classifications share one parent add that parent ID only once.
                    if (!string.IsNullOrWhiteSpace(classification.MasterId) && !masterIds.Contains(classification.MasterId))
                    {
                        masterIds.Add(classification.MasterId);
                    }
                }
            }

            // Resolves the parent classifications in the same language. When masterIds is empty,
            // the Contains filter matches nothing and an empty dictionary results.
            var masterClassificationsCode = await viewContext.ViewKlassifizierungen.Where(q => masterIds.Contains(q.Klaid) && q.Sprid.Trim() == sprId.Trim().ToUpper())
                .Select(q => new
                {
                    klaid = q.Klaid,
                    data = new IdCodeDescription
                    {
                        Id = q.Klaid,
                        Code = q.Klakodegesamt,
                        Description = q.Klabezeichnung
                    }
                })
                .ToDictionaryAsync(q => q.klaid, q => q.data);

            // Only entries that obtained a parent ID are considered. An entry whose parent is
            // missing from the view keeps empty MasterCode and MasterDescription.
            foreach (var employeekla in res.Where(q => !string.IsNullOrWhiteSpace(q.Value.MasterId)))
            {
                if (masterClassificationsCode.TryGetValue(employeekla.Value.MasterId, out var masterClassification))
                {
                    employeekla.Value.MasterCode = masterClassification.Code;
                    employeekla.Value.MasterDescription = masterClassification.Description;
                }
            }

            // Every entry returned has Id and Description from the first query. The code and
            // master fields depend on how far the later lookups succeeded.
            return res;
        }

        /// <summary>
        /// Public entry point that forwards to ReadClassifications. The private method takes fkIds
        /// before type, so the arguments are reordered here, not passed positionally in the same
        /// order.
        /// </summary>
        public static async Task<List<ClassificationDto>> ReadList(MasterDataContextReadOnly masterDataContext, ViewContext viewContext,
            string firmaId, ClassificationFkType type, List<string> defIds, List<string> fkIds, UserLanguage? language)
        {
            return await ReadClassifications(masterDataContext, viewContext, firmaId, fkIds, type, defIds, language);
        }

        /// <summary>
        /// Reads link rows for the given record IDs (fkIds) whose classification belongs to one of
        /// the selected definitions. It then adds each classification's full code and description.
        /// Definitions are chosen by company and by type, defIds, or both. The chosen type decides
        /// which one of nine link tables is queried. The method returns null when no definition
        /// matches.
        /// </summary>
        private static async Task<List<ClassificationDto>> ReadClassifications(MasterDataContextReadOnly masterDataContext, ViewContext viewContext,
            string firmaId, List<string> fkIds, ClassificationFkType type, List<string> defIds,
            UserLanguage? language)
        {
            // Remains null if no definition survives the filters, and that null is what the caller
            // receives.
            List<ClassificationDto> result = null;
            // At least one selector is required: with no type and no definition IDs there would be
            // nothing to narrow the definitions to a single link table.
            if (type == ClassificationFkType.Undefined)
            {
                if (defIds == null || defIds.Count == 0)
                {
                    throw new NotImplementedException("Params type or defId must be set");
                }
            }

            // Definitions are always restricted to the given company. Type and ID filters below
            // are added to this query before it runs.
            var klassifizierungsDef = masterDataContext.KlassifizierungsDef.Where(q => q.FirmaID == firmaId);
            if (type != ClassificationFkType.Undefined)
            {
                // A CorrespondenceAddress request also accepts definitions of type Customer.
                // Customer definitions can therefore select rows in the correspondence-address
                // link table, which matches the isCorrespondenceAddress handling in
                // SetClassification and Delete.
                if (type == ClassificationFkType.CorrespondenceAddress)
                {
                    klassifizierungsDef = klassifizierungsDef.Where(q => q.Typ == (int)type || q.Typ == (int)ClassificationFkType.Customer);
                }
                else
                {
                    klassifizierungsDef = klassifizierungsDef.Where(q => q.Typ == (int)type);
                }

            }
            // Null or empty defIds means no ID restriction, so every definition of the requested
            // type for the company is used.
            if (defIds?.Count > 0)
            {
                klassifizierungsDef = klassifizierungsDef.Where(q => defIds.Contains(q.ID));
            }

            // The order by Folge, then Kode, decides which definition comes first. That matters
            // when type is Undefined, because the first definition's Typ then picks the link
            // table.
            var defIdsFilter = await klassifizierungsDef.OrderBy(q => q.Folge).ThenBy(q => q.Kode).Select(q => new { ID = q.ID, Typ = q.Typ, Kode = q.Kode }).ToListAsync();
            if (defIdsFilter != null  && defIdsFilter.Count > 0)
            {
                // defIds is replaced by the IDs that passed all filters, so IDs of another company
                // or a non-matching type are dropped before the link tables are queried.
                defIds = defIdsFilter.Select(q => q.ID).ToList();
                // When only defIds were supplied, the type is taken from the first definition in
                // the sort order. Example: defIds {D1, D2} with Folge 2 and 1 uses D2's type.
                if (type == ClassificationFkType.Undefined)
                {
                    type = (ClassificationFkType)defIdsFilter.FirstOrDefault().Typ;
                }

                // Each case reads a different link table and maps its own foreign-key column to
                // FkId. The projection is otherwise the same, and Type is set to the resolved type
                // rather than read from the row.
                switch (type)
                {
                    case ClassificationFkType.Customer:
                        // Customer links match on KunID. The definition description is chosen
                        // among Bezeichnung1 to Bezeichnung3 by
                        // CommonHelper.GetLanguageDescription for the requested language.
                        // ClassificationCode and ClassificationDescription stay unset here and are
                        // filled in after the switch.
                        result = await masterDataContext.KundenKlassifizierung.Where(q => fkIds.Contains(q.KunID) && defIds.Contains(q.Klassifizierungen.KlaDefID))
                            .Select(q => new ClassificationDto()
                            {
                                Id = q.ID,
                                FkId = q.KunID,
                                ClassificationId = q.KlaID,
                                Type = type,
                                DefinitionId = q.Klassifizierungen.KlaDefID,
                                DefinitionCode = q.Klassifizierungen.KlassifizierungsDef.Kode,
                                DefinitionDescription = CommonHelper.GetLanguageDescription(language,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung1,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung2,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung3),

                            }).ToListAsync();
                        break;
                    case ClassificationFkType.Supplier:
                        // Supplier links match on LiefID. They use the same projection as the
                        // customer case.
                        result = await masterDataContext.LieferantenKlassifizierung.Where(q => fkIds.Contains(q.LiefID) && defIds.Contains(q.Klassifizierungen.KlaDefID))
                            .Select(q => new ClassificationDto()
                            {
                                Id = q.ID,
                                FkId = q.LiefID,
                                ClassificationId = q.KlaID,
                                Type = type,
                                DefinitionId = q.Klassifizierungen.KlaDefID,
                                DefinitionCode = q.Klassifizierungen.KlassifizierungsDef.Kode,
                                DefinitionDescription = CommonHelper.GetLanguageDescription(language,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung1,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung2,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung3),

                            }).ToListAsync();
                        break;
                    case ClassificationFkType.Article:
                        // Article links match on ArtID.
                        result = await masterDataContext.ArtikelKlassifizierungen.Where(q => fkIds.Contains(q.ArtID) && defIds.Contains(q.Klassifizierungen.KlaDefID))
                            .Select(q => new ClassificationDto()
                            {
                                Id = q.ID,
                                FkId = q.ArtID,
                                ClassificationId = q.KlaID,
                                Type = type,
                                DefinitionId = q.Klassifizierungen.KlaDefID,
                                DefinitionCode = q.Klassifizierungen.KlassifizierungsDef.Kode,
                                DefinitionDescription = CommonHelper.GetLanguageDescription(language,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung1,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung2,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung3),

                            }).ToListAsync();
                        break;
                    case ClassificationFkType.Employee:
                        // Employee links match on MitArbID. These rows come from the master data
                        // table, not from the employee view used by
                        // GetEmployeeClassificationsWithMaster.
                        result = await masterDataContext.MitarbeiterKlassifizierungen.Where(q => fkIds.Contains(q.MitArbID) && defIds.Contains(q.Klassifizierungen.KlaDefID))
                            .Select(q => new ClassificationDto()
                            {
                                Id = q.ID,
                                FkId = q.MitArbID,
                                ClassificationId= q.KlaID,
                                Type = type,
                                DefinitionId = q.Klassifizierungen.KlaDefID,
                                DefinitionCode = q.Klassifizierungen.KlassifizierungsDef.Kode,
                                DefinitionDescription = CommonHelper.GetLanguageDescription(language, 
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung1,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung2,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung3),

                            }).ToListAsync();
                        break;
                    case ClassificationFkType.CorrespondenceAddress:
                        // Correspondence-address links match on KorrAdrID. Reached for type
                        // CorrespondenceAddress even when the filtered definitions include
                        // Customer ones.
                        result = await masterDataContext.KorrAdressenKlassifizierung.Where(q => fkIds.Contains(q.KorrAdrID) && defIds.Contains(q.Klassifizierungen.KlaDefID))
                            .Select(q => new ClassificationDto()
                            {
                                Id = q.ID,
                                FkId = q.KorrAdrID,
                                ClassificationId = q.KlaID,
                                Type = type,
                                DefinitionId = q.Klassifizierungen.KlaDefID,
                                DefinitionCode = q.Klassifizierungen.KlassifizierungsDef.Kode,
                                DefinitionDescription = CommonHelper.GetLanguageDescription(language,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung1,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung2,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung3),

                            }).ToListAsync();
                        break;
                    case ClassificationFkType.Contact:
                        // Contact links match on KontaktID.
                        result = await masterDataContext.KunKontKlassifizierungen.Where(q => fkIds.Contains(q.KontaktID) && defIds.Contains(q.Klassifizierungen.KlaDefID))
                            .Select(q => new ClassificationDto()
                            {
                                Id = q.ID,
                                FkId = q.KontaktID,
                                ClassificationId = q.KlaID,
                                Type = type,
                                DefinitionId = q.Klassifizierungen.KlaDefID,
                                DefinitionCode = q.Klassifizierungen.KlassifizierungsDef.Kode,
                                DefinitionDescription = CommonHelper.GetLanguageDescription(language,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung1,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung2,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung3),

                            }).ToListAsync();
                        break;
                    case ClassificationFkType.Ticket:
                        // Ticket links match on TckID. Call links are never read here, because no
                        // case queries CallKlassifizierungen.
                        result = await masterDataContext.TicketsKlassifizierungen.Where(q => fkIds.Contains(q.TckID) && defIds.Contains(q.Klassifizierungen.KlaDefID))
                            .Select(q => new ClassificationDto()
                            {
                                Id = q.ID,
                                FkId = q.TckID,
                                ClassificationId = q.KlaID,
                                Type = type,
                                DefinitionId = q.Klassifizierungen.KlaDefID,
                                DefinitionCode = q.Klassifizierungen.KlassifizierungsDef.Kode,
                                DefinitionDescription = CommonHelper.GetLanguageDescription(language,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung1,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung2,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung3),

                            }).ToListAsync();
                        break;
                    case ClassificationFkType.Serialnumber:
                        // Serial-number links match on Snid.
                        result = await masterDataContext.SNKlassifizierungen.Where(q => fkIds.Contains(q.Snid) && defIds.Contains(q.Klassifizierungen.KlaDefID))
                            .Select(q => new ClassificationDto()
                            {
                                Id = q.ID,
                                FkId = q.Snid,
                                ClassificationId = q.KlaID,
                                Type = type,
                                DefinitionId = q.Klassifizierungen.KlaDefID,
                                DefinitionCode = q.Klassifizierungen.KlassifizierungsDef.Kode,
                                DefinitionDescription = CommonHelper.GetLanguageDescription(language,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung1,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung2,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung3),

                            }).ToListAsync();
                        break;
                    case ClassificationFkType.Promotion:
                        // Promotion links match on PreisAktID.
                        result = await masterDataContext.PreisaktionenKlassifizierung.Where(q => fkIds.Contains(q.PreisAktID) && defIds.Contains(q.Klassifizierungen.KlaDefID))
                            .Select(q => new ClassificationDto()
                            {
                                Id = q.ID,
                                FkId = q.PreisAktID,
                                ClassificationId = q.KlaID,
                                Type = type,
                                DefinitionId = q.Klassifizierungen.KlaDefID,
                                DefinitionCode = q.Klassifizierungen.KlassifizierungsDef.Kode,
                                DefinitionDescription = CommonHelper.GetLanguageDescription(language,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung1,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung2,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung3),

                            }).ToListAsync();
                        break;
                    case ClassificationFkType.SalesOpportunity:
                        // Sales-opportunity links match on VKChnID.
                        result = await masterDataContext.VKChancenKlassifizierungen.Where(q => fkIds.Contains(q.VKChnID) && defIds.Contains(q.Klassifizierungen.KlaDefID))
                            .Select(q => new ClassificationDto()
                            {
                                Id = q.ID,
                                FkId = q.VKChnID,
                                ClassificationId = q.KlaID,
                                Type = type,
                                DefinitionId = q.Klassifizierungen.KlaDefID,
                                DefinitionCode = q.Klassifizierungen.KlassifizierungsDef.Kode,
                                DefinitionDescription = CommonHelper.GetLanguageDescription(language,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung1,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung2,
                                    q.Klassifizierungen.KlassifizierungsDef.Bezeichnung3),

                            }).ToListAsync();
                        break;
                    default:
                        // Any other resolved type, including one inferred from a definition's Typ
                        // value, ends the read with an exception.
                        throw new NotImplementedException($"Type={type} not implemented");
                }
            }

            //Fill classification code and description
            if (result != null)
            {
                // Distinct classification IDs are loaded in one query, so many links to the same
                // classification cost a single lookup.
                var ids = result.Select(q => q.ClassificationId).Distinct().ToList();
                // Here the view's language ID is compared to the value from GetRadixSprId as is,
                // without the Trim and ToUpper used in GetEmployeeClassificationsWithMaster.
                var classificationsCode = await viewContext.ViewKlassifizierungen.Where(q => ids.Contains(q.Klaid) && q.Sprid == CommonHelper.GetRadixSprId(language))
                    .Select(q => new
                    {
                        klaid = q.Klaid,
                        data = new IdCodeDescription
                        {
                            Id = q.Klaid,
                            Code = q.Klakodegesamt,
                            Description = q.Klabezeichnung
                        }
                    })
                    .ToDictionaryAsync(q => q.klaid, q => q.data);

                // Results are enriched in place. A link whose classification has no row in that
                // language keeps ClassificationCode and ClassificationDescription unset.
                foreach (var classification in result)
                {
                    if (classificationsCode.TryGetValue(classification.ClassificationId, out var classificationData))
                    {
                        classification.ClassificationCode = classificationData.Code;
                        classification.ClassificationDescription = classificationData.Description;
                    }
                }
            }
            // Returns null when no definition matched, or a possibly empty list when definitions
            // matched but no link rows did.
            return result;
        }

        /// <summary>
        /// Finds a definition ID by company and code. Only the stored Kode is trimmed, so a code
        /// argument with surrounding spaces never matches. Returns null when nothing matches.
        /// </summary>
        public static async Task<string> GetClassificationDefIdFromKode(MasterDataContextReadOnly masterDataContextReadOnly, string companyId, string code, CancellationToken cancellationToken)
        {
            return await masterDataContextReadOnly.KlassifizierungsDef.Where(q => q.FirmaID == companyId && q.Kode.Trim() == code).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
        }

        /// <summary>
        /// Assigns a classification to one record (fkid) and returns the link row's ID. The
        /// classification is identified either by classificationId or, when that is blank, by its
        /// definition plus full code (value). The link row is picked by id, or else by record and
        /// definition. Changes are only staged on context.
        /// </summary>
        public static async Task<string> SetClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, ViewContext viewContext, string id, string fkid, string classificationId, string classificationDefinitionId, string value, CancellationToken cancellationToken, bool isCorrespondenceAddress = false, bool isCall = false)
        {
            ClassificationTemp classification = null;
            // classificationId takes precedence: when it is given, classificationDefinitionId and
            // value are ignored.
            if (string.IsNullOrWhiteSpace(classificationId))
            {
                if (string.IsNullOrWhiteSpace(classificationDefinitionId) || string.IsNullOrWhiteSpace(value))
                {
                    throw new InvalidOperationException("ClassificationDefinitionId and value must be passed");
                }

                // value is matched against the full slash-joined code, not a single segment. See
                // GetClassificationByDefinitionAndValue.
                classification = await GetClassificationByDefinitionAndValue(viewContext, context, classificationDefinitionId, value, cancellationToken);
            }
            else
            {
                // Both lookups throw through Guard when nothing is found, so the branch that
                // follows always receives a resolved classification.
                classification = await GetClassificationById(context, classificationId, cancellationToken);
            }

            // Second null check on the resolved classification. A null here throws
            // ArgumentNullException.
            Guard.Against.Null(classification, "Classification");

            // Customer-type definitions can also classify correspondence addresses. The flag
            // redirects them to the correspondence-address link table before the type switch.
            if (isCorrespondenceAddress && classification.Type == ClassificationFkType.Customer)
            {
                return await SetCorrespondezAddressClassification(context, contextReadOnly, id, fkid, classification, cancellationToken);
            }
            // Supplier and Employee have no case here, so assigning those types falls through to
            // the exception, even though ReadClassifications can read them.
            switch (classification.Type)
            {
                case ClassificationFkType.Customer:
                    return await SetCustomerClassification(context, contextReadOnly, id, fkid, classification, cancellationToken);
                case ClassificationFkType.CorrespondenceAddress:
                    return await SetCorrespondezAddressClassification(context, contextReadOnly, id, fkid, classification, cancellationToken);
                case ClassificationFkType.Contact:
                    return await SetContactClassification(context, contextReadOnly, id, fkid, classification, cancellationToken);
                case ClassificationFkType.Ticket:
                    // Calls share the Ticket definition type. isCall selects CallKlassifizierungen
                    // instead of TicketsKlassifizierungen.
                    if (isCall)
                    {
                        return await SetCallClassification(context, contextReadOnly, id, fkid, classification, cancellationToken);
                    }
                    else
                    {
                        return await SetTicketClassification(context, contextReadOnly, id, fkid, classification, cancellationToken);
                    }
                case ClassificationFkType.Serialnumber:
                    return await SetSerialnumberClassification(context, contextReadOnly, id, fkid, classification, cancellationToken);
                case ClassificationFkType.Promotion:
                    return await SetPromotionClassification(context, contextReadOnly, id, fkid, classification, cancellationToken);
                case ClassificationFkType.Article:
                    return await SetArticleClassification(context, contextReadOnly, id, fkid, classification, cancellationToken);
                case ClassificationFkType.SalesOpportunity:
                    return await SetSalesOpportunityClassification(context, contextReadOnly, id, fkid, classification, cancellationToken);
                // Types without a writer end here after the classification has been resolved;
                // nothing has been staged at that point.
                default:
                    throw new NotImplementedException($"Type:{classification.Type} not implemented!");
            }
        }

        /// <summary>
        /// Reads company, definition and type for a classification ID from the writable context.
        /// Type comes from the definition's Typ through the navigation property.
        /// </summary>
        private static async Task<ClassificationTemp> GetClassificationById(MasterDataContext context, string klaId, CancellationToken cancellationToken)
        {
            var classification = await context.Klassifizierungen
                .Where(q => q.ID == klaId)
                .Select(q => new ClassificationTemp
                {
                    CompanyId = q.FirmaID,
                    ClassificationId = q.ID,
                    DefinitionId = q.KlaDefID,
                    Type = (ClassificationFkType)q.KlassifizierungsDef.Typ
                }).FirstOrDefaultAsync(cancellationToken);
            // An unknown ID throws, with a message naming the ID, instead of returning null.
            Guard.Against.Null(classification, "Classification", $"Classification not found with Id:{klaId}");

            return classification;
        }

        /// <summary>
        /// Resolves a classification from its definition and full code. The view supplies the IDs,
        /// and the type is read afterwards from the definition table.
        /// </summary>
        private static async Task<ClassificationTemp> GetClassificationByDefinitionAndValue(ViewContext context, MasterDataContext masterContext, string kladefId, string value, CancellationToken cancellationToken)
        {
            // The match ignores case and surrounding spaces on both sides. Example: value " ab/01
            // " matches a stored Klakodegesamt of "AB/01".
            var classification = await context.ViewKlassifizierungen
                .Where(q => q.Kladefid == kladefId && q.Klakodegesamt.Trim().ToUpper() == value.Trim().ToUpper())
                .Select(q => new ClassificationTemp
                {
                    CompanyId = q.Firmaid,
                    ClassificationId = q.Klaid,
                    DefinitionId = q.Kladefid
                }).FirstOrDefaultAsync(cancellationToken);
            // Throws before the type lookup when no classification in that definition carries the
            // code.
            Guard.Against.Null(classification, "Classification", $"Classification not found with DefId:{kladefId} and value:{value}");

            // Type is filled in by a separate query on KlassifizierungsDef, because this view
            // projection does not provide it.
            classification.Type = (ClassificationFkType)await masterContext.KlassifizierungsDef.Where(q => q.ID == classification.DefinitionId).Select(q => q.Typ).FirstOrDefaultAsync(cancellationToken);

            return classification;
        }

        /// <summary>
        /// Upserts the customer link row for one definition. A blank id is replaced by the ID of
        /// any existing row for this customer and definition. That row is then loaded for tracking,
        /// or a new one is staged. KlaID is set in either case. A customer therefore ends up with
        /// one row per definition when this path is used.
        /// </summary>
        private static async Task<string> SetCustomerClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, ClassificationTemp classification, CancellationToken cancellationToken)
        {
            KundenKlassifizierungDb klassifizierung = null;

            // The existing-row search runs on the read-only context and only yields an ID.
            // Tracking happens in the next step.
            if (string.IsNullOrWhiteSpace(id))
            {
                id = await contextReadOnly.KundenKlassifizierung.Where(q => q.KunID == fkId && q.Klassifizierungen.KlaDefID == classification.DefinitionId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            // Loading by ID through the writable context returns a tracked entity, so setting
            // KlaID below becomes an update when the caller saves.
            if (!string.IsNullOrWhiteSpace(id))
            {
                klassifizierung = await context.KundenKlassifizierung
                    .Where(q => q.ID == id)
                    .FirstOrDefaultAsync(cancellationToken);
            }

            // Also reached when an explicit id matches no row: a new link is staged instead of
            // failing. FirmaID is copied from the classification, not supplied by the caller.
            if (klassifizierung == null)
            {
                klassifizierung = new KundenKlassifizierungDb() { FirmaID = classification.CompanyId, KunID = fkId };
                context.KundenKlassifizierung.Add(klassifizierung);
            }
            // Runs for both new and existing rows, so reassigning a record to another
            // classification of the same definition overwrites the previous value.
            klassifizierung.KlaID = classification.ClassificationId;
            // The entity's ID is returned as it stands after the entity is added or loaded.
            return klassifizierung.ID;
        }

        /// <summary>
        /// Correspondence-address upsert keyed by KorrAdrID and definition. It follows the same
        /// find, load and create-or-update steps as SetCustomerClassification.
        /// </summary>
        private static async Task<string> SetCorrespondezAddressClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, ClassificationTemp classification, CancellationToken cancellationToken)
        {
            KorrAdressenKlassifizierungDb klassifizierung = null;

            if (string.IsNullOrWhiteSpace(id))
            {
                id = await contextReadOnly.KorrAdressenKlassifizierung.Where(q => q.KorrAdrID == fkId && q.Klassifizierungen.KlaDefID == classification.DefinitionId)
                    .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            if (!string.IsNullOrWhiteSpace(id))
            {
                klassifizierung = await context.KorrAdressenKlassifizierung
                    .Where(q => q.ID == id)
                    .FirstOrDefaultAsync(cancellationToken);
            }

            if (klassifizierung == null)
            {
                klassifizierung = new KorrAdressenKlassifizierungDb() { FirmaID = classification.CompanyId, KorrAdrID = fkId };
                context.KorrAdressenKlassifizierung.Add(klassifizierung);
            }
            klassifizierung.KlaID = classification.ClassificationId;
            return klassifizierung.ID;
        }

        /// <summary>
        /// Contact upsert keyed by KontaktID and definition, using the same steps as the customer
        /// version.
        /// </summary>
        private static async Task<string> SetContactClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, ClassificationTemp classification, CancellationToken cancellationToken)
        {
            KunKontKlassifizierungenDb klassifizierung = null;

            if (string.IsNullOrWhiteSpace(id))
            {
                id = await contextReadOnly.KunKontKlassifizierungen.Where(q => q.KontaktID == fkId && q.Klassifizierungen.KlaDefID == classification.DefinitionId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            if (!string.IsNullOrWhiteSpace(id))
            {
                klassifizierung = await context.KunKontKlassifizierungen
                    .Where(q => q.ID == id)
                    .FirstOrDefaultAsync(cancellationToken);
            }

            if (klassifizierung == null)
            {
                klassifizierung = new KunKontKlassifizierungenDb() { FirmaID = classification.CompanyId, KontaktID = fkId};
                context.KunKontKlassifizierungen.Add(klassifizierung);
            }
            klassifizierung.KlaID = classification.ClassificationId;
            return klassifizierung.ID;
        }

        /// <summary>
        /// Serial-number upsert keyed by Snid and definition, using the same steps as the customer
        /// version.
        /// </summary>
        private static async Task<string> SetSerialnumberClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, ClassificationTemp classification, CancellationToken cancellationToken)
        {
            SNKlassifizierungenDb klassifizierung = null;

            if (string.IsNullOrWhiteSpace(id))
            {
                id = await contextReadOnly.SNKlassifizierungen.Where(q => q.Snid == fkId && q.Klassifizierungen.KlaDefID == classification.DefinitionId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            if (!string.IsNullOrWhiteSpace(id))
            {
                klassifizierung = await context.SNKlassifizierungen
                    .Where(q => q.ID == id)
                    .FirstOrDefaultAsync(cancellationToken);
            }

            if (klassifizierung == null)
            {
                klassifizierung = new SNKlassifizierungenDb() { FirmaID = classification.CompanyId, Snid = fkId};
                context.SNKlassifizierungen.Add(klassifizierung);
            }
            klassifizierung.KlaID = classification.ClassificationId;
            return klassifizierung.ID;
        }

        /// <summary>
        /// Promotion upsert keyed by PreisAktID and definition, using the same steps as the
        /// customer version.
        /// </summary>
        private static async Task<string> SetPromotionClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, ClassificationTemp classification, CancellationToken cancellationToken)
        {
            PreisaktionenKlassifizierungDb klassifizierung = null;

            if (string.IsNullOrWhiteSpace(id))
            {
                id = await contextReadOnly.PreisaktionenKlassifizierung.Where(q => q.PreisAktID == fkId && q.Klassifizierungen.KlaDefID == classification.DefinitionId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            if (!string.IsNullOrWhiteSpace(id))
            {
                klassifizierung = await context.PreisaktionenKlassifizierung
                    .Where(q => q.ID == id)
                    .FirstOrDefaultAsync(cancellationToken);
            }

            if (klassifizierung == null)
            {
                klassifizierung = new PreisaktionenKlassifizierungDb() { FirmaID = classification.CompanyId, PreisAktID = fkId};
                context.PreisaktionenKlassifizierung.Add(klassifizierung);
            }
            klassifizierung.KlaID = classification.ClassificationId;
            return klassifizierung.ID;
        }

        /// <summary>
        /// Sales-opportunity upsert keyed by VKChnID and definition, using the same steps as the
        /// customer version.
        /// </summary>
        private static async Task<string> SetSalesOpportunityClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, ClassificationTemp classification, CancellationToken cancellationToken)
        {
            VKChancenKlassifizierungenDb klassifizierung = null;

            if (string.IsNullOrWhiteSpace(id))
            {
                id = await contextReadOnly.VKChancenKlassifizierungen.Where(q => q.VKChnID == fkId && q.Klassifizierungen.KlaDefID == classification.DefinitionId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            if (!string.IsNullOrWhiteSpace(id))
            {
                klassifizierung = await context.VKChancenKlassifizierungen
                    .Where(q => q.ID == id)
                    .FirstOrDefaultAsync(cancellationToken);
            }

            if (klassifizierung == null)
            {
                klassifizierung = new VKChancenKlassifizierungenDb() { FirmaID = classification.CompanyId, VKChnID = fkId};
                context.VKChancenKlassifizierungen.Add(klassifizierung);
            }
            klassifizierung.KlaID = classification.ClassificationId;
            return klassifizierung.ID;
        }

        /// <summary>
        /// Article upsert keyed by ArtID and definition, using the same steps as the customer
        /// version.
        /// </summary>
        private static async Task<string> SetArticleClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, ClassificationTemp classification, CancellationToken cancellationToken)
        {
            ArtikelKlassifizierungenDb klassifizierung = null;

            if (string.IsNullOrWhiteSpace(id))
            {
                id = await contextReadOnly.ArtikelKlassifizierungen.Where(q => q.ArtID == fkId && q.Klassifizierungen.KlaDefID == classification.DefinitionId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            if (!string.IsNullOrWhiteSpace(id))
            {
                klassifizierung = await context.ArtikelKlassifizierungen
                    .Where(q => q.ID == id)
                    .FirstOrDefaultAsync(cancellationToken);
            }

            if (klassifizierung == null)
            {
                klassifizierung = new ArtikelKlassifizierungenDb() { FirmaID = classification.CompanyId, ArtID = fkId};
                context.ArtikelKlassifizierungen.Add(klassifizierung);
            }
            klassifizierung.KlaID = classification.ClassificationId;
            return klassifizierung.ID;
        }

        /// <summary>
        /// Call upsert keyed by CallID and definition. It is reached only for Ticket-type
        /// definitions when isCall is set.
        /// </summary>
        private static async Task<string> SetCallClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, ClassificationTemp classification, CancellationToken cancellationToken)
        {
            CallKlassifizierungenDb klassifizierung = null;

            if (string.IsNullOrWhiteSpace(id))
            {
                id = await contextReadOnly.CallKlassifizierungen.Where(q => q.CallID == fkId && q.Klassifizierungen.KlaDefID == classification.DefinitionId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            if (!string.IsNullOrWhiteSpace(id))
            {
                klassifizierung = await context.CallKlassifizierungen
                    .Where(q => q.ID == id)
                    .FirstOrDefaultAsync(cancellationToken);
            }

            if (klassifizierung == null)
            {
                klassifizierung = new CallKlassifizierungenDb() { FirmaID = classification.CompanyId, CallID = fkId};
                context.CallKlassifizierungen.Add(klassifizierung);
            }
            klassifizierung.KlaID = classification.ClassificationId;
            return klassifizierung.ID;
        }

        /// <summary>
        /// Ticket upsert keyed by TckID and definition. This is the default for Ticket-type
        /// definitions when isCall is false.
        /// </summary>
        private static async Task<string> SetTicketClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, ClassificationTemp classification, CancellationToken cancellationToken)
        {
            TicketsKlassifizierungenDb klassifizierung = null;

            if (string.IsNullOrWhiteSpace(id))
            {
                id = await contextReadOnly.TicketsKlassifizierungen.Where(q => q.TckID == fkId && q.Klassifizierungen.KlaDefID == classification.DefinitionId).Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
            }

            if (!string.IsNullOrWhiteSpace(id))
            {
                klassifizierung = await context.TicketsKlassifizierungen
                    .Where(q => q.ID == id)
                    .FirstOrDefaultAsync(cancellationToken);
            }

            if (klassifizierung == null)
            {
                klassifizierung = new TicketsKlassifizierungenDb() { FirmaID = classification.CompanyId, TckID = fkId};
                context.TicketsKlassifizierungen.Add(klassifizierung);
            }
            klassifizierung.KlaID = classification.ClassificationId;
            return klassifizierung.ID;
        }

        /// <summary>
        /// Removes link rows of one link table chosen by type. The isCorrespondenceAddress and
        /// isCall flags redirect the same way as in SetClassification. id, fkId and defIds each
        /// narrow the rows only when they are set. Removals are staged on context and take effect
        /// when the caller saves.
        /// </summary>
        public static async Task Delete(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, ClassificationFkType type, string id, string fkId, List<string> defIds, CancellationToken cancellationToken, bool isCorrespondenceAddress = false, bool isCall = false)
        {
            // Mirrors SetClassification, so links written through the correspondence-address
            // redirect can be removed with the same arguments.
            if (isCorrespondenceAddress && type == ClassificationFkType.Customer)
            {
                await DeleteCorrespondezAddressClassification(context, contextReadOnly, id, fkId, defIds, cancellationToken);
                return;
            }
            switch (type)
            {
                case ClassificationFkType.Customer:
                    await DeleteCustomerClassification(context, contextReadOnly, id, fkId, defIds, cancellationToken);
                    break;
                case ClassificationFkType.CorrespondenceAddress:
                    await DeleteCorrespondezAddressClassification(context, contextReadOnly, id, fkId, defIds, cancellationToken);
                    break;
                case ClassificationFkType.Contact:
                    await DeleteContactClassification(context, contextReadOnly, id, fkId, defIds, cancellationToken);
                    break;
                case ClassificationFkType.Ticket:
                    // Calls and tickets share a type, so the flag must match the one used when the
                    // link was set, or the other table is searched.
                    if (isCall)
                    {
                        await DeleteCallClassification(context, contextReadOnly, id, fkId, defIds, cancellationToken);
                    }
                    else
                    {
                        await DeleteTicketClassification(context, contextReadOnly, id, fkId, defIds, cancellationToken);
                    }
                    break;
                case ClassificationFkType.Serialnumber:
                    await DeleteSerialnumberClassification(context, contextReadOnly, id, fkId, defIds, cancellationToken);
                    break;
                case ClassificationFkType.Promotion:
                    await DeletePromotionClassification(context, contextReadOnly, id, fkId, defIds, cancellationToken);
                    break;
                case ClassificationFkType.Article:
                    await DeleteArticleClassification(context, contextReadOnly, id, fkId, defIds, cancellationToken);
                    break;
                case ClassificationFkType.SalesOpportunity:
                    await DeleteSalesOpportunityClassification(context, contextReadOnly, id, fkId, defIds, cancellationToken);
                    break;
                default:
                    throw new NotImplementedException($"Type:{type} not implemented!");
            }
        }

        /// <summary>
        /// Carries the resolved classification from the lookup methods to the Set methods. Those
        /// methods need company, definition, classification ID and type.
        /// </summary>
        private class ClassificationTemp
        {
            public string CompanyId { get; set; }

            public string DefinitionId { get; set; }

            public string ClassificationId { get; set; }

            /// <summary>
            /// Decides which Set method handles the classification.
            /// GetClassificationByDefinitionAndValue assigns it only after the initial projection.
            /// </summary>
            public ClassificationFkType Type { get; set; }
        }

        /// <summary>
        /// Removes customer link rows matching every supplied filter. Filters combine with AND. If
        /// id and fkId are blank and defIds is empty, no filter is added and every customer link
        /// row matches.
        /// </summary>
        private static async Task DeleteCustomerClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, List<string> defIds, CancellationToken cancellationToken)
        {
            // The selection runs on the read-only context and produces only IDs. The deletion
            // itself goes through the writable context below.
            var query = contextReadOnly.KundenKlassifizierung.AsQueryable();
            if (!string.IsNullOrWhiteSpace(id))
            {
                query = query.Where(q => q.ID == id);
            }
            if (!string.IsNullOrWhiteSpace(fkId))
            {
                query = query.Where(q => q.KunID == fkId);
            }
            // defIds narrows by the classification's definition through the Klassifizierungen
            // navigation. Example: fkId K1 with defIds {D1} removes only K1's D1 link.
            if (defIds?.Count > 0)
            {
                query = query.Where(q => defIds.Contains(q.Klassifizierungen.KlaDefID));
            }

            // With no matching rows the list is empty, and the next query then loads nothing.
            var ids = await query.Select(q => q.ID).ToListAsync(cancellationToken);

            // Loading the rows through the writable context gives entities that this context
            // tracks, so RemoveRange marks them for deletion there.
            var klasForDelete = await context.KundenKlassifizierung.Where(q => ids.Contains(q.ID)).ToListAsync(cancellationToken);
            // No match is not an error: the method simply stages nothing.
            if (klasForDelete?.Count > 0)
            {
                context.KundenKlassifizierung.RemoveRange(klasForDelete);
            }
        }

        /// <summary>
        /// Correspondence-address deletion filtered on KorrAdrID. It uses the same AND-combined
        /// optional filters and the two-context steps as the customer version.
        /// </summary>
        private static async Task DeleteCorrespondezAddressClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, List<string> defIds, CancellationToken cancellationToken)
        {
            var query = contextReadOnly.KorrAdressenKlassifizierung.AsQueryable();
            if (!string.IsNullOrWhiteSpace(id))
            {
                query = query.Where(q => q.ID == id);
            }
            if (!string.IsNullOrWhiteSpace(fkId))
            {
                query = query.Where(q => q.KorrAdrID == fkId);
            }
            if (defIds?.Count > 0)
            {
                query = query.Where(q => defIds.Contains(q.Klassifizierungen.KlaDefID));
            }

            var ids = await query.Select(q => q.ID).ToListAsync(cancellationToken);

            var klasForDelete = await context.KorrAdressenKlassifizierung.Where(q => ids.Contains(q.ID)).ToListAsync(cancellationToken);
            if (klasForDelete?.Count > 0)
            {
                context.KorrAdressenKlassifizierung.RemoveRange(klasForDelete);
            }
        }

        /// <summary>
        /// Contact deletion filtered on KontaktID, with the same optional filters and steps.
        /// </summary>
        private static async Task DeleteContactClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, List<string> defIds, CancellationToken cancellationToken)
        {
            var query = contextReadOnly.KunKontKlassifizierungen.AsQueryable();
            if (!string.IsNullOrWhiteSpace(id))
            {
                query = query.Where(q => q.ID == id);
            }
            if (!string.IsNullOrWhiteSpace(fkId))
            {
                query = query.Where(q => q.KontaktID == fkId);
            }
            if (defIds?.Count > 0)
            {
                query = query.Where(q => defIds.Contains(q.Klassifizierungen.KlaDefID));
            }

            var ids = await query.Select(q => q.ID).ToListAsync(cancellationToken);

            var klasForDelete = await context.KunKontKlassifizierungen.Where(q => ids.Contains(q.ID)).ToListAsync(cancellationToken);
            if (klasForDelete?.Count > 0)
            {
                context.KunKontKlassifizierungen.RemoveRange(klasForDelete);
            }
        }

        /// <summary>
        /// Serial-number deletion filtered on Snid, with the same optional filters and steps.
        /// </summary>
        private static async Task DeleteSerialnumberClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, List<string> defIds, CancellationToken cancellationToken)
        {
            var query = contextReadOnly.SNKlassifizierungen.AsQueryable();
            if (!string.IsNullOrWhiteSpace(id))
            {
                query = query.Where(q => q.ID == id);
            }
            if (!string.IsNullOrWhiteSpace(fkId))
            {
                query = query.Where(q => q.Snid == fkId);
            }
            if (defIds?.Count > 0)
            {
                query = query.Where(q => defIds.Contains(q.Klassifizierungen.KlaDefID));
            }

            var ids = await query.Select(q => q.ID).ToListAsync(cancellationToken);

            var klasForDelete = await context.SNKlassifizierungen.Where(q => ids.Contains(q.ID)).ToListAsync(cancellationToken);
            if (klasForDelete?.Count > 0)
            {
                context.SNKlassifizierungen.RemoveRange(klasForDelete);
            }
        }

        /// <summary>
        /// Promotion deletion filtered on PreisAktID, with the same optional filters and steps.
        /// </summary>
        private static async Task DeletePromotionClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, List<string> defIds, CancellationToken cancellationToken)
        {
            var query = contextReadOnly.PreisaktionenKlassifizierung.AsQueryable();
            if (!string.IsNullOrWhiteSpace(id))
            {
                query = query.Where(q => q.ID == id);
            }
            if (!string.IsNullOrWhiteSpace(fkId))
            {
                query = query.Where(q => q.PreisAktID == fkId);
            }
            if (defIds?.Count > 0)
            {
                query = query.Where(q => defIds.Contains(q.Klassifizierungen.KlaDefID));
            }

            var ids = await query.Select(q => q.ID).ToListAsync(cancellationToken);

            var klasForDelete = await context.PreisaktionenKlassifizierung.Where(q => ids.Contains(q.ID)).ToListAsync(cancellationToken);
            if (klasForDelete?.Count > 0)
            {
                context.PreisaktionenKlassifizierung.RemoveRange(klasForDelete);
            }
        }

        /// <summary>
        /// Sales-opportunity deletion filtered on VKChnID, with the same optional filters and
        /// steps.
        /// </summary>
        private static async Task DeleteSalesOpportunityClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, List<string> defIds, CancellationToken cancellationToken)
        {
            var query = contextReadOnly.VKChancenKlassifizierungen.AsQueryable();
            if (!string.IsNullOrWhiteSpace(id))
            {
                query = query.Where(q => q.ID == id);
            }
            if (!string.IsNullOrWhiteSpace(fkId))
            {
                query = query.Where(q => q.VKChnID == fkId);
            }
            if (defIds?.Count > 0)
            {
                query = query.Where(q => defIds.Contains(q.Klassifizierungen.KlaDefID));
            }

            var ids = await query.Select(q => q.ID).ToListAsync(cancellationToken);

            var klasForDelete = await context.VKChancenKlassifizierungen.Where(q => ids.Contains(q.ID)).ToListAsync(cancellationToken);
            if (klasForDelete?.Count > 0)
            {
                context.VKChancenKlassifizierungen.RemoveRange(klasForDelete);
            }
        }

        /// <summary>
        /// Article deletion filtered on ArtID, with the same optional filters and steps.
        /// </summary>
        private static async Task DeleteArticleClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, List<string> defIds, CancellationToken cancellationToken)
        {
            var query = contextReadOnly.ArtikelKlassifizierungen.AsQueryable();
            if (!string.IsNullOrWhiteSpace(id))
            {
                query = query.Where(q => q.ID == id);
            }
            if (!string.IsNullOrWhiteSpace(fkId))
            {
                query = query.Where(q => q.ArtID == fkId);
            }
            if (defIds?.Count > 0)
            {
                query = query.Where(q => defIds.Contains(q.Klassifizierungen.KlaDefID));
            }

            var ids = await query.Select(q => q.ID).ToListAsync(cancellationToken);

            var klasForDelete = await context.ArtikelKlassifizierungen.Where(q => ids.Contains(q.ID)).ToListAsync(cancellationToken);
            if (klasForDelete?.Count > 0)
            {
                context.ArtikelKlassifizierungen.RemoveRange(klasForDelete);
            }
        }
 
        /// <summary>
        /// Call deletion filtered on CallID. It is reached only for Ticket type with isCall set.
        /// </summary>
        private static async Task DeleteCallClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, List<string> defIds, CancellationToken cancellationToken)
        {
            var query = contextReadOnly.CallKlassifizierungen.AsQueryable();
            if (!string.IsNullOrWhiteSpace(id))
            {
                query = query.Where(q => q.ID == id);
            }
            if (!string.IsNullOrWhiteSpace(fkId))
            {
                query = query.Where(q => q.CallID == fkId);
            }
            if (defIds?.Count > 0)
            {
                query = query.Where(q => defIds.Contains(q.Klassifizierungen.KlaDefID));
            }

            var ids = await query.Select(q => q.ID).ToListAsync(cancellationToken);

            var klasForDelete = await context.CallKlassifizierungen.Where(q => ids.Contains(q.ID)).ToListAsync(cancellationToken);
            if (klasForDelete?.Count > 0)
            {
                context.CallKlassifizierungen.RemoveRange(klasForDelete);
            }
        }

        /// <summary>
        /// Ticket deletion filtered on TckID. It is the default for Ticket type when isCall is
        /// false.
        /// </summary>
        private static async Task DeleteTicketClassification(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, string id, string fkId, List<string> defIds, CancellationToken cancellationToken)
        {
            var query = contextReadOnly.TicketsKlassifizierungen.AsQueryable();
            if (!string.IsNullOrWhiteSpace(id))
            {
                query = query.Where(q => q.ID == id);
            }
            if (!string.IsNullOrWhiteSpace(fkId))
            {
                query = query.Where(q => q.TckID == fkId);
            }
            if (defIds?.Count > 0)
            {
                query = query.Where(q => defIds.Contains(q.Klassifizierungen.KlaDefID));
            }

            var ids = await query.Select(q => q.ID).ToListAsync(cancellationToken);

            var klasForDelete = await context.TicketsKlassifizierungen.Where(q => ids.Contains(q.ID)).ToListAsync(cancellationToken);
            if (klasForDelete?.Count > 0)
            {
                context.TicketsKlassifizierungen.RemoveRange(klasForDelete);
            }
        }
    }
}
