#nullable disable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Additionalfield;
using CYNOVIK.MasterData.BL.Features.V0.Employee;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static partial class AdditionalfieldHelper
{
    /// <summary>
    /// Maps the definition type number to the master table and the columns used to join or show it,
    /// for example 2 to customers by Nummer. Work-hour records have no description column.
    /// </summary>
    private static readonly Dictionary<int, FKProperty> fkProperties = new()
    {
        {
            1,
            new FKProperty
            {
                MasterTable = "Mitarbeiter",
                FkFieldFieldspec = "FSMITARBID",
                FkFieldKode = "FeldITARBID",
                MasterFieldFieldspec = "KODE",
                MasterDescriptionFieldspec = "NAME1",
                MasterFieldCode = "Kode"
            }
        },
        {
            2,
            new FKProperty
            {
                MasterTable = "Kunden",
                FkFieldFieldspec = "FSKUNID",
                FkFieldKode = "FeldIDKUNDE",
                MasterFieldFieldspec = "NUMMER",
                MasterDescriptionFieldspec = "NAME1",
                MasterFieldCode = "Nummer"
            }
        },
        {
            3,
            new FKProperty
            {
                MasterTable = "Manhour",
                FkFieldFieldspec = "FSMANHOURID",
                FkFieldKode = "FeldIDAUSWANHO",
                MasterFieldFieldspec = "NUMMER",
                MasterDescriptionFieldspec = "",
                MasterFieldCode = "Nummer"
            }
        },
        {
            4,
            new FKProperty
            {
                MasterTable = "Artikel",
                FkFieldFieldspec = "FSARTID",
                FkFieldKode = "FeldARTIKELNR",
                MasterFieldFieldspec = "KODE",
                MasterDescriptionFieldspec = "BEZ1",
                MasterFieldCode = "Kode"
            }
        },
        {
            5,
            new FKProperty
            {
                MasterTable = "Lieferant",
                FkFieldFieldspec = "FSLIEFID",
                FkFieldKode = "FeldIDLIEFER",
                MasterFieldFieldspec = "NUMMER",
                MasterDescriptionFieldspec = "NAME1",
                MasterFieldCode = "Nummer"
            }
        }
    };

#if false // written against columns the ERP tables do not have; nothing calls it
    public static async Task<Dictionary<string, EmployeeDto>>
        GetEmployeeAdditionalfieldWithEmployeeData(
            Infrastructure.Views.ViewContext viewContext, List<string> employeeIds,
            string additionalfieldDefinitionId, UserLanguage language)
    {
        // Only ids that exist in Mitarbeiter get an entry, even if more ids were passed in.
        var employeeQuery = from employee in viewContext.MasterDataContextReadOnly.Mitarbeiter
            where employeeIds.Contains(employee.ID)
            select new { employee.ID };

        var additionalFieldValueQuery = from field in viewContext.MasterDataContextReadOnly.ZusatzFelder
            join value in viewContext.MasterDataContextReadOnly.ZusatzFelderValues on field.ID equals value.ID into values
            from value in values.DefaultIfEmpty()
            where field.FkFieldspec == "FSMITARBID" &&
                  employeeIds.Contains(field.KunID) &&
                  field.ZusFeldDefID == additionalfieldDefinitionId
            select new
            {
                field.ID,
                field.KunID,
                field.FkKode,
                field.FkFieldspec,
                field.KundenIndex,
                field.ZusFeldDefID,
                value.StringGross,
                FieldFieldType = field.Typ,
                field.DefFeldFieldspec,
                field.DefFeldFeldtyp,
                field.String,
                field.Number,
                Logic = (bool?)(field.Logic == 1),
                field.Date
            };

        var packRtf = new PackRtf(viewContext.DbContext, "MKA.ZusatzfelderDef");
        var result = new Dictionary<string, EmployeeDto>();

        // Get the basic employee data
        var employees = await employeeQuery.ToListAsync();

        // The field query runs once for each employee.
        foreach (var employee in employees)
        {
            // Get all additional field values for this employee
            var additionalFields = additionalFieldValueQuery.Where(w => w.KunID == employee.ID)
                .Select(s => new AdditionalFieldDto
                {
                    Id = s.ID,
                    DefinitionCode = s.FkKode.Trim(),
                    DefinitionDescription = "",
                    DefinitionFieldFieldspec = s.DefFeldFieldspec.Trim(),
                    DefinitionFieldType = s.DefFeldFeldtyp,
                    FkId = s.KunID,
                    DefinitionId = s.ZusFeldDefID,
                    Value = s.FieldFieldType ==2
                        ? s.Date
                        : s.FieldFieldType == 3
                            ? s.Number
                            : s.FieldFieldType == 1
                                ? s.Logic
                                : s.DefFeldFeldtyp == 0 ? s.String : s.StringGross
                });

            // Create the employee DTO with the additional fields
            var employeeDto = new EmployeeDto
            {
                Id = employee.ID,
                Language = language,
                AdditionalFields = additionalFields.ToList()!
            };

            result.Add(employee.ID, employeeDto);
        }

        // Handle text fields (which need RTF processing)
        var textFieldsQuery = from field in viewContext.MasterDataContextReadOnly.ZusatzFelder
            join value in viewContext.MasterDataContextReadOnly.ZusatzFelderValues on field.ID equals value.ID
            where field.FkFieldspec == "FSMITARBID" &&
                  employeeIds.Contains(field.KunID) &&
                  field.ZusFeldDefID == additionalfieldDefinitionId &&
                  (field.Typ == 6 || field.Typ == 7) // ProtectedText or RichText
            select new
            {
                field.ID,
                field.KunID,
                field.Typ,
                value.StringGross,
                field.String
            };

        var textFields = await textFieldsQuery.ToListAsync();

        foreach (var field in textFields)
        {
            // A text row whose employee got no entry above is skipped.
            if (result.TryGetValue(field.KunID, out var employee))
            {
                var plainText = await GetPlainText(viewContext.DbContext, packRtf, field.Typ,
                    field.String, field.StringGross);

                var additionalField = employee.AdditionalFields?.FirstOrDefault(f => f.Id == field.ID);
                if (additionalField != null)
                {
                    additionalField.Value = plainText;
                }
            }
        }

        return result;
    }
#endif

    /// <summary>
    /// Protected text is read as HTML and rich text as RTF. For both, the long text is used when it
    /// is present, otherwise the short one. Plain text and unknown types return the short text
    /// unchanged.
    /// </summary>
    private static async Task<string> GetPlainText(
        DbContext context, IPackRtf packRtf, int defFeldType, string text, string textGross)
    {
        var result = text;
        switch (defFeldType)
        {
            case 0: // Text
                break;
            case 6: // ProtectedText
                result = HtmlHelper.GetPlainTextFromHTML(
                    !string.IsNullOrWhiteSpace(textGross) ? textGross : text);
                break;
            case 7: // RichText
                result = await RTFHelper.PlainTextFromRtf(
                    packRtf, context, !string.IsNullOrWhiteSpace(textGross) ? textGross : text);
                break;
        }

        return result;
    }

    /// <summary>
    /// Returns null when the company has no definition with this trimmed code. Only the stored code
    /// is trimmed, so kode must be passed without spaces.
    /// </summary>
    public static async Task<string> GetZusatzfeldDefldFromKode(
        MasterDataContextReadOnly masterDataContextReadOnly,
        string firmaID, string kode, CancellationToken cancellationToken)
    {
        return await masterDataContextReadOnly.ZusatzFelderDef
            .Where(q => q.FirmaID == firmaID && q.Kode.Trim() == kode)
            .Select(q => q.ID)
            .FirstOrDefaultAsync(cancellationToken);
    }

    public static async Task<List<AdditionalFieldDto>> ReadListV1(
        MasterDataContext masterDataContext,
        MasterDataContextReadOnly masterDataContextReadOnly,
        string firmaId, AdditionalfieldType typ,
        List<string>? defIds, List<string>? fkIds, IPackRtf packRtf, UserLanguage language)
    {
        var rows = await ReadList(masterDataContext, masterDataContextReadOnly, firmaId, typ, defIds, fkIds,
            packRtf);
        if (rows == null || rows.Count == 0) return new List<AdditionalFieldDto>();
        return rows.Select(q => new AdditionalFieldDto
        {
            Id = q.Id,
            DefinitionCode = q.DefCode,
            FkId = q.FkId,
            DefinitionId = q.DefId,
            DefinitionDescription = CommonHelper.GetLanguageDescription(language, q.DefDescriptionDE,
                q.DefDescriptionIT, q.DefDescriptionEN),
            ValueDescription = CommonHelper.GetLanguageDescription(language, q.DescriptionDE, q.DescriptionIT,
                q.DescriptionEN),
            Value = q.DefFeldType == AdditionalfieldFieldType.Date ? q.DateValue :
                q.DefFeldType == AdditionalfieldFieldType.Boolean ? q.LogicValue :
                q.DefFeldType == AdditionalfieldFieldType.Numeric ? q.NumberValue : q.StringValue,
            DefinitionFieldFieldspec = q.DefFeldFieldspec,
            DefinitionFieldType = q.DefFeldType
        }).ToList();
    }

    public static async Task<List<AdditionalfieldDto>?> ReadList(MasterDataContext masterDataContext,
        MasterDataContextReadOnly masterDataContextReadOnly,
        string firmaId, AdditionalfieldType typ, List<string>? defIds, List<string>? fkIds, IPackRtf packRtf)
    {
#if false // reads format tables and definition columns the ERP tables do not have; TransformToDtos does the same on the real columns
        // Formats are loaded into memory whole.
        var formats = await masterDataContext
            .Formate
            .ToListAsync();

        var quellFormats = await masterDataContext
            .QuellFormate
            .ToListAsync();

        var defQuery = from def in masterDataContext.ZusatzFelderDef
                       join format in masterDataContext.Formate on def.FormID equals format.ID into leftFormats
                       from leftFormat in leftFormats.DefaultIfEmpty()
                       join format1 in masterDataContext.QuellFormate on def.FormID equals format1.ID into leftFormats2
                       from leftFormat2 in leftFormats2.DefaultIfEmpty()
                       where (def.FeldFieldspec.Trim() == "" ||
                              "FSMITARBID,FSKUNID,FSARTID,FSLIEFID,FSMANHOURID".Contains(
                                  def.FeldFieldspec.Trim())) &&
                             def.DefTyp == (int)typ
                       select new DefQueryItem
                       {
                           Id = def.ID,
                           FormatId = def.FormID,
                           Code = def.Kode.Trim(),
                           FieldFieldspec = def.FeldFieldspec.Trim(),
                           FieldKode = def.FeldKode.Trim(),
                           FieldType = def.FeldFeldtyp,
                           DescriptionDE = def.ZustandbezecDe.Trim(),
                           DescriptionIT = def.ZustandbezecIt.Trim(),
                           DescriptionEN = def.ZustandbezecEn.Trim(),
                           ZusatzFormatText = def.ZusFormat,
                           LeftFormatView = leftFormat.LayDatei.Trim(),
                           LeftFormatEdit = leftFormat.EdtDatei.Trim(),
                           LeftFormatPrint = leftFormat2.LayDatei.Trim(),
                           LeftFormatType = leftFormat2.LaTyp
                       };
        if (defIds.NotNullOrEmpty()) defQuery = defQuery.Where(q => defIds.Contains(q.Id));
        var defQueryList = await defQuery.ToListAsync();
        // Null means no definition matched. ReadListV1 turns that into an empty list.
        if (defQueryList == null || defQueryList.Count == 0) return null;
        // With no defIds given, all definitions that were found are passed on.
        defIds ??= defQueryList.Select(q => q.Id).ToList();

        return await ReadCustomList(masterDataContext, masterDataContextReadOnly, firmaId, typ, defQueryList, defIds,
            fkIds, packRtf);
#else
        return await TransformToDtos(masterDataContext, masterDataContextReadOnly, firmaId, typ, defIds, fkIds ?? new List<string>(), packRtf);
#endif
    }

    /// <summary>
    /// Only staff, customer and article specs are looked up; any other spec, or a missing record,
    /// returns an empty string or null.
    /// </summary>
    public static async Task<string> GetDetailFKValue(
        MasterDataContextReadOnly masterDataContextReadOnly, string detailFkId, string feldfieldspec)
    {
        var result = "";
        switch (feldfieldspec)
        {
            case "FSMITARBID":
                result = await masterDataContextReadOnly.Mitarbeiter
                    .Where(q => q.ID == detailFkId)
                    .Select(q => q.Kode.Trim())
                    .FirstOrDefaultAsync();
                break;
            case "FSKUNID":
                result = (await masterDataContextReadOnly.Kunden
                    .Where(q => q.ID == detailFkId)
                    .Select(q => q.Nummer).FirstOrDefaultAsync()).ToString();
                break;
            case "FSARTID":
                result = await masterDataContextReadOnly.Artikel
                    .Where(q => q.ID == detailFkId)
                    .Select(q => q.Kode.Trim())
                    .FirstOrDefaultAsync();
                break;
        }

        return result;
    }

    public static async Task Delete(MasterDataContext context,
        MasterDataContextReadOnly contextReadOnly, string id, string fkId, List<string> defIds,
        CancellationToken cancellationToken)
    {
        var query = contextReadOnly.ZusatzFelder.AsQueryable();
        if (!string.IsNullOrWhiteSpace(id))
            query = query.Where(q => q.ID == id);
        if (!string.IsNullOrWhiteSpace(fkId))
            query = query.Where(q => q.KunID == fkId);
        if (defIds?.Count > 0)
        {
            // Blank definition ids are dropped first; if only blanks were passed, the definition
            // filter is not applied at all and the delete widens to every definition of the other
            // filters.
            defIds = defIds.Where(q => !string.IsNullOrWhiteSpace(q)).ToList();
            if (defIds?.Count > 0)
                query = query.Where(q => defIds.Contains(q.ZusFeldDefID));
        }

        // The ids are read through the read-only context and the rows are then loaded again
        // through the writable context, because only entities tracked by that context can be
        // removed from it.
        var ids = await query.Select(q => q.ID).ToListAsync(cancellationToken);
        var list = await context.ZusatzFelder.Where(q => ids.Contains(q.ID)).ToListAsync(cancellationToken);
        // Removal is only staged on the context; nothing is deleted until the caller saves
        // changes. Filters that are blank are skipped, so calling with no id, no fkId and no
        // usable defIds matches every ZusatzFelder row.
        if (list?.Count > 0) context.ZusatzFelder.RemoveRange(list);
    }

    public static async Task<IdInfo> SetAdditionalfield(MasterDataContext context,
        string id, string fkid, string defId, object value, CancellationToken cancellationToken,
        bool searchWithoutId = true, bool isCorrespondenceAddress = false, int customType = 0)
    {
#if false // writes columns the ERP tables do not have; ToAdditionalFieldDefinition does the same on the real columns
        var result = new IdInfo();
        MitarbeiterDb mitarbeiter = null;
        result = await context.ZusatzFelder.AsNoTracking()
            .Where(q => q.ZusFeldDefID == defId && q.KunID == fkid).Select(q => new IdInfo
            {
                Id = q.ID,
                Nummer = q.Nummer,
                ObjectAge = q.ObjectAge
            })
            .FirstOrDefaultAsync(cancellationToken);

        // With searchWithoutId false, an existing row for this definition and key is returned
        // without writing.
        if (result != null && !searchWithoutId)
            return result;

        var defQuery = context.ZusatzFelderDef.AsNoTracking();
        if (!isCorrespondenceAddress)
        {
            defQuery = defQuery.Where(q => q.ID == defId);
        }
        else
        {
            defQuery = defQuery.Where(q => q.ID == defId && q.DefTyp == (int)AdditionalfieldType.Mitarbeiter);
            // For correspondence addresses the staff record must exist before anything else is
            // done.
            mitarbeiter = context.Mitarbeiter.FirstOrDefault(w => w.ID == fkid);
            if (mitarbeiter == null)
            {
                return null;
            }
        }

        var def = await defQuery.Select(q => new DefQueryItem3
        {
            Id = q.ID,
            Typ = q.DefTyp,
            FKCode = q.FeldKode.Trim(),
            FKFieldspec = q.FeldFieldspec.Trim(),
            FieldType = q.FeldFeldtyp
        }).FirstOrDefaultAsync(cancellationToken);
        if (def == null)
            return null;
        switch (def.Typ)
        {
            case 1: // Mitarbeiter
            case 2: // Kunde
            case 4: // Artikel
                if (def.Typ == 1) // Mitarbeiter
                {
                    if (!isCorrespondenceAddress)
                    {
                        // Staff, customers and articles match either by id or by trimmed Kode, so
                        // callers may pass either; the first match wins.
                        var mitarbeiterId = await context
                            .Mitarbeiter.Where(q => q.ID == fkid || q.Kode.Trim() == fkid.Trim())
                            .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                        fkid = mitarbeiterId;
                    }
                    else
                    {
                        fkid = mitarbeiter.ID;
                    }
                }
                else if (def.Typ == 2) // Kunde
                {
                    var kundenId = await context
                        .Kunden.Where(q => q.ID == fkid || q.Kode.Trim() == fkid.Trim())
                        .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                    fkid = kundenId;
                }
                else if (def.Typ == 4) // Artikel
                {
                    var artikelId = await context
                        .Artikel.Where(q => q.ID == fkid || q.Kode.Trim() == fkid.Trim())
                        .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);
                    fkid = artikelId;
                }

                break;
            case 3: // manhour
                // For work-hour records fkid may be an id or a numeric Nummer; text that does not
                // parse leaves only the id comparison.
                long? ergebnisNummer = long.TryParse(fkid?.Trim(), out var parsedNummer) ? parsedNummer : null;
                var ergebnissId = await context.Ergebnis.Where(q => q.ID == fkid || q.Nummer == ergebnisNummer)
                    .Select(q => q.ID)
                    .FirstOrDefaultAsync(cancellationToken);
                fkid = ergebnissId;
                break;
        }

        if (fkid == null)
            return null;
        result ??= await context.ZusatzFelder.AsNoTracking()
            .Where(q => q.ZusFeldDefID == defId && q.KunID == fkid)
            .Select(q => new IdInfo { Id = q.ID, Nummer = q.Nummer, ObjectAge = q.ObjectAge })
            .FirstOrDefaultAsync(cancellationToken);
        if (result != null && !searchWithoutId)
            return result;
        // Articles load all of their fields, not just this definition's, because the text clean-up
        // below filters them again by field spec and definition.
        var zusatzFelder =
            def.Typ == 4 // Artikel
                ? await context.ZusatzFelder.Where(q => q.KunID == fkid).ToListAsync(cancellationToken)
                : await context.ZusatzFelder.Where(q => q.KunID == fkid && q.ZusFeldDefID == def.Id)
                    .ToListAsync(cancellationToken);
        if (result != null)
        {
            // An existing row with no ObjectAge, or with no rows found for the resolved key, is
            // returned unchanged and no value is written.
            if (zusatzFelder == null || zusatzFelder.Count == 0 || result?.ObjectAge == null)
                return result;
            // For articles the list above holds every field of the article, so the returned info
            // is narrowed to the row of this definition; it becomes null if the article has no row
            // for it.
            if (result != null && def.Typ == 4 && searchWithoutId)
                result = zusatzFelder.Where(q => q.ZusFeldDefID == def.Id)
                    .Select(q => new IdInfo { Id = q.ID, Nummer = q.Nummer, ObjectAge = q.ObjectAge }).FirstOrDefault();
            var zusatzFeld = zusatzFelder.FirstOrDefault(q => q.ID == result.Id);
            // When the stored ObjectAge no longer equals the one read at the start, the row was
            // changed meanwhile and is returned without writing. A write only continues past here
            // when the two ages match.
            if (zusatzFeld?.ObjectAge != result.ObjectAge)
                return result;
        }

        switch (def.FieldType)
        {
            case 0: // Text
            case 6: // gesperrter Text
                if (def.FKFieldspec == "FSARTID")
                {
                    // For article definitions every large-text value of this definition on the
                    // article is removed, not just the one belonging to the found row.
                    var existingIds = zusatzFelder
                        .Where(q => q.FkFieldspec == def.FKFieldspec && q.ZusFeldDefID == defId)
                        .Select(s => s.ID).ToList();
                    if (existingIds?.Count > 0)
                    {
                        var existingFieldValues = await context.ZusatzFelderValues
                            .Where(q => existingIds.Contains(q.ID)).ToListAsync(cancellationToken);
                        if (existingFieldValues != null && existingFieldValues.Count != 0)
                            context.ZusatzFelderValues.RemoveRange(existingFieldValues);
                    }
                }
                else if (result != null)
                {
                    var customFieldValue = await context.ZusatzFelderValues
                        .Where(q => q.ID == result.Id)
                        .FirstOrDefaultAsync(cancellationToken);
                    if (customFieldValue != null)
                        context.ZusatzFelderValues.Remove(customFieldValue);
                }

                break;
        }

        string stringGross = null;

        switch (def.FieldType)
        {
            case 0: // String
                // Only strings longer than 50 characters go through the lookup below; shorter text
                // is stored in String as it is.
                if (value?.ToString()?.Length > 50)
                {
                    var formatet = context.ZusatzFelderDef.FirstOrDefault(f => f.ID == defId).ZusFormat;
                    CustomFields customWerte;
                    IQueryable<MandantenDb> mandantenQuery = context.Mandanten;
                    MandantenDb mandanten;

                    // The definition's format key names a CustomFields entry, with "£" written as
                    // "$". Its StringValue starts with R, B or M, and the rest is a number or id
                    // used to pick the Mandanten row. Example: "R12" selects the Mandanten row
                    // whose Nummer is 12.
                    customWerte = string.IsNullOrEmpty(formatet)
                        ? null
                        : context.CustomFields.FirstOrDefault(f => f.Attribut == formatet.Replace("£", "$"));
                    if (string.IsNullOrEmpty(formatet)) mandanten = context.Mandanten.FirstOrDefault();
                    else
                        switch (customWerte?.StringValue.Substring(0, 1))
                        {
                            case "R":
                                // int.Parse throws when the text after the prefix is not a whole
                                // number.
                                mandantenQuery = context.Mandanten.Where(f =>
                                    f.Nummer == int.Parse(customWerte.StringValue.Substring(1)));
                                mandanten = await mandantenQuery.FirstOrDefaultAsync(cancellationToken);
                                break;
                            case "B":
                                var bereichID = await context.Bereiche
                                    .Where(b => b.Nummer == int.Parse(customWerte.StringValue.Substring(1)))
                                    .Select(s => s.ID)
                                    .FirstOrDefaultAsync(cancellationToken);
                                mandantenQuery = context.Mandanten.Where(m => m.MandantenItem.Any(a =>
                                    a.BereichID == bereichID &&
                                    m.ID == a.MandantenID));
                                mandanten = await mandantenQuery.FirstOrDefaultAsync(cancellationToken);
                                break;
                            case "M":
                                mandantenQuery = context.Mandanten.Where(f => f.ID == customWerte.StringValue.Substring(1));
                                mandanten = await mandantenQuery.FirstOrDefaultAsync(cancellationToken);
                                break;
                            default:
                                mandanten = context.Mandanten.FirstOrDefault();
                                break;
                        }

                    string natureOfAttribute;
                    // The same prefix letter chooses which attribute column of the chosen
                    // Mandanten row starts the attribute chain. With no prefix, the general
                    // Attribut column is used.
                    if (string.IsNullOrEmpty(customWerte?.StringValue))
                    {
                        natureOfAttribute = mandanten.Attribut;
                    }
                    else
                    {
                        switch (customWerte.StringValue.Substring(0, 1))
                        {
                            case "R":
                                natureOfAttribute = mandanten.RippenAttribut;
                                break;
                            case "B":
                                natureOfAttribute = mandanten.BereichAttribut;
                                break;
                            case "M":
                                natureOfAttribute = mandanten.MandantAttribut;
                                break;
                            default:
                                natureOfAttribute = mandanten.Attribut;
                                break;
                        }
                    }

                    var attributId = natureOfAttribute;
                    // Walks from the start attribute down through its children until it reaches
                    // one of type LASTMETAATTRIBUT. Each step follows only the first child
                    // returned, and the loop stops when no child is found.
                    while (attributId != null)
                    {
                        var isANatureAttribute = await context
                            .Attribute
                            .Where(q => q.ID == attributId && q.Typ == "LASTMETAATTRIBUT")
                            .Select(q => $"I{q.SysName.Trim()}")
                            .FirstOrDefaultAsync(cancellationToken);
                        if (isANatureAttribute != null)
                        {
                            var emailContent = await context.SystemEinstellungen
                                .Where(q => q.Umgebung == "HTML" && q.Fix == "" && q.MandantenID == mandanten.ID &&
                                            q.Attribut == isANatureAttribute)
                                .Select(q => q.Value)
                                .FirstOrDefaultAsync(cancellationToken);
                            // When a matching HTML system setting exists, the caller's text is
                            // kept in stringGross and the setting's value is stored in String in
                            // its place.
                            if (emailContent?.Length > 0)
                            {
                                stringGross = value.ToString();
                                value = emailContent;
                            }

                            break;
                        }

                        attributId = await context.Attribute.Where(q => q.ParentId == attributId)
                            .Select(s => s.ID)
                            .FirstOrDefaultAsync(cancellationToken);
                    }
                }

                break;
            case 1: // Logic
                value = value?.ToString();
                break;
            case 2: // Date
                value = value is DateTime || value is DateTimeOffset ? value : value?.ToString().ToDateTime();
                break;
            case 3: // Number
                value = value?.ToString().ToDecimal();
                break;
            case 6: // ProtectedText
            case 7: // RichText
                break;
        }

        ZusatzFelderDb customField;
        ZusatzFelderValuesDb customFieldValues;
        if (result != null)
        {
            customField = await context.ZusatzFelder.AsTracking().Where(q => q.ID == result.Id)
                .FirstOrDefaultAsync(cancellationToken);
            if (customField == null)
            {
                return null;
            }
            switch (def.FKFieldspec)
            {
                case "FSMITARBID":
                    var mitarbeiter2 = await context.Mitarbeiter.Where(q => q.ID == fkid)
                        .Select(q => new { q.Kode, q.Nummer })
                        .FirstOrDefaultAsync(cancellationToken);
                    customField.KundenIndex = mitarbeiter2.Nummer.ToString();
                    break;
                case "FSKUNID":
                    var kunden = await context.Kunden
                        .Where(q => q.ID == fkid).Select(q => new { q.Kode, q.Nummer })
                        .FirstOrDefaultAsync(cancellationToken);
                    customField.KundenIndex = kunden.Nummer.ToString();
                    break;
                case "FSMANHOURID":
                    var ergebnis = await context.Ergebnis.Where(q => q.ID == fkid)
                        .Select(q => new { q.Nummer, q.Kst })
                        .FirstOrDefaultAsync(cancellationToken);
                    customField.KundenIndex = ergebnis.Nummer.ToString();
                    break;
                case "FSARTID":
                    var artikel = await context.Artikel.Where(q => q.ID == fkid)
                        .Select(q => new { q.Kode, q.Nummer })
                        .FirstOrDefaultAsync(cancellationToken);
                    customField.KundenIndex = artikel.Nummer.ToString();
                    break;
            }

            // Every typed column is filled from the same value; Typ tells readers which column
            // holds the real value.
            customField.String = value?.ToString().Trim();
            customField.Number = value?.ToDecimal();
            customField.Logic = (byte)(value != null && value.ToString()!.Is4True() ? 1 : 0);
            customField.Date = value?.ToDateTime();
            customField.Typ = def.FieldType;
            // ObjectAge is raised on each update so that a later call holding the old age sees
            // that the row has changed.
            customField.ObjectAge++;
            customFieldValues = await context.ZusatzFelderValues.AsTracking().Where(q => q.ID == customField.ID)
                .FirstOrDefaultAsync(cancellationToken);

            // A large-text row is only written when stringGross was set above. A row removed
            // earlier for text types stays removed if no new text came.
            if (stringGross is { Length: > 0 })
            {
                if (customFieldValues == null)
                    context.ZusatzFelderValues.Add(customFieldValues = new ZusatzFelderValuesDb { ID = customField.ID });
                customFieldValues.StringGross = stringGross;
            }
            return result;
        }

        // New rows get a new GUID as id and start at Nummer 0 and ObjectAge 0. These match the
        // IdInfo returned to the caller.
        var newId = Guid.NewGuid().ToString();

        customField = new ZusatzFelderDb
        {
            ID = newId,
            KunID = fkid,
            FkFieldspec = def.FKFieldspec,
            FkKode = def.FKFieldspec == "FSKUNID"
                ? "FeldIDKUNDE"
                : def.FKFieldspec == "FSARTID"
                    ? "FeldARTIKELNR"
                    : def.FKFieldspec == "FSLIEFID"
                        ? "FeldIDLIEFER"
                        : def.FKFieldspec == "FSMITARBID"
                            ? "FeldIDMITARB"
                            : def.FKFieldspec == "FSMANHOURID"
                                ? "FeldIDAUSWANHO"
                                : throw new ArgumentException("Sternchen defintion in ZusatzFelder"),
            KundenIndex = def.FKFieldspec == "FSMITARBID"
                ? (await context.Mitarbeiter.Where(q => q.ID == fkid)
                    .Select(q => q.Nummer.ToString())
                    .FirstOrDefaultAsync(cancellationToken))!
                : def.FKFieldspec == "FSKUNID"
                    ? (await context.Kunden.Where(q => q.ID == fkid)
                        .Select(q => q.Nummer.ToString())
                        .FirstOrDefaultAsync(cancellationToken))!
                    : def.FKFieldspec == "FSARTID"
                        ? (await context.Artikel.Where(q => q.ID == fkid)
                            .Select(q => q.Nummer.ToString())
                            .FirstOrDefaultAsync(cancellationToken))!
                        : def.FKFieldspec == "FSLIEFID"
                            ? (await context.Lieferanten.Where(q => q.ID == fkid)
                                .Select(q => q.Nummer.ToString())
                                .FirstOrDefaultAsync(cancellationToken))!
                            : def.FKFieldspec == "FSMANHOURID"
                                ? (await context.Ergebnis.Where(q => q.ID == fkid)
                                    .Select(q => q.Nummer.ToString())
                                    .FirstOrDefaultAsync(cancellationToken))!
                                : throw new ArgumentException("FK-Feldspec for the new field"),
            ZusFeldDefID = defId,
            Guid = Guid.NewGuid().ToString(),
            Zustanddarst = "",
            String = value?.ToString().Trim(),
            Number = value?.ToDecimal(),
            Logic = (byte)(value != null && value.ToString()!.Is4True() ? 1 : 0),
            Date = value?.ToDateTime(),
            Typ = def.FieldType,
            Nummer = 0,
            ObjectAge = 0
        };
        context.ZusatzFelder.Add(customField);
        result = new IdInfo { Id = newId, Nummer = 0, ObjectAge = 0 };
        if (stringGross is { Length: > 0 })
        {
            context.ZusatzFelderValues.Add(new ZusatzFelderValuesDb { ID = newId, StringGross = stringGross });
        }

        return result;
#else
        return await value.ToAdditionalFieldDefinition(customType, id, defId, fkid, context, cancellationToken, searchWithoutId, isCorrespondenceAddress);
#endif
    }

    private class FKProperty
    {
        public FKProperty()
        {
        }

        public FKProperty(Expression<Func<ZusatzFelderDb, TransformZusatzFeld>> selectExpression, Action<ZusatzFelderDb, string?> write)
        {
            SelectExpression = selectExpression;
            Write = write;
        }

        public Expression<Func<ZusatzFelderDb, TransformZusatzFeld>> SelectExpression { get; set; }

        public Action<ZusatzFelderDb, string?> Write { get; set; }

        public string MasterTable { get; set; }

        public string FkFieldFieldspec { get; set; }

        public string FkFieldKode { get; set; }

        public string MasterFieldFieldspec { get; set; }

        public string MasterDescriptionFieldspec { get; set; }

        public string MasterFieldCode { get; set; }
    }
}
