using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using JalraRo.Infrastructure.Extensions;
using CYNOVIK.MasterData.BL.Features.V0.Employee;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using Infrastructure.Persistence.Oracle.Repository;
using IM.Radix.Persistence.Oracle.MasterData;
using JalraRo.Core.Base.Common;
using JalraRo.Core.Base.Model;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Commands.V0.Additionalfield;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Additionalfield;
using Contact = CYNOVIK.MasterData.BL.Infrastructure.Contact.Contact;
using Adresse = CYNOVIK.MasterData.BL.Infrastructure.Contact.Adresse;
using ContactAdresse = CYNOVIK.MasterData.BL.Infrastructure.Contact.ContactAdresse;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static partial class AdditionalfieldHelper
{
    private class TransformZusatzFeld
    {
        public string? FkId { get; set; }

        public ZusatzFelderDb? Data { get; set; }
    }

    private class FKProperty(
        Expression<Func<ZusatzFelderDb, TransformZusatzFeld>> selectExpression,
        Action<ZusatzFelderDb, string?> write
    )
    {
        public Expression<Func<ZusatzFelderDb, TransformZusatzFeld>> SelectExpression { get; set; } = selectExpression;
        public Action<ZusatzFelderDb, string?> Write { get; set; } = write;
    }

    public static async Task<Dictionary<string, EmployeeDto>> GetEmployee(
        List<string?> employeeIds,
        string additionalfieldDefinitionId,
        UserLanguage language,
        ViewContext? viewContext
    )
    {
        var sprID = LanguageHelper.GetSpracheDe();

        var result = employeeIds.AsEnumerable()
            .Select(id => new { id, data = InMethodenHelper.SelectMitarbeiterInfo(id, sprID) })
            .ToDictionary(q => q.id!, q => q.data);
        return result;
    }

    private static ZusatzFelderDefDb? GetZusatzFelderDefDb(
        UserLanguage language,
        string firmaId,
        int customType,
        DateTime now,
        decimal parentId,
        bool onlyActive
    )
    {
        const int SPRACHE_DE = 1;

        var zusatzFelderDefDbWithTextQuery =
            from a in MWContext.Context.ZusatzFelderDefs
            from t in MWContext.Context.FirmaZusatzFelderDefs
                .Where(e => a.ZusatzDef == e.ZusatzDef && e.FirmaID == firmaId && e.Typ == customType)
                .DefaultIfEmpty()
            from z in MWContext.Context.ZusatzFelderDefTexts
                .Where(d => d.ZusatzDef == a.ZusatzDef && d.SprachID == SPRACHE_DE)
                .DefaultIfEmpty()
            where a.PersonalBer == parentId
            where !onlyActive || a.Aktiv == 1
            select new
            {
                a.Name,
                a.ZusatzDef,
                a.RadixTyp,
                a.PersonalBer,
                a.Aktiv,
                a.Lfd,
                a.Typ,
                z.KeyWide,
                t.FirmaId,
                t.Aktiv2,
                t.AusMenuAusblenden,
                t.AutoUpdate,
                t.FestSperren,
                WvUse = t.WvUse,
                ScriptDialog = t.ScriptDialog,
                f = t.AdfeldDef == null
                    ? a.AdfeldDef!
                    : a.AdfeldDef!.Where(q =>
                        (!q.GueltigAb.HasValue || q.GueltigAb.Value <= now) &&
                        (!q.GueltigBis.HasValue || q.GueltigBis.Value > now) &&
                        (t.UeberschreibungZulaessig == null || q.DefaultVerwendenFlag == 1))
            };

        var zusatzFelderDefDbWithText = from q in zusatzFelderDefDbWithTextQuery
            select new ZusatzFelderDefDb
            {
                Name = q.KeyWide ?? q.Name,
                ZusatzDef = q.ZusatzDef,
                RadixTyp = q.RadixTyp,
                ParentId = q.PersonalBer,
                Aktiv = q.Aktiv,
                Lfd = q.Lfd,
                Typ = customType == 0 ? q.Typ : q.FirmaId == null ? q.Typ : customType,
                FirmaId = q.FirmaId,
                Aktiv2 = q.Aktiv2,
                AusMenuAusblenden = q.AusMenuAusblenden,
                AutoUpdate = q.AutoUpdate,
                FestSperren = q.FestSperren,
                WvUse = q.WvUse,
                ScriptDialog = q.ScriptDialog,
                ZusatzDefOpt = q.f.Select(z => z.ZusatzDefOpt).FirstOrDefault(),
                Option = q.f.Select(z => z.Option).FirstOrDefault(),
                Wert = q.ZusatzDef.StartsWith("KUNDBV") || q.ZusatzDef.StartsWith("ARTBV") ||
                       q.ZusatzDef.StartsWith("QUALITY") || q.ZusatzDef.StartsWith("KALK") ||
                       q.ZusatzDef.StartsWith("KMP")
                    ? q.f.Select(z => z.EigeneWerte).FirstOrDefault()
                    : q.f.Select(z => z.WerteListe).FirstOrDefault(),
                Mandatory = q.f.Select(z => z.Mandatory).FirstOrDefault(),
                EigeneWerteListe = q.f.Select(z => z.EigeneWerteListe).FirstOrDefault(),
                KeyWide = q.KeyWide
            };

        return zusatzFelderDefDbWithText.FirstOrDefault();
    }

    public static async Task<IList<Features.V0.Additionalfield.AdditionalfieldDto>> GetAdditionalFields(
        int customType,
        decimal parentId,
        string? firmaId,
        UserLanguage language,
        bool onlyActive,
        bool onlyNotDefault,
        decimal? defaultKmpId,
        decimal? defaultPrjId,
        ViewContext viewContext
    )
    {
        var zusatzfelderDef = await GetZusatzfelderDefDb(firmaId!, customType, parentId, onlyActive, language);
        var result = new List<Features.V0.Additionalfield.AdditionalfieldDto>();

        foreach (var item in zusatzfelderDef.Where(item => !onlyActive || item.Aktiv != 0))
        {
            var custom = new Features.V0.Additionalfield.AdditionalfieldDto(customType, item, false);

            if (onlyNotDefault && item.ZusatzDefOpt is 0 or 1 or 3)
            {
                custom.SetNotDefault(defaultKmpId, defaultPrjId);
            }

            var lineView = await MasterDataRepository.LineViewGetAsync(custom.Id!);

            // Begin Kalkulationszeilen
            decimal dZusatzFelderDefLgID = decimal.TryParse(custom.Id!, out var zusatzFeldDefLglD) ? zusatzFeldDefLglD : -1;

            if (dZusatzFelderDefLgID != -1)
            {
                var zusatzfeldDefDb = MWContext.Context.ZusatzFelderDefs
                    .FirstOrDefault(items => items.Lg == dZusatzFelderDefLgID);

                if (zusatzfeldDefDb is { BeiZeile: 1 })
                {
                    lineView = await MasterDataRepository.LineViewGetAsync(zusatzfeldDefDb.LgLink.ToString());
                    custom.HasLan = false;
                    custom.ZusatzDefOpt = (int)AdditionalfieldOptionType.EqualToLine;
                    custom.Lgbez = lineView?.Lgbez;
                }
            }

            // End Kalkulationszeilen

            if (lineView is null)
            {
                result.Add(custom);
                continue;
            }

            custom.LineViewPart = lineView.Name;
            custom.LineViewPartName = lineView.Lgbez;

            custom.KeyColumnPart = lineView.PartPrimary
                .Select(model => model.Field).ToArray();

            var keyValues = custom.KeyColumnPart
                .Select(pk => new
                {
                    pk,
                    val = viewContext.GetViewValue(pk)
                }).Where(a => !string.IsNullOrEmpty(a.val))
                .ToArray();

            custom.InitialValueParts = custom.KeyColumnPart.Select(pk => viewContext.GetViewValue(pk)).ToArray()!;
            var comp = lineView.PartPrimary.Select(a => a.Field);
            custom.PrimaryPartKeyWhereClause = comp.Select((t, i) => $"{t}='{custom.InitialValueParts[i]?.Replace("'", "''")}'")
                .JoinStrings(" AND ");
            keyValues.ForEach(a =>
                custom.PrimaryPartKeys.Add(a.pk, a.val));
            if (custom.InitialValueParts.Length > 0)
            {
                custom.AusgewaehlterWert = custom.InitialValueParts[0];
            }

            var keyToValueParts = string.Join("&", custom.KeyColumnPart.Select(t => t));

            custom.PrimaryPartInserted = custom.KeyColumnPart.Length == 1
                ? $"var ret = model.ORs.OrInsert(null, '{lineView.Name}', cast({custom.InitialValueParts[0]} as integer)); model.ORs.{lineView.Name}Upd(ret, null, {{ {custom.PartPrimary.Name_.Replace("#WERT#", "${event.target.value}")} }}, onLookupSave);"
                : $"var ret = model.ORs.OrInsert(null, '{lineView.Name}', {{_composite_: '{keyToValueParts.Replace("&", ",")}'}}); model.ORs.{lineView.Name}Upd(ret, null, {{ {custom.PartPrimary.Name_.Replace("#WERT#", "${event.target.value}")} }}, onLookupSave); ";

            result.Add(custom);
        }

        if (firmaId == null)
        {
            // Ermittlung der Firmen id, die in den Lagerbuchungen hinterlegt ist
            var q = from buchdb in MWContext.Context.LgBuchungDbs
                from artdb in MWContext.Context.ArtDbs.Where(e => e.Artikel!.Value == buchdb.ArtikelId)
                    .DefaultIfEmpty()
                from bereichdb in MWContext.Context.BereichDbs.Where(e => artdb.BereichId!.Value == e.Bereich.Value)
                    .DefaultIfEmpty()
                select bereichdb;
            var bereichdb = q.FirstOrDefault();
            firmaId = bereichdb?.FirmaId;
        }

        // Query: Wenn eine Firma zugeordnet ist, dann BLOB-/RTF-Zusatzfelder von AWV laden (gehoert zum Artikel)
        var query = from zfdefdb in MWContext.Context.ZusatzFelderDefs.Where(e => e.PersonalBer == firmaId)
            select new
            {
                zfdefdb
            };

        if (firmaId != null && query.Any())
        {
            foreach (var obj in query)
            {
                if (obj.zfdefdb?.RadixTyp == AdditionalfieldRadixType.Rtf
                    || obj.zfdefdb?.RadixTyp == AdditionalfieldRadixType.Blob
                   )
                {
                    var custom = new Features.V0.Additionalfield.AdditionalfieldDto(customType, obj.zfdefdb, true);
                    result.Add(custom);
                }
            }
        }

        return result;
    }

    /// <summary>
    ///     Get custom additional fields by firma id and custom type
    /// </summary>
    public static async Task<IList<ZusatzFelderDefDb>> GetZusatzfelderDefDb(string firmaId,
        int typ)
    {
        var typeList = CustomTypeList(typ);

        var query =
            from zusatzfelderDef in MWContext.Context.ZusatzFelderDefs
            from firmaZusatzFelderDef in MWContext.Context.FirmaZusatzFelderDefs
                .Where(e => e.ZusatzDef == zusatzfelderDef.ZusatzDef && e.FirmaID == firmaId && typeList.Contains(e.Typ))
                .DefaultIfEmpty()
            where zusatzfelderDef.PersonalBer == typ
            select new
            {
                zusatzfelderDef.ZusatzDef,
                zusatzfelderDef.RadixTyp,
                zusatzfelderDef.PersonalBer,
                zusatzfelderDef.Aktiv,
                zusatzfelderDef.Lfd,
                zusatzfelderDef.Typ,
                firmaZusatzFelderDef.FirmaId,
                firmaZusatzFelderDef.Aktiv2,
                firmaZusatzFelderDef.AusMenuAusblenden,
                firmaZusatzFelderDef.AutoUpdate,
                firmaZusatzFelderDef.FestSperren,
                firmaZusatzFelderDef.WvUse,
                firmaZusatzFelderDef.ScriptDialog,
                KeyWide = firmaZusatzFelderDef.Name!
            };

        var result = await query.Select(q => new ZusatzFelderDefDb
        {
            Name = q.KeyWide,
            ZusatzDef = q.ZusatzDef,
            RadixTyp = q.RadixTyp,
            ParentId = q.PersonalBer,
            Aktiv = q.Aktiv,
            Lfd = q.Lfd,
            Typ = typ,
            FirmaId = q.FirmaId,
            Aktiv2 = q.Aktiv2,
            AusMenuAusblenden = q.AusMenuAusblenden,
            AutoUpdate = q.AutoUpdate,
            FestSperren = q.FestSperren,
            WvUse = q.WvUse,
            ScriptDialog = q.ScriptDialog,
            ZusatzDefOpt = (decimal?)null,
            Option = null,
            Wert = null,
            Mandatory = null,
            EigeneWerteListe = null
        }).ToListAsync();


        return result;
    }

    private static List<int> CustomTypeList(int typ)
    {
        var result = CustomType($"{typ}");
        return result is ","
            ? [0]
            : result.Split(',').Where(t => !string.IsNullOrEmpty(t)).Select(t => Convert.ToInt32(t))
            .ToList();
    }

    public static async Task AddaddtitionalfieldsAsync(
        this MasterData.BL.Features.V0.Additionalfield.AdditionalfieldDto additionalfield,
        string entityId,
        UserLanguage language, ViewContext viewContext
        , decimal zsffilter = 0
    )
    {
        var customs = new List<Features.V0.Additionalfield.AdditionalfieldDto>
        {
            additionalfield
        };
        var wvvalues = await MasterDataRepository.WVValuesGet(entityId);

        foreach (var custom in customs.Where(a => a.Typ != 3 || a.ZsffilterId == zsffilter))
        {
            custom.Value_ = "";
            custom.Changed = false;
            var columnValue = custom.ColumnValue;
            if (string.IsNullOrEmpty(columnValue)) continue;

            if (custom.DatabaseType == "BUTTON")
            {
                custom.Value_ = null;
                continue;
            }

            if (custom.ZusatzDefOpt == 2 || custom.ZusatzDefOpt == 3)
            {
                var defaultval = custom.Wert;

                if (defaultval != null)
                {
                    var mlch = MLChString.Create(defaultval);
                    var mlcharray = mlch.ToList().FirstOrDefault(s => s.Item1 == (int)language);
                    if (mlch.CannonicalString != "")
                        if (mlcharray != null)
                            custom.Value_ = mlcharray.Item2;
                }
            }

            switch (custom.DatabaseType)
            {
                case "RTF" or "BLOB":

                    var associations = await MasterDataRepository.FieldAssocGetAsync();
                    var assoc = associations.Find(a => a.Ref == custom.DefineTable);

                    if (assoc is null)
                    {
                        custom.Binary = [];
                        continue;
                    }

                    var list = MWContext.Context.Set<ZusatzFelderDb>().FromSqlInterpolated(
                        $"Select * from Zusatzfelder where ZSF_ID = {columnValue}"
                    ).ToList();

                    var binary = MasterDataRepository.BinaryGet(list[0], custom.Id!, assoc.IdFields);

                    custom.Binary = binary is null ? [] : binary.Select(t => (byte)t).ToArray();

                    break;
                case "FLOAT" or "INT":

                    if (decimal.TryParse(custom.ColumnValue, out var columnValueResult) && (columnValueResult <= 0))
                        custom.Value_ = "";
                    else if (!string.IsNullOrEmpty(custom.ColumnValue))
                        custom.Value_ = custom.ColumnValue;
                    break;
                default:
                    custom.Value_ = !string.IsNullOrEmpty(custom.ColumnValue) ? custom.ColumnValue : "";
                    break;
            }

            // Insuring that "" instead of "0" is given inside

            if (custom.ColumnValue == "0")
            {
                custom.Value_ = "";
            }

            if (custom.ColumnValue == "-1" && (custom.DatabaseType == "DATE" ||
                                               custom.DatabaseType == "CHAR"))
            {
                custom.Value_ = "";
            }

            if (custom.DatabaseType == "TIME")
            {
                custom.Value_ = custom.ColumnValue switch
                {
                    // Illegal cast for '' to float
                    "" or null => "",
                    // Correct meaning of 0 is 00:00:00 and code should return "" in this case (IMDEV-3086)
                    "0" => "",
                    _ => new DateTime(1970, 1, 1).AddHours(double.Parse(custom.ColumnValue)).ToShortTimeString()
                };
            }

            // Wertvorgabe
            if (custom.DatabaseType != "CHAR")
            {
                continue;
            }

            var wvcustom = wvvalues.FirstOrDefault(a => a.ZusatzFelderDefId == custom.Id);

            if (wvcustom is null)
            {
                continue;
            }

            custom.WvId = wvcustom.ZusatzFelderWv;
            custom.WvAutoFill = wvcustom.ZusatzFelderWv != -1.0m;
        }
    }

    public static async Task AddAdditionalFields(
        this MasterData.BL.Features.V0.Additionalfield.AdditionalfieldDto additionalfield,
        string entityId, UserLanguage language, ViewContext viewContext, decimal zsffilter = 0
    )
    {
        var customs = new List<Features.V0.Additionalfield.AdditionalfieldDto>
        {
            additionalfield
        };
        var wvvalues = await MasterDataRepository.WVValuesGet(entityId);

        foreach (var custom in customs.Where(a => a.Typ != 3 || a.ZsffilterId == zsffilter))
        {
            custom.Value_ = "";
            custom.Changed = false;
            var columnValue = custom.ColumnValue;
            if (string.IsNullOrEmpty(columnValue)) continue;

            if (custom.DatabaseType == "BUTTON")
            {
                custom.Value_ = null;
                continue;
            }

            if (custom.ZusatzDefOpt is 2 or 3)
            {
                var defaultval = custom.Wert;

                custom.Value_ = defaultval!.GetLocalizedValue((int)language, null);
            }

            switch (custom.DatabaseType)
            {
                case "RTF" or "BLOB":
                    var associations = await MasterDataRepository.FieldAssocGetAsync();
                    var assoc = associations.Find(a => a.Ref == custom.DefineTable);

                    if (assoc is null)
                    {
                        custom.Binary = [];
                        continue;
                    }

                    var list = MWContext.Context.Set<ZusatzFelderDb>()
                        .FromSqlInterpolated($"Select * from Zusatzfelder where ZSF_ID = {columnValue}")
                        .ToList();

                    var binary = MasterDataRepository.BinaryGet(list[0], custom.Id!, assoc.IdFields);

                    custom.Binary = binary is null ? [] : binary.Select(t => (byte)t).ToArray();

                    break;
                case "FLOAT" or "INT":
                    if (decimal.TryParse(custom.ColumnValue, out var columnValueResult) && (columnValueResult <= 0))
                        custom.Value_ = "";
                    else if (!string.IsNullOrEmpty(custom.ColumnValue))
                        custom.Value_ = custom.ColumnValue;
                    break;
                default:
                    custom.Value_ = !string.IsNullOrEmpty(custom.ColumnValue) ? custom.ColumnValue : "";
                    break;
            }

            // Insuring that "" instead of "0" is given inside

            if (custom.ColumnValue == "0")
            {
                custom.Value_ = "";
            }

            if (custom.ColumnValue == "-1" && (custom.DatabaseType == "DATE" ||
                                               custom.DatabaseType == "CHAR"))
            {
                custom.Value_ = "";
            }

            if (custom.DatabaseType == "TIME")
            {
                custom.Value_ = custom.ColumnValue switch
                {
                    // Illegal cast for '' to float
                    "" or null => "",
                    // Correct meaning of 0 is 00:00:00 and code should return "" in this case (IMDEV-3086)
                    "0" => "",
                    _ => new DateTime(1970, 1, 1).AddHours(double.Parse(custom.ColumnValue)).ToShortTimeString()
                };
            }

            // Wertvorgabe
            if (custom.DatabaseType != "CHAR")
            {
                continue;
            }

            var wvcustom = wvvalues.FirstOrDefault(a => a.ZusatzFelderDefId == custom.Id);

            if (wvcustom is null)
            {
                continue;
            }

            custom.WvId = wvcustom.ZusatzFelderWv;
            custom.WvAutoFill = wvcustom.ZusatzFelderWv != -1.0m;
        }
    }

    private static string CustomType(string typ)
    {
        var ret = "";

        switch (typ)
        {
            case "56":
            case "57":
                ret = "56,57";
                break;
            case "15":
            case "21":
            case "74":
                ret = "15,21,74";
                break;
            case "75":
            case "76":
                ret = "75,76";
                break;
            case "77":
            case "78":
                ret = "77,78";
                break;
            case "79":
            case "80":
                ret = "79,80";
                break;
            case "81":
            case "82":
                ret = "81,82";
                break;
            case "4":
            case "30":
            case "34":
            case "37":
            case "38":
            case "42":
            case "46":
            case "48":
            case "55":
            case "85":
            case "86":
            case "87":
            case "88":
            case "89":
                ret = "4,30,34,37,38,42,46,48,55,85,86,87,88,89";
                break;
            case "47":
            case "58":
            case "59":
            case "90":
            case "91":
            case "92":
            case "93":
            case "94":
            case "114":
            case "125":
            case "127":
            case "128":
                ret = "47,58,59,90,91,92,93,94,114,125,127,128";
                break;
            case "10":
            case "11":
            case "12":
            case "13":
            case "83":
                ret = "10,11,12,13,83";
                break;
            case "20":
            case "69":
            case "70":
                ret = "20,69,70";
                break;
            case "22":
            case "23":
            case "115":
            case "121":
                ret = "22,23,115,121";
                break;
            case "19":
            case "24":
            case "25":
            case "113":
            case "116":
                ret = "19,24,25,113,116";
                break;
            case "27":
            case "28":
            case "29":
                ret = "27,28,29";
                break;
            case "16":
            case "17":
                ret = "16,17";
                break;
            case "102":
            case "103":
                ret = "102,103";
                break;
            case "2":
            case "14":
            case "66":
            case "67":
            case "68":
            case "111":
            case "112":
                ret = "2,14,66,67,68,111,112";
                break;
            case "18":
            case "26":
            case "95":
                ret = "18,26,95";
                break;
            case "32":
            case "33":
            case "35":
            case "36":
            case "50":
            case "51":
                ret = "32,33,35,36,50,51";
                break;
            case "39":
            case "40":
            case "44":
                ret = "39,40,44";
                break;
            case "22001":
            case "22016":
            case "22014":
                ret = "22001,22014,22016";
                break;
            case "22002":
            case "22015":
            case "22017":
                ret = "22002,22015,22017";
                break;
        }

        return ret + ',';
    }

    public static async Task AddRelationalAdditionalFields(
        this MasterData.BL.Features.V0.Additionalfield.AdditionalfieldDto additionalfield,
        string entityId,
        UserLanguage language,
        ViewContext viewContext
    )
    {
        var fkProperties = new Dictionary<string, FKProperty>
        {
            {
                Convert.ToString((int)AdditionalfieldRelationType.KundePartnerNr),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("KUN.KUN_ID"), Data = z },
                    (z, id) => { z.KunID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.LiefPartnerNr),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("LIEF.LIEF_ID"), Data = z },
                    (z, id) => { z.LiefID = id; }
                )
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.ArtikelNr),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("ART.ARTIKEL_ID"), Data = z },
                    (z, id) => { z.ArtID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Mitarbeiter),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("MITARB.MITARB_ID"), Data = z },
                    (z, id) => { z.MitArbID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.RadixDokument),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("DOK.DOK_ID"), Data = z },
                    (z, id) => { z.DokID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.RadixWorkFlow),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("DOK.DOK_ID"), Data = z },
                    (z, id) => { z.DokID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Projekt),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("PROJEKT.PROJEKT_ID"), Data = z },
                    (z, id) => { z.PrjID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.KundenAdresszusatz),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("ADR.KUNDADRZUSATZ_ID"), Data = z },
                    (z, id) => { z.KzusAdrID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Vertrag),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("VERTR.VERTR_ID"), Data = z },
                    (z, id) => { z.VertrID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.FirmenGruppe),
                new FKProperty(
                    z => new TransformZusatzFeld
                        { FkId = viewContext.GetViewValue("FIRMENGRP.FIRMENGRUPPE_ID"), Data = z },
                    (z, id) => { z.FirmenGrpID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Kampagne),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("KMP.KMP_ID"), Data = z },
                    (z, id) => { z.KmpID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Projekt2),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("PRJ.PROJEKT_ID"), Data = z },
                    (z, id) => { z.PrjID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.RadixDatei),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("RSC.RSC_ID"), Data = z },
                    (z, id) => { z.RscID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.RadixWorkfow),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("DOK.DOK_ID"), Data = z },
                    (z, id) => { z.DokID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.LieferAdresszusatz),
                new FKProperty(
                    z => new TransformZusatzFeld
                        { FkId = viewContext.GetViewValue("ADR.LFDADRZUSATZ_ID"), Data = z },
                    (z, id) => { z.LZusAdrID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.FibuRechnung),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("FIBU.FIBU_ID"), Data = z },
                    (z, id) => { z.FraID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.KorrespondenzAdresse),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("ADR.KORRADR_ID"), Data = z },
                    (z, id) => { z.KorrAdrID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.SecondNotification),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("SN.SN_ID"), Data = z },
                    (z, id) => { z.Snid = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.VertagsZusatzplanung),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("SMV.SMVERTR_ID"), Data = z },
                    (z, id) => { z.SMVertrID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.LastschriftBankeinzug),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("LGB.LGB_ID"), Data = z },
                    (z, id) => { z.LgbID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Kontakt),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("KONTAKT.KONTAKT_ID"), Data = z },
                    (z, id) => { z.KontaktID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Wiedervorlage),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("WDB.WDB_ID"), Data = z },
                    (z, id) => { z.WdbID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.ArtikelKalkulation),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("ARTKALK.ARTKALK_ID"), Data = z },
                    (z, id) => { z.ArtKalkID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Anlagegueter),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("ANL.ANL_ID"), Data = z },
                    (z, id) => { z.AnlID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Konto),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("KONTO.KONTO_ID"), Data = z },
                    (z, id) => { z.KontoID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.KonventionalPayStream),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("QK.QK_ID"), Data = z },
                    (z, id) => { z.QkID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Buchung),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("BUCH.BUCH_ID"), Data = z },
                    (z, id) => { z.BuchungID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Steuerschluessel),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("STU.STU_ID"), Data = z },
                    (z, id) => { z.StuID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Firma),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("FIRMA.FIRMA_ID"), Data = z },
                    (z, id) => { z.FirmaID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Kostenstelle),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("KOE.KOE_ID"), Data = z },
                    (z, id) => { z.KoeID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Angebote),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("ANGBEW.ANGBEW_ID"), Data = z },
                    (z, id) => { z.AngBewID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Auftrag),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("AUFBEW.AUFBEW_ID"), Data = z },
                    (z, id) => { z.AufBewID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Klassifizierung),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("KLA.KLA_ID"), Data = z },
                    (z, id) => { z.KlaID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.RadixEroeffnungAuftrag),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("R_AUF.R_AUF_ID"), Data = z },
                    (z, id) => { z.RAufID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.RadixBestellung),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("BEST.BEST_ID"), Data = z },
                    (z, id) => { z.RBestID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.MehrwertsteuerST),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("MWST.MWST_ID"), Data = z },
                    (z, id) => { z.MwStID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Produktionsstandort),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("PRODSTDORT.PRODST_ID"), Data = z },
                    (z, id) => { z.ProdID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Land),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("LAND.LAND_ID"), Data = z },
                    (z, id) => { z.LandID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.KampagnenAdresse),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("ADR.KMPADR_ID"), Data = z },
                    (z, id) => { z.KmpAdrID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.BankKonto),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("BANK_KONTO.BKKTO_ID"), Data = z },
                    (z, id) => { z.BnkKtoID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Zeitart),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("ZART.ZART_ID"), Data = z },
                    (z, id) => { z.ZartID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.VKTransport),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("VKTRANSP.VKTRANSPORT_ID"), Data = z },
                    (z, id) => { z.VKTransportID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Depot),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("DEPOT.DEPOT_ID"), Data = z },
                    (z, id) => { z.DepotID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Versandart),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("VERSART.VERSART_ID"), Data = z },
                    (z, id) => { z.VersartID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Versandmittel),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("VERSMITTEL.VERSM_ID"), Data = z },
                    (z, id) => { z.VersmittelID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Arbeitsschritten),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("ARBSCHRITT.ASCHRITT_ID"), Data = z },
                    (z, id) => { z.ArbschrittID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Projektstrukturplandetails),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("PSPDET.PSPDET_ID"), Data = z },
                    (z, id) => { z.PSPDetID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.LieferbedingungenTextbausteine),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("LIEFBED.LIEFBED_ID"), Data = z },
                    (z, id) => { z.LiefBedID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Steuertabellen),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("STPL.STP_ID"), Data = z },
                    (z, id) => { z.StplID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.VertragPrice),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("VERTR_KUN_PR.VERTR_KUN_ID"), Data = z },
                    (z, id) => { z.VertrKunPrID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Projektstrukturplanversion),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("PSPVERS.PSPVERS_ID"), Data = z },
                    (z, id) => { z.PspVersID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Hersteller),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("HERSTELLER.HERST_ID"), Data = z },
                    (z, id) => { z.HerstellID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Buchungsschablonen),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("BUCHSCHAB.BUCHSCHAB_ID"), Data = z },
                    (z, id) => { z.BuchSchabID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.MaterialSpeichBew),
                new FKProperty(z => new TransformZusatzFeld
                        { FkId = viewContext.GetViewValue("MASPBEW_STRG.MASPBEW_ID"), Data = z },
                    (z, id) => { z.MaSpBewID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Regionen),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("REGION.REGION_ID"), Data = z },
                    (z, id) => { z.RegID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Adresse),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("ADR.ADRESSEN_ID"), Data = z },
                    (z, id) => { z.AdrID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.EkTransport),
                new FKProperty(
                    z => new TransformZusatzFeld
                        { FkId = viewContext.GetViewValue("EKTRANSP.EKTRANSPORT_ID"), Data = z },
                    (z, id) => { z.EkTransportID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.LeadKampagne),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("CALL.CALL_ID"), Data = z },
                    (z, id) => { z.CallID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.AbschlagrechnungenAnzahlungen),
                new FKProperty(
                    z => new TransformZusatzFeld
                        { FkId = viewContext.GetViewValue("ABSCHLAGZ.ABSCHLAGZ_ID"), Data = z },
                    (z, id) => { z.AbschlagzID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.KlassifizierungDefinition),
                new FKProperty(
                    z => new TransformZusatzFeld
                        { FkId = viewContext.GetViewValue("KLADEF.KLADEF_ID"), Data = z },
                    (z, id) => { z.KlaDefID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Lager),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("LG.LG_ID"), Data = z },
                    (z, id) => { z.LgID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.SupplyContractZusatzplanung),
                new FKProperty(
                    z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("VKVERTR.VKVERTR_ID"), Data = z },
                    (z, id) => { z.VKChnID = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Vorproduktlagereinheit),
                new FKProperty(
                    z => new TransformZusatzFeld
                        { FkId = viewContext.GetViewValue("VORPROD_LPE.VPLPE_ID"), Data = z },
                    (z, id) => { z.Vpkid = id; })
            },
            {
                Convert.ToString((int)AdditionalfieldRelationType.Aktion),
                new FKProperty(z => new TransformZusatzFeld { FkId = viewContext.GetViewValue("AKT.AKT_ID"), Data = z },
                    (z, id) => { z.AktID = id; })
            }
        };
    }
}
