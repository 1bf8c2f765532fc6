/*
 * Loads the additional field definitions of one company, filtered by type and optionally by
 * definition IDs, then reads the stored values for those definitions that belong to the given
 * foreign keys and turns each value row into an AdditionalfieldDto. The value query is shaped by
 * the projection that fkProperties holds for the resolved type. Each row is mapped by the
 * definition's field type: text kinds go through GetPlainText, selection texts also get their
 * translated descriptions, numbers, dates and flags are copied, and type 5 is resolved through
 * GetDetailFKValue. The result is empty when no definition matches or the type has no projection.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Additionalfield;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;
public static partial class AdditionalfieldHelper
{
    /// <summary>
    /// Row shape the value query filters on: the query reads q.FkId and q.Data from the
    /// fkProperty.SelectExpression projection, so FkId is compared with fkIds whichever column of
    /// the value row holds the key.
    /// </summary>
    private class TransformZusatzFeld
    {
        public string? FkId { get; set; }

        public ZusatzFelderDb? Data { get; set; }
    }

    /// <summary>
    /// With typ New no type filter is applied, and a null or empty defIds keeps all of the
    /// company's definitions; fkIds restricts which owners' values are read.
    /// </summary>
    public static async Task<List<AdditionalfieldDto>> TransformToDtos(MasterDataContext masterDataContext, MasterDataContextReadOnly masterDataContextReadOnly,
        string firmaId, AdditionalfieldType typ, List<string>? defIds, List<string> fkIds, IPackRtf packRtf)
    {
        var zusatzDto = new List<AdditionalfieldDto>();
        // All reads go through the read-only context; masterDataContext is only handed on to
        // GetPlainText.
        var queryZusatzDef = masterDataContextReadOnly.ZusatzFelderDef.Where(q => q.FirmaID == firmaId);
        if (typ != AdditionalfieldType.New)
        {
            if (typ == AdditionalfieldType.CorrespondenceAddress)
            {
                // Correspondence addresses also show the definitions configured for Kunden, so
                // both Typ values are accepted.
                queryZusatzDef = queryZusatzDef.Where(q => q.Typ == (int)typ || q.Typ == (int)AdditionalfieldType.Kunden);
            }
            else if (typ == AdditionalfieldType.OrderMovement || typ == AdditionalfieldType.OfferMovement)
            {
                // Offer movements have no definitions of their own here and reuse those stored as
                // OrderMovement.
                queryZusatzDef = queryZusatzDef.Where(q => q.Typ == (int)AdditionalfieldType.OrderMovement);
            }
            else
            {
                queryZusatzDef = queryZusatzDef.Where(q => q.Typ == (int)typ);
            }
        }

        // The null-conditional makes both null and an empty list skip this filter rather than
        // match nothing.
        if (defIds?.Count > 0)
        {
            queryZusatzDef = queryZusatzDef.Where(q => defIds.Contains(q.ID));
        }

        // The Folge then Kode order matters for the New case below, where the first definition
        // decides the type.
        var zusatzDefIds = await queryZusatzDef
            .OrderBy(q => q.Folge)
            .ThenBy(q => q.Kode)
            .Select(q => new { q.ID, q.Typ, q.Kode, q.FeldTyp, q.FeldFieldspec })
            .ToListAsync();
        // With no matching definition the value query is skipped and an empty list is returned.
        if (zusatzDefIds.Count > 0)
        {
            // Filter for defIds, in case defIds collection has more than the configured datasheets
            var defIdsFilter = zusatzDefIds.Select(q => q.ID).Distinct().ToList();
            // For New the Typ of the first definition picks the projection; otherwise typ itself
            // is used, so an OfferMovement call looks up OfferMovement in fkProperties even though
            // its definitions were filtered as OrderMovement.
            var typFilter = typ == AdditionalfieldType.New ? zusatzDefIds.Select(q => q.Typ).FirstOrDefault() : (int)typ;

            // A type with no entry in fkProperties yields an empty list even when definitions were
            // found.
            if (fkProperties.TryGetValue(typFilter, out var fkProperty))
            {
                // No OrderBy is applied here, so the DTO order follows the database's row order,
                // not the definitions' Folge order.
                var txtResult = await masterDataContextReadOnly.ZusatzFelder.Select(fkProperty.SelectExpression).Where(q => defIdsFilter.Contains(q.Data.ZusFeldDefID) &&
                    fkIds.Contains(q.FkId)).Select(q => new
                    {
                        q.FkId,
                        ID = q.Data.ID,
                        DefTyp = q.Data.ZusatzFelderDef.Typ,
                        DefId = q.Data.ZusatzFelderDef.ID,
                        DefCode = q.Data.ZusatzFelderDef.Kode,
                        DefFeldFieldspec = q.Data.ZusatzFelderDef.FeldFieldspec,
                        DefFeldType = q.Data.ZusatzFelderDef.FeldTyp,
                        DefDescriptionDE = q.Data.ZusatzFelderDef.Bezeichnung1,
                        DefDescriptionIT = q.Data.ZusatzFelderDef.Bezeichnung2,
                        DefDescriptionEN = q.Data.ZusatzFelderDef.Bezeichnung3,
                        Zeichen = q.Data.Zeichen,
                        Zahl = q.Data.Zahl,
                        Datum = q.Data.Datum,
                        Logisch = q.Data.Logisch,
                        ZeichenGross = q.Data.ZeichenGross,
                        DetailFkId = q.Data.FKID
                    }).ToListAsync();
                // Every row is awaited one at a time, and selection and type 5 rows each add a
                // further query.
                foreach (var item in txtResult)
                {
                    var txt = string.Empty;
                    // GetPlainText is called only when one of the two text columns has content;
                    // otherwise the string value stays empty.
                    if (!string.IsNullOrWhiteSpace(item.Zeichen) || !string.IsNullOrWhiteSpace(item.ZeichenGross))
                    {
                        txt = await GetPlainText(masterDataContext, packRtf, item.DefFeldType, item.Zeichen, item.ZeichenGross);
                    }

                    // The definition's field type decides which value column is copied into the
                    // DTO.
                    switch (item.DefFeldType)
                    {
                        case 1:
                        case 6:
                        case 7:
                        case 8:
                            // Types 1, 6, 7 and 8 all carry the plain text from GetPlainText,
                            // trimmed.
                            AdditionalfieldDto? additionalFieldToAdd = new()
                            {
                                Id = item.ID,
                                FkId = item.FkId,
                                DefId = item.DefId,
                                DefCode = item.DefCode.Trim(),
                                DefDescriptionDE = item.DefDescriptionDE?.Trim(),
                                DefDescriptionIT = item.DefDescriptionIT?.Trim(),
                                DefDescriptionEN = item.DefDescriptionEN?.Trim(),
                                DefFeldType = (AdditionalfieldFieldType)item.DefFeldType,
                                StringValue = txt?.Trim()
                            };

                            // Only selection fields with a non-blank value are looked up, matching
                            // the detail Kode of the same definition after trimming and
                            // upper-casing both sides, so " abc" matches "ABC".
                            if (!string.IsNullOrWhiteSpace(additionalFieldToAdd.StringValue) && additionalFieldToAdd.DefFeldType == AdditionalfieldFieldType.Selection)
                            {
                                //load translation value
                                var translationValue = await masterDataContextReadOnly.ZusatzFelderDefDetail
                                    .Where(q => q.ZusFeldDefID == additionalFieldToAdd.DefId && q.Kode.Trim().ToUpper() == additionalFieldToAdd.StringValue.Trim().ToUpper())
                                    .Select(q => new
                                    {
                                        q.Bezeichnung1,
                                        q.Bezeichnung2,
                                        q.Bezeichnung3
                                    })
                                    .FirstOrDefaultAsync();
                                // Without a matching detail row the three description fields are
                                // left unset and only StringValue is returned.
                                if (translationValue != null)
                                {
                                    additionalFieldToAdd.DescriptionDE = translationValue.Bezeichnung1;
                                    additionalFieldToAdd.DescriptionIT = translationValue.Bezeichnung2;
                                    additionalFieldToAdd.DescriptionEN = translationValue.Bezeichnung3;
                                }
                            }

                            zusatzDto.Add(additionalFieldToAdd);
                            break;
                        // Numeric fields take the Zahl column.
                        case 2:
                            zusatzDto.Add(new AdditionalfieldDto
                            {
                                Id = item.ID,
                                FkId = item.FkId,
                                DefId = item.DefId,
                                DefCode = item.DefCode.Trim(),
                                DefDescriptionDE = item.DefDescriptionDE?.Trim(),
                                DefDescriptionIT = item.DefDescriptionIT?.Trim(),
                                DefDescriptionEN = item.DefDescriptionEN?.Trim(),
                                DefFeldType = (AdditionalfieldFieldType)item.DefFeldType,
                                NumberValue = item.Zahl
                            });
                            break;
                        // Date fields take the Datum column.
                        case 3:
                            zusatzDto.Add(new AdditionalfieldDto
                            {
                                Id = item.ID,
                                FkId = item.FkId,
                                DefId = item.DefId,
                                DefCode = item.DefCode.Trim(),
                                DefDescriptionDE = item.DefDescriptionDE?.Trim(),
                                DefDescriptionIT = item.DefDescriptionIT?.Trim(),
                                DefDescriptionEN = item.DefDescriptionEN?.Trim(),
                                DefFeldType = (AdditionalfieldFieldType)item.DefFeldType,
                                DateValue = item.Datum
                            });
                            break;
                        // Logical fields take the Logisch column.
                        case 4:
                            zusatzDto.Add(new AdditionalfieldDto
                            {
                                Id = item.ID,
                                FkId = item.FkId,
                                DefId = item.DefId,
                                DefCode = item.DefCode.Trim(),
                                DefDescriptionDE = item.DefDescriptionDE?.Trim(),
                                DefDescriptionIT = item.DefDescriptionIT?.Trim(),
                                DefDescriptionEN = item.DefDescriptionEN?.Trim(),
                                DefFeldType = (AdditionalfieldFieldType)item.DefFeldType,
                                LogicValue = item.Logisch
                            });
                            break;
                        // Type 5 rows hold a key that is shown as the text of the record it points
                        // to.
                        case 5:
                            var dto = new AdditionalfieldDto
                            {
                                Id = item.ID,
                                FkId = item.FkId,
                                DefId = item.DefId,
                                DefCode = item.DefCode.Trim(),
                                DefDescriptionDE = item.DefDescriptionDE?.Trim(),
                                DefDescriptionIT = item.DefDescriptionIT?.Trim(),
                                DefDescriptionEN = item.DefDescriptionEN?.Trim(),
                                DefFeldType = (AdditionalfieldFieldType)item.DefFeldType,
                            };
                            // DetailFkId is preferred when it has content; otherwise the trimmed
                            // Zeichen text is used as the key, together with the definition's
                            // FeldFieldspec.
                            var fkText = await GetDetailFKValue(masterDataContextReadOnly,
                                !string.IsNullOrWhiteSpace(item.DetailFkId) ? item.DetailFkId : item.Zeichen?.Trim(), item.DefFeldFieldspec);
                            dto.StringValue = fkText;
                            zusatzDto.Add(dto);
                            break;
                        default:
                            // An unknown field type aborts the whole call, so no partial list is
                            // returned.
                            throw new NotImplementedException($"Type {item.DefFeldType} not implemented");
                    }
                }
            }
        }

        // The list holds one DTO per value row found, or nothing when an earlier check failed.
        return zusatzDto;
    }
}
