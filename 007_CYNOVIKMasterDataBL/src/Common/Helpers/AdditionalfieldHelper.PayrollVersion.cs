/*
 * Resolves additional-field values stored per employee into DTOs. The first overload reads one
 * definition's value for each employee, treats that stored character value as another employee's
 * id, and returns each source employee's entry filled with the referenced employee's code, names
 * and email. The second overload first builds one DTO per matching definition of a firm and type,
 * labelled in the default language. It then streams the stored values for the given employees and
 * writes each row into its definition's DTO according to the field type, adding document links for
 * editable fields. Rows of LOHNLIST definitions that have no DTO yet get a new DTO carrying
 * accounting material read through OutdoorAccountingHelper.
 */
using System.Net;
using CYNOVIK.MasterData.BL.Common.BuildingBlocks;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Additionalfield;
using CYNOVIK.MasterData.BL.Features.V0.Employee;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Views.Contracts;
using CYNOVIK.MasterData.BL.Infrastructure.Zeit.Features.V0.Setup.Zusfelder.Typ;
using CYNOVIK.MasterData.BL.Infrastructure.ZusFelder;
using JalraRo.Radix.Const;
using Microsoft.EntityFrameworkCore;
using JalraRo.Core.Base.Common;
using System.Data;
using RadixEntityframework.Database;
using CYNOVIK.MasterData.BL.Infrastructure.Zeit.Features.V0.Timetracking.Accountstatement.Accountingsheet;
using CYNOVIK.MasterData.BL.Exceptions;

namespace CYNOVIK.MasterData.BL.Common.Helpers
{
    /// <summary>
    /// Holds no state of its own; every query runs on the contexts passed in by the caller.
    /// </summary>
    public static class AdditionalfieldHelper
    {

        /// <summary>
        /// Maps each employee in employeeIds to an EmployeeDto for the employee referenced by that
        /// employee's value of additionalfieldDefinitionId. Employees with no stored value for that
        /// definition and language are absent from the result.
        /// </summary>
        public static async Task<Dictionary<string, EmployeeDto>> GetAdditionalfieldEmployeeDictAsync(List<string> employeeIds, string additionalfieldDefinitionId, UserLanguage language, ViewContext viewContext)
        {
            // Rows match when their trimmed Sprid equals the trimmed, upper-cased sprID, so a
            // stored code with trailing spaces still matches.
            string sprID = CommonHelper.GetRadixSprId(language);

            // The key is the source employee id; the value holds only the referenced id, taken
            // from Zusfeldzeichen. ToDictionaryAsync throws if one employee has two matching rows.
            Dictionary<string, EmployeeDto> additionalfieldEmployeeIdDict = await viewContext.ViewZusatzfelder
                .Where(q =>
                        employeeIds.Contains(q.Mitarbid) &&
                        q.Zusfelddefid == additionalfieldDefinitionId &&
                        q.Sprid.Trim() == sprID.Trim().ToUpper())
                .Select(q => new
                {
                    id = q.Mitarbid,
                    data = new EmployeeDto()
                    {
                        Id = q.Zusfeldzeichen
                    }
                })
                .ToDictionaryAsync(q => q.id, q => q.data);

            // Distinct means each referenced employee is fetched once, even when several source
            // employees point at the same one.
            List<string> additionalfieldEmployeeIds = additionalfieldEmployeeIdDict.Select(q => q.Value.Id).Distinct().ToList();

            // Builds a lookup from referenced employee id to full details, with the email text
            // converted through EmailHelper.ValueToEmailList. Duplicate Mitarbid rows in the view
            // would make ToDictionaryAsync throw.
            Dictionary<string, EmployeeDto> additionalfiedEmployeeIdDict = await viewContext.ViewMitarbeiter
                .Where(q => additionalfieldEmployeeIds.Contains(q.Mitarbid))
                .Select(q => new
                {
                    Mitarbid = q.Mitarbid,
                    data = new EmployeeDto()
                    {
                        Id = q.Mitarbid,
                        FirstName = q.Mitarbvorname,
                        LastName = q.Mitarbnachname,
                        Code = q.Mitarbkode,
                        Email = EmailHelper.ValueToEmailList(q.Adremail)
                    }
                })
                .ToDictionaryAsync(q => q.Mitarbid, q => q.data);


            // Copies details into the first dictionary's DTOs in place and leaves Id as the
            // referenced id. The result therefore describes the referenced employee under the
            // source employee's key. Referenced ids missing from ViewMitarbeiter skip the copy and
            // keep only Id.
            foreach (var employee in additionalfieldEmployeeIdDict)
            {
                if (additionalfiedEmployeeIdDict.TryGetValue(employee.Value.Id, out var externalEmployee))
                {
                    employee.Value.Code = externalEmployee.Code;
                    employee.Value.FirstName = externalEmployee.FirstName;
                    employee.Value.LastName = externalEmployee.LastName;
                    employee.Value.Email = externalEmployee.Email;
                }
            }
            return additionalfieldEmployeeIdDict;
        }

        /// <summary>
        /// Returns one AdditionalfieldDto per definition in defIds that belongs to firmaId and has
        /// type typ, filled from the stored values of the employees in fkIds. LOHNLIST DTOs are
        /// appended as their rows appear. With empty defIds the list is empty; with empty fkIds the
        /// DTOs carry only definition data.
        /// </summary>
        public static async Task<List<AdditionalfieldDto>> GetAdditionalfieldEmployeeDictAsync(string firmaId, AdditionalfieldType typ, List<string> defIds, List<string> fkIds, MasterDataContextReadOnly masterDataContextReadOnly, MasterDataContext masterDataContext, IPackRtf packRtf)
        {
            // Maps employee id to employee code for fkIds. It is used only by the EMPLOYEE case,
            // so a referenced employee resolves to a code only if it is itself in fkIds.
            var dicts = await masterDataContextReadOnly.ViewMitarbeiter
                .Where(q => fkIds.Contains(q.Mitarbid))
                .Select(q => new { id = q.Mitarbid, code = q.Mitarbkode }).ToDictionaryAsync(q => q.id, q => q.code);

            List<AdditionalfieldDto> res = new List<AdditionalfieldDto>();

            // Language id of the default language; every label subquery below orders it first.
            string defaultLang = packRtf.GetLanguage(packRtf.GetDefaultLanguage()).Sprid;

            // Each definition carries its labels in all languages, with the default-language label
            // first. For labels in languages A (default) and B, the order is A, B, and
            // FirstOrDefault below picks A. When the default language has no label, it falls back
            // to another language.
            var defs = await masterDataContextReadOnly.ViewZusatzfelderDef
                .Where(q => q.Firmaid == firmaId)
                .Where(q => defIds.Contains(q.Zusfelddefid))
                .Where(q => q.Typ == (int)typ)
                .Select(
                    q => new
                    {
                        Zusfelddefid = q.Zusfelddefid,
                        Typ = q.Typ,
                        Mitarbeiteranzeigen = q.Mitarbeiteranzeigen,
                        Darfmitarbeiterbearbeiten = q.Darfmitarbeiterbearbeiten,
                        Darfsupervisorbearbeiten = q.Darfsupervisorbearbeiten,
                        dict = masterDataContextReadOnly.ViewZusatzfelderDefs
                            .Where(r => r.Firmaid == firmaId && r.Zusfelddefid == q.Zusfelddefid)
                            .Select(r => new
                            {
                                Value = r.Bezeichnung,
                                Language = r.Sprid
                            }).OrderBy(q => q.Language == defaultLang ? 0 : 1).ToList()
                    })
                .ToListAsync();

            foreach (var item in defs)
            {
                // Value starts as the definition's label. The switch below replaces it for scalar,
                // single-selection and employee rows, so definitions without stored rows, and
                // MULTI_SELECTION, VALUELIST and LOHNSTAMM rows, keep the label.
                AdditionalfieldDto dto = new()
                {
                    Id = item.Zusfelddefid,
                    Value = item.dict.Select(r => r.Value).FirstOrDefault(),
                    Type = item.Typ,
                    PrintInPayroll = item.Mitarbeiteranzeigen == 1
                };

                // LOHNLIST definitions never take their edit flags from the definition.
                if (item.Typ != (int)AdditionalfieldType.LOHNLIST)
                {
                    dto.AllowEdit = item.Darfmitarbeiterbearbeiten == 1;
                    dto.AllowSupervisorEdit = item.Darfsupervisorbearbeiten == 1;
                }

                res.Add(dto);
            }

            // Same default-language lookup as defaultLang, used for labels in the value query and
            // the LOHNSTAMM case.
            string spridDef = packRtf.GetLanguage(packRtf.GetDefaultLanguage()).Sprid;
            // Reads the stored values for the given employees, definitions and type, streamed
            // rather than loaded at once. Null numbers become 0, and bool_True is true only when
            // Zusfeldbool1 is 1.
            var zusfelder = await masterDataContextReadOnly.ViewZusatzfelder
                .Where(q => fkIds.Contains(q.Mitarbid))
                .Where(q => defIds.Contains(q.Zusfelddefid))
                .Where(q => q.Typ == (int)typ)
                .Select(q => new
                {
                    Zusfelddefid = q.Zusfelddefid,
                    Preview = masterDataContextReadOnly.ViewZusatzfelderDefs
                        .Where(r => r.Firmaid == firmaId && r.Zusfelddefid == q.Zusfelddefid)
                        .Select(r => new { Value = r.Bezeichnung, Language = r.Sprid })
                        .OrderBy(r => r.Language == spridDef ? 0 : 1)
                        .Select(r => r.Value)
                        .FirstOrDefault(),

                    Type = q.Typ,
                    Value = q.Zusfeldzeichen,

                    String = q.Zusfeldvarchar,
                    Memo = q.Zusfeldmemo,
                    Int = q.Zusfeldnummer == null ? 0 : q.Zusfeldnummer,
                    Int2 = q.Zusfeldnr2 == null ? 0 : q.Zusfeldnr2,
                    Int3 = q.Zusfeldnr3 == null ? 0 : q.Zusfeldnr3,
                    Decimal = q.Zusfeldnr10 == null ? 0 : q.Zusfeldnr10,
                    Date = q.Zusfeldzeitpunkt,
                    bool_True = q.Zusfeldbool1 == 1,
                    Lohnart = q.Zusfelderlohnart,
                    Lohnstamm = q.Zusfeldlohnstamm,
                    Mitarbid = q.Mitarbid,

                })
                .AsAsyncEnumerable();

            // Rows are applied in stream order to the single DTO of their definition. With several
            // employees in fkIds, a later row overwrites the Value and IsValid set by an earlier
            // one.
            await foreach (var item in zusfelder)
            {
                // raw gathers a display text for the current row and starts empty for each row.
                string raw = null;

                // Matches by definition id only; res holds one DTO per definition, plus any
                // LOHNLIST DTO added by an earlier row.
                var res2 = res.Where(q => q.Id == item.Zusfelddefid).FirstOrDefault();
                if (res2 != null)
                {

                    switch (item.Type)
                    {
                        case (int)AdditionalfieldType.STRING:

                            res2.Value = item.String;
                            res2.IsValid = true;
                            raw = res2.Value;

                            break;

                        case (int)AdditionalfieldType.MEMO:

                            res2.Value = item.Memo;
                            res2.IsValid = true;
                            raw = res2.Value;

                            break;

                        // Int, Int2, Int3 and Decimal were mapped to 0 when null, so a missing
                        // number shows as "0" rather than as no value.
                        case (int)AdditionalfieldType.INT:

                            res2.Value = item.Int.ToString();
                            res2.IsValid = true;
                            raw = res2.Value;

                            break;

                        case (int)AdditionalfieldType.INT2:

                            res2.Value = item.Int2.ToString();
                            res2.IsValid = true;
                            raw = res2.Value;

                            break;

                        case (int)AdditionalfieldType.INT3:

                            res2.Value = item.Int3.ToString();
                            res2.IsValid = true;
                            raw = res2.Value;

                            break;

                        case (int)AdditionalfieldType.DECIMAL:

                            res2.Value = item.Decimal.ToString();
                            res2.IsValid = true;
                            raw = res2.Value;

                            break;

                        case (int)AdditionalfieldType.DATE:

                            // A missing date leaves Value null, which later marks an editable
                            // field as map-editable instead of looking up a document.
                            res2.Value = item.Date?.ToString();
                            res2.IsValid = true;
                            raw = res2.Value;

                            break;

                        case (int)AdditionalfieldType.SINGLE_SELECTION:

                            // The field is valid when any selection carries the stored value. That
                            // selection is marked only when exactly one matches, so duplicate
                            // values in Selections leave all of them unmarked while the field
                            // stays valid.
                            bool isValid = res2.Selections.Where(q => q.Value == item.Value).Count() > 0;

                            res2.Value = item.Value;
                            res2.IsValid = isValid;

                            if (res2.Selections.Where(q => q.Value == item.Value).Count() == 1)
                            {
                                res2.Selections.Where(q => q.Value == item.Value).FirstOrDefault().IsSelected = true;
                                raw = res2.Selections.Where(q => q.Value == item.Value).FirstOrDefault().Text;
                            }

                            break;

                        case (int)AdditionalfieldType.MULTI_SELECTION:

                            // Each row of a multi-selection adds its value to Values once;
                            // repeated values are not added again.
                            if (!res2.Values.Where(q => q == item.Value).Any())
                                res2.Values.Add(item.Value);

                            // Marks the matching selection; a value with no selection stays in
                            // Values but marks nothing.
                            var selection = res2.Selections.FirstOrDefault(q => q.Value == item.Value);
                            if (selection != null)
                            {
                                selection.IsSelected = true;

                                if (string.IsNullOrWhiteSpace(raw))
                                    raw = selection.Text;
                                else
                                    raw = $"{raw}, {selection.Text}";
                            }

                            break;

                        case (int)AdditionalfieldType.VALUELIST:

                            // The wage type id comes from Zusfelderlohnart, trimmed. A null
                            // Lohnart gives a null ValueId, and no group row matches.
                            res2.ValueId = item.Lohnart?.Trim();

                            // Looks up the first- and second-level accounting groups of that wage
                            // type within the KERNMONAT_STUNDEN group on the writable context.
                            // Both groups stay null when no row matches.
                            var accountingPart = masterDataContext.LohndatenLohnart
                                .Where(r => r.Firmaid == firmaId && r.Lodlohnartgrp == "KERNMONAT_STUNDEN" && r.Lodlohnartid == res2.ValueId)
                                .Select(r => new
                                {
                                    Group1 = r.Lodlohnartlohnartgrp1,
                                    Group2 = r.Lodlohnartlohnartgrp2
                                })
                                .FirstOrDefault();

                            res2.AccountingGroupFirstLevel = accountingPart?.Group1?.Trim();
                            res2.AccountingGroupSecondLevel = accountingPart?.Group2?.Trim();

                            // Reads the Zusfeldlohnstammid of this employee's row for the
                            // definition; it is appended to raw when non-empty.
                            string identVl = await masterDataContextReadOnly.ViewZusatzfelder
                         .Where(q => q.Firmaid == firmaId && q.Typ == item.Type && q.Mitarbid == item.Mitarbid && q.Zusfelddefid == res2.Id)
                         .Select(q => q.Zusfeldlohnstammid).FirstOrDefaultAsync();

                            string sprid = packRtf.GetLanguage(packRtf.GetDefaultLanguage()).Sprid;

                            raw = await masterDataContextReadOnly.ViewZusatzfelderDefs
                            .Where(q => q.Firmaid == firmaId)
                            .Where(q => q.Zusfelddefid == item.Zusfelddefid)
                            .Select(r => new { Value = r.Bezeichnung, Language = r.Sprid })
                            .OrderBy(q => q.Language == sprid ? 0 : 1)
                            .Select(q => q.Value)
                            .FirstOrDefaultAsync();

                            // Null parts concatenate as empty strings, so a missing label gives "
                            // W V".
                            raw += " " + item.Lohnart + " " + item.Value;

                            if (identVl != null && identVl != "")
                            {
                                raw += " " + identVl;
                            }



                            break;

                        case (int)AdditionalfieldType.LOHNSTAMM:

                            // Owner of the payroll master item referenced by Zusfeldlohnstamm; it
                            // is appended to raw when non-empty.
                            string ident = await masterDataContextReadOnly.ViewLohndatenstamm
                                .Where(q => q.Firmaid == firmaId &&
                                            q.Lodlohnstammitemid == item.Lohnstamm)
                                .Select(q => q.Lodlohnstammitemowner)
                                .FirstOrDefaultAsync();

                            // Label of the master item in the default language. raw reads "label
                            // item owner", or starts with a space when no label exists.
                            raw = masterDataContext.LohndatenLohnstamm
                                .Where(q => q.Sprid == spridDef && q.Lodlohnstammitemlsiid == item.Lohnstamm)
                                .Select(q => q.Lodlohnstammitembezeichnung)
                                .FirstOrDefault();

                            raw += " " + item.Lohnstamm;

                            if (ident != null && ident != "")
                                raw += " " + ident;

                            break;

                        case (int)AdditionalfieldType.BOOL_1:

                            // bool.ToString yields "True" or "False".
                            res2.Value = item.bool_True.ToString();
                            res2.IsValid = true;
                            raw = res2.Value;
                            break;

                        case (int)AdditionalfieldType.EMPLOYEE:

                            res2.Value = item.Value;
                            // Value holds the referenced employee id. The field is valid only when
                            // that id is non-blank and resolves to a code in dicts, and raw
                            // becomes that code.
                            string code = item.Value != null && dicts.TryGetValue(item.Value, out var foundCode) ? foundCode : null;
                            res2.IsValid = !string.IsNullOrWhiteSpace(res2.Value) &&
                                            !string.IsNullOrWhiteSpace(code);

                            raw = code;

                            break;

                        default:

                            // Types without a case, including LOHNLIST definitions already in res,
                            // only get IsValid false.
                            res2.IsValid = false;
                            break;
                    }
                    // Document handling applies only to editable fields that are not LOHNLIST.
                    if (res2.Type != (int)AdditionalfieldType.LOHNLIST)
                    {
                        if (res2.AllowEdit && res2.Value != null)
                        {

                            string filePath = null;
                            // packRtf reports the file path through the callback. The DTO gets a
                            // document only when the call returns true, and the path is
                            // URL-encoded with WebUtility.
                            if (await packRtf.AdditionalfieldValueToFilepathAsync(masterDataContextReadOnly, firmaId, item.Mitarbid, item.Zusfelddefid, uri => filePath = uri))
                            {
                                res2.AllowDocument = true;
                                res2.Document = WebUtility.UrlEncode(filePath);
                            }

                        }
                        // An editable field without a value gets no document and is flagged
                        // MapEditable.
                        if (res2.AllowEdit && res2.Value == null)
                        {
                            res2.Document = "";
                            res2.AllowDocument = false;
                            res2.MapEditable = true;
                        }
                    }
                }
                else if (item.Type == (int)AdditionalfieldType.LOHNLIST)
                {

                    // Reached only when no DTO exists for the definition yet; rows without a fixed
                    // LOHNLIST definition are skipped. Once a DTO is added here, later rows of the
                    // same definition find it in res and take the switch's default case.
                    var lohnlistenfixDef = masterDataContext.ZusatzfelderLohnlistenfixDef.FirstOrDefault(q => q.Zusfelddefid == item.Zusfelddefid);

                    if (lohnlistenfixDef != null)
                    {
                        AdditionalfieldDto additionalfieldDto = new AdditionalfieldDto()
                        {
                            Id = item.Zusfelddefid,
                            Type = (int)AdditionalfieldType.LOHNLIST,
                            PrintInPayroll = lohnlistenfixDef.Mitarbeiteranzeigen == 1
                        };

                        res.Add(additionalfieldDto);
                        res2 = additionalfieldDto;
                    }
                    else
                    {
                        continue;
                    }

                    // Reiid values linked to this employee, definition and type. The database
                    // query runs once at the await, and select only projects the loaded list.
                    var resveIds =
                    from rei in await masterDataContextReadOnly.ZusatzfelderReidlohn
                                .Where(q => q.Firmaid == firmaId &&
                                            q.Mitarbid == item.Mitarbid &&
                                            q.Zusfelddefid == item.Zusfelddefid &&
                                            q.Typ == (int)item.Type)
                                .Select(q => new
                                {
                                    Reiid = q.Reiid
                                })
                                .ToListAsync()
                    select rei.Reiid;

                    // Loads the fixed accounting material, with the flag set to true and today's
                    // date passed as both date arguments. Each element is cast to
                    // OutdoorAccountingListFixDto, which throws InvalidCastException for any other
                    // element type.
                    foreach (var li in OutdoorAccountingHelper.GetAccountingMaterial(
                                masterDataContextReadOnly, item.Mitarbid,
                                true,
                                DateTime.Now.Date,
                                DateTime.Now.Date,
                                firmaId,
                                resveIds.ToList()))
                    {
                        var lohnlist = (OutdoorAccountingListFixDto)li;

                        // StampInPayrollMaintenance is 1 only when EMBTCODE is "STAM". A null
                        // REIID becomes "", and Convert.ToInt32 turns a null WAGCODEKIND into 0.
                        res2.AccountingDataFix.Add(new AdditionalfieldAccountingDataDto()
                        {

                            PostValue = lohnlist.VALUE?.Trim(),
                            WorkdataId = lohnlist.REIID?.Trim() ?? "",
                            StampInPayrollMaintenance = lohnlist.EMBTCODE == "STAM" ? 1 : 0,

                            AccountingGroupFirstLevel = lohnlist.GRP1,
                            AccountingGroupSecondLevel = lohnlist.GRP2,
                            ReferenceDate = lohnlist.REFDAT,
                            Quantity = lohnlist.QTY,
                            PostId = lohnlist.PSTID,

                            EntitlementTypeId = lohnlist.TYPID,
                            ValueListId = lohnlist.LST,

                            WageCodeKind = Convert.ToInt32(lohnlist.WAGCODEKIND),

                            AccountingTimestamp = lohnlist.BOOKINGDATETIME
                        });
                    }

                    // Same Reiid query as above, run again for the non-fixed material.
                    var resveIds2 =
                    from rei in await masterDataContextReadOnly.ZusatzfelderReidlohn
                                .Where(q => q.Firmaid == firmaId &&
                                            q.Mitarbid == item.Mitarbid &&
                                            q.Zusfelddefid == item.Zusfelddefid &&
                                            q.Typ == (int)item.Type)
                                .Select(q => new
                                {
                                    Reiid = q.Reiid
                                })
                                .ToListAsync()
                    select rei.Reiid;

                    string defaultLanguage = packRtf.GetLanguage(packRtf.GetDefaultLanguage()).Sprid;

                    // Non-fixed material (flag false) for the same day, mapped through the
                    // AdditionalfieldAccountingDataDto constructor.
                    res2.AccountingData = (
                        from material in OutdoorAccountingHelper.GetAccountingMaterial(
                            masterDataContextReadOnly,
                            item.Mitarbid,
                            false,
                            DateTime.Now.Date,
                            DateTime.Now.Date,
                            firmaId,
                            resveIds2.ToList())
                        select new AdditionalfieldAccountingDataDto(material)
                    ).ToList();

                    // Each entry's ValueListId names another definition, whose label (default
                    // language first) becomes ValueListDescription. If that definition doesn't
                    // exist, the description is left unchanged; if it exists without labels, the
                    // description is set to null.
                    foreach (var accData in res2.AccountingData)
                    {
                        form_2localised2Dto localised = await masterDataContextReadOnly.ViewZusatzfelderDef
                              .Where(q => q.Firmaid == firmaId && q.Zusfelddefid == accData.ValueListId)
                              .Select(q => new
                              {
                                  Dict = masterDataContextReadOnly.ViewZusatzfelderDefs
                                      .Where(r =>
                                          r.Firmaid == firmaId &&
                                          r.Zusfelddefid == q.Zusfelddefid)
                                      .Select(r => new { Value = r.Bezeichnung, Language = r.Sprid })
                                      .OrderBy(r => r.Language == defaultLanguage ? 0 : 1)
                                      .Select(r => r.Value)
                                      .FirstOrDefault(),
                              })
                              .Select(q => new form_2localised2Dto() { localisedString = q.Dict })
                              .FirstOrDefaultAsync();

                        if (localised != null)
                        {
                            accData.ValueListDescription = localised.localisedString;
                        }
                    }

                    // Third read of the same Reiid list, feeding AccountingDataValueLists.
                    var resveIds3 =
                    from rei in await masterDataContextReadOnly.ZusatzfelderReidlohn
                                .Where(q => q.Firmaid == firmaId &&
                                            q.Mitarbid == item.Mitarbid &&
                                            q.Zusfelddefid == item.Zusfelddefid &&
                                            q.Typ == (int)item.Type)
                                .Select(q => new
                                {
                                    Reiid = q.Reiid
                                })
                                .ToListAsync()
                    select rei.Reiid;

                    // Same call and arguments as for AccountingData, so both lists are built from
                    // the same material parameters.
                    res2.AccountingDataValueLists = await
                    (from valueLists in OutdoorAccountingHelper.GetAccountingMaterial(
                        masterDataContextReadOnly,
                        item.Mitarbid,
                        false,
                        DateTime.Now.Date,
                        DateTime.Now.Date,
                        firmaId,
                        resveIds3.ToList())
                     select new AdditionalfieldAccountingDataDto(valueLists)).ToListAsync();

                    // Same label lookup as for AccountingData, applied to the value-list entries.
                    foreach (var accData in res2.AccountingDataValueLists)
                    {
                        form_2localised2Dto localised = await masterDataContextReadOnly.ViewZusatzfelderDef
                              .Where(q => q.Firmaid == firmaId && q.Zusfelddefid == accData.ValueListId)
                              .Select(q => new
                              {
                                  Dict = masterDataContextReadOnly.ViewZusatzfelderDefs
                                      .Where(r =>
                                          r.Firmaid == firmaId &&
                                          r.Zusfelddefid == q.Zusfelddefid)
                                      .Select(r => new { Value = r.Bezeichnung, Language = r.Sprid })
                                      .OrderBy(r => r.Language == defaultLanguage ? 0 : 1)
                                      .Select(r => r.Value)
                                      .FirstOrDefault(),
                              })
                              .Select(q => new form_2localised2Dto() { localisedString = q.Dict })
                              .FirstOrDefaultAsync();

                        if (localised != null)
                        {
                            accData.ValueListDescription = localised.localisedString;
                        }
                    }
                }
            }
            // Definition DTOs come first, in the order the definition query returned them,
            // followed by LOHNLIST DTOs in the order their first row was streamed.
            return res;
        }
    }

}
