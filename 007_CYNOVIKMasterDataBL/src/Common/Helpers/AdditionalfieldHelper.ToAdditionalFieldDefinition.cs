/*
 * Writes one value into an additional-field row for a field definition and its owner, finding the
 * row by its own id or by definition and owner key, and creating it when it is missing. The
 * definition's FeldTyp decides which typed column gets the value. The owner kind from GetFkType
 * decides, through fkProperties, which foreign-key column names the owner. The new or changed row
 * is only tracked on the context, and nothing here saves it. The returned IdInfo carries the row
 * id and an Info string that collects conversion notes and also prefixes any rethrown exception.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Additionalfield;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static partial class AdditionalfieldHelper
{
    /// <summary>
    /// Owner kind that picks the foreign-key column: the caller's customType when one is given,
    /// otherwise the kind stored on the definition.
    /// </summary>
    private static int GetFkType(int customType, ZusatzFelderDefDb zusatzFelderDef)
    {
        // Zero and negative customType values both count as not given.
        return customType > 0 ? customType : zusatzFelderDef.Typ;
    }

    /// <summary>
    /// fügt ein dataset in zeuschka ein
    /// </summary>
    /// <param name="value"></param>
    /// <param name="customType"></param>
    /// <param name="id"></param>
    /// <param name="defId"></param>
    /// <param name="fkid"></param>
    /// <param name="context"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public static async Task<IdInfo> ToAdditionalFieldDefinition(this object? value, int customType, string id, string defId, string fkid, MasterDataContext context, CancellationToken cancellationToken, bool searchWithoutId = false,bool isCorrespondenceAddress=false)
    {
        // Id stays empty unless a row is found or created, and Info is built up step by step for
        // both the result and the error message.
        var result = new IdInfo { Id = "", Info = "" };

        try
        {
            ZusatzFelderDb? zusatzFeld    = null;
            ZusatzFelderDefDb? zusatzFelderDef = null;

            // An explicit row id takes precedence over defId and fkid. Both the row and its
            // definition must exist, otherwise the guard throws and the catch at the end wraps it.
            if (!string.IsNullOrWhiteSpace(id))
            {
                zusatzFeld = await context.ZusatzFelder.FirstOrDefaultAsync(q => q.ID == id, cancellationToken);
                Guard.Against.Null(zusatzFeld, "Additionalfield");
                zusatzFelderDef = await context.ZusatzFelderDef.FirstOrDefaultAsync(q => q.ID == zusatzFeld.ZusFeldDefID, cancellationToken);
                Guard.Against.Null(zusatzFelderDef, "Additionalfielddefinition");

                defId = zusatzFeld.ZusFeldDefID;
            }
            else if (searchWithoutId)
            {
                //przy dodaniu wartości do listy dodatkowych pól (bez wcześniejszego ich załadowania)
                zusatzFelderDef = await context.ZusatzFelderDef.FirstOrDefaultAsync(q => q.ID == defId, cancellationToken);
                Guard.Against.Null(zusatzFelderDef, "Additionalfielddefinition");

                // fkProperties is keyed by owner kind, and its SelectExpression pairs each row
                // (Data) with its owner key (FkId), so one query shape serves every owner column.
                // An owner kind with no entry leaves zusatzFeld null, and the create branch then
                // throws once a value is given.
                if (fkProperties.TryGetValue(GetFkType(customType, zusatzFelderDef), out var fkProperty))
                {

                    // Correspondence addresses are matched directly on KorrAdrID instead of
                    // through the projection, but only when the caller sets
                    // isCorrespondenceAddress.
                    if (GetFkType(customType, zusatzFelderDef) == (byte)Enumerations.ZusatzFelderDefType.Common.FK_KorrAdr && isCorrespondenceAddress)
                    {
                        zusatzFeld = await context.ZusatzFelder
                                                  .FirstOrDefaultAsync(q =>
                                                                           q.ZusFeldDefID == zusatzFelderDef.ID &&
                                                                           q.KorrAdrID == fkid, cancellationToken);
                    }
                    else
                    {
                        var transform = context.ZusatzFelder.Select(fkProperty.SelectExpression);

                        zusatzFeld = await transform
                                          .Where(q => q.Data.ZusFeldDefID == zusatzFelderDef.ID && q.FkId == fkid)
                                          .Select(q => q.Data)
                                          .FirstOrDefaultAsync(cancellationToken);
                    }
                }
            }

            // Built before any change, so a later exception message still names the definition,
            // the raw value and its field type.
            result.Info = $"zusatzFelderDef:{zusatzFelderDef.ID}-{zusatzFelderDef.Kode?.Trim()}; value:{value}; type:{zusatzFelderDef.FeldTyp}";

            // A null value with no existing row creates nothing, and the result keeps its empty Id.
            if (zusatzFeld is null)
            {
                if (value is not null)
                {
                    zusatzFeld = new ZusatzFelderDb
                    {
                        FirmaID      = zusatzFelderDef.FirmaID,
                        ZusFeldDefID = zusatzFelderDef.ID,
                    };
                    context.ZusatzFelder.Add(zusatzFeld);

                    // The owner key goes into the same column the searchWithoutId lookup reads, so
                    // a later call with the same defId and fkid finds this row.
                    if (fkProperties.TryGetValue(GetFkType(customType, zusatzFelderDef), out var fkProperty))
                    {
                        if (GetFkType(customType, zusatzFelderDef) == (byte)Enumerations.ZusatzFelderDefType.Common.FK_KorrAdr && isCorrespondenceAddress)
                        {
                            zusatzFeld.KorrAdrID = fkid;
                        }
                        else
                        {
                            fkProperty.Write(zusatzFeld, fkid);
                        }
                    }
                    else
                    {
                        // The outer catch wraps this with the Info text built so far.
                        throw new NotImplementedException($"Zusatzfelddeftyp {GetFkType(customType, zusatzFelderDef)} nicht implementiert");
                    }
                }
            }
            else
            {
                // An existing row is cleared first, so afterwards only the column for the current
                // FeldTyp holds a value. A null value leaves the row empty but still returns its
                // Id.
                zusatzFeld.Zeichen       = string.Empty;
                zusatzFeld.Zahl          = 0;
                zusatzFeld.Datum         = null;
                zusatzFeld.Logisch       = false;
                zusatzFeld.FKID          = string.Empty;
                zusatzFeld.ZeichenGross  = string.Empty;

            }
            if (value != null)
            {
                switch (zusatzFelderDef.FeldTyp)
                {
                    case (byte)Enumerations.ZusatzFelderDefType.Common.SHORTSTRING:
                    // Type code 8 is stored as text, the same way as SHORTSTRING.
                    case 8:
                        result.Info      += " (string)";
                        zusatzFeld.Zeichen = value?.ToString();
                        break;

                    case (byte)Enumerations.ZusatzFelderDefType.Common.NUMBER:
                        result.Info += " (decimal)";
                        try
                        {
                            if (value.IsNumber())
                            {
                                // Any boxed numeric type is converted to decimal. A value out of
                                // decimal range throws here, which ends up as an error note in Info.
                                zusatzFeld.Zahl = Convert.ToDecimal(value);
                            }
                            else
                            {
                                // Non-numeric input is parsed with en-US rules, so "1,234.50"
                                // becomes 1234.50. Text that does not parse leaves Zahl unchanged
                                // and adds no note to Info.
                                if (decimal.TryParse(value.ToString(), new System.Globalization.CultureInfo("en-US"), out var decValue))
                                {
                                    zusatzFeld.Zahl = decValue;
                                }

                            }

                        }
                        catch
                        {
                            result.Info = $"{result.Info} - error convert value:{value} to decimal";
                        }

                        break;

                    case (byte)Enumerations.ZusatzFelderDefType.Common.DATE:
                        result.Info += " (date)";
                        try
                        {
                            // Convert.ChangeType parses strings with the current culture. Input
                            // that cannot become a DateTime lands in the catch and leaves Datum
                            // unchanged.
                            zusatzFeld.Datum = (DateTime)Convert.ChangeType(value, typeof(DateTime));
                        }
                        catch 
                        {
                            result.Info = $"{result.Info} - error convert value:{value} to date";
                        }

                        break;

                    case (byte)Enumerations.ZusatzFelderDefType.Common.LOGICAL:
                        result.Info += " (bool)";
                        try
                        {
                            // bool.TryParse accepts only "true" or "false", in any letter case.
                            // Other values go through Convert.ChangeType, so a boxed int 1 becomes
                            // true, while the string "1" throws and is noted in Info.
                            if (bool.TryParse(value.ToString(), out var boolValue))
                            {
                                zusatzFeld.Logisch = boolValue;
                            }
                            else
                            {
                                zusatzFeld.Logisch = (bool)Convert.ChangeType(value, typeof(bool));
                            }
                        }
                        catch 
                        {
                            result.Info = $"{result.Info} - error convert value:{value} to bool";
                        }
                        break;

                    case (byte)Enumerations.ZusatzFelderDefType.Common.FK:
                        result.Info += " (FK - RadixID Char14)";
                        if (value != null)
                        {
                            // Only a string form of exactly 14 characters is stored. The break
                            // leaves the switch at once, so a shorter or longer value falls
                            // through to the note below.
                            if (value?.ToString().Length == 14)
                            {
                                zusatzFeld.Zeichen = value?.ToString();
                                break;
                            }
                        }

                        result.Info += " - FK value to large!";
                        break;

                    case (byte)Enumerations.ZusatzFelderDefType.Common.LARGESTRING:
                    case (byte)Enumerations.ZusatzFelderDefType.Common.ALARGESTRING:
                        result.Info         += " (large string)";
                        zusatzFeld.ZeichenGross = value?.ToString();
                        break;

                    default:
                        // An unknown field type aborts the whole call, and the outer catch
                        // rethrows it with the Info context.
                        throw new NotImplementedException($"Zusfelddeffeldtyp {zusatzFelderDef.FeldTyp} nicht implementiert");
                }
            }

            // The row id goes in front of Info. When value was null and no row existed, both the
            // id and this prefix are empty.
            result.Info = $"ZUSFELDID:{zusatzFeld?.ID}: {result.Info}";
            result.Id   = zusatzFeld?.ID ?? "";
        }
        catch (Exception ex)
        {
            // Every failure, including the guard clauses, is rethrown as a plain Exception whose
            // message holds Info, the message and the inner exception text. The original exception
            // is kept as InnerException.
            throw new Exception($"{result?.Info}: error:{ex?.Message} - {ex?.InnerException}", ex);
        }

        return result;
    }

}
