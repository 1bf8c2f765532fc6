/*
 * Plain entity row for one property definition: a Kode, three Bezeichnung texts, field type and
 * size data, a sort position and three BenGruppe texts, with no navigation to the value rows.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.User;

/// <summary>
/// Definition of a custom user property (BENUTZERDEFPROPERTIES); the values are rows of
/// BenutzerPropertiesDb.
/// </summary>
public class BenutzerDefPropertiesDb :
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string Kode { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public string FieldTyp { get; set; }
    /// <summary>
    /// FieldLaenge, FieldDezimal, FieldWertTyp and Reihenfolge are nullable ints, so a definition
    /// may leave size and order unset, and sorting by Reihenfolge has to place the nulls.
    /// </summary>
    public int? FieldLaenge { get; set; }
    public int? FieldDezimal { get; set; }
    public string FieldspecInfo { get; set; }
    public int? FieldWertTyp { get; set; }
    public int? Reihenfolge { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public string BenGruppeDE { get; set; }
    public string BenGruppeIT { get; set; }
    public string BenGruppeEN { get; set; }
}
