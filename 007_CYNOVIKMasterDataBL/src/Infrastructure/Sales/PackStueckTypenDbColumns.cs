/*
 * Turns each PackStueckTypenDb property name into a compile-time string constant through nameof,
 * so each value equals its identifier (GewichtTara holds "GewichtTara"), and a rename or removal
 * of the property breaks the build here instead of at model building.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Sales;

/// <summary>
/// Property names of PackStueckTypenDb, for the string overloads of the entity type builder.
/// </summary>
public static class PackStueckTypenDbColumns
{
    public const string ID = nameof(PackStueckTypenDb.ID);
    public const string FirmaID = nameof(PackStueckTypenDb.FirmaID);
    public const string Art = nameof(PackStueckTypenDb.Art);
    public const string Kode = nameof(PackStueckTypenDb.Kode);
    public const string TxtID = nameof(PackStueckTypenDb.TxtID);
    public const string Bemerkung = nameof(PackStueckTypenDb.Bemerkung);
    public const string Gesperrt = nameof(PackStueckTypenDb.Gesperrt);
    public const string Inaktiv = nameof(PackStueckTypenDb.Inaktiv);
    public const string CreateUser = nameof(PackStueckTypenDb.CreateUser);
    public const string UpdateCnt = nameof(PackStueckTypenDb.UpdateCnt);
    public const string UpdateUser = nameof(PackStueckTypenDb.UpdateUser);
    /// <summary>
    /// GewichtEinheit and GewichtTara are separate members; naming one maps nothing for the other.
    /// </summary>
    public const string GewichtEinheit = nameof(PackStueckTypenDb.GewichtEinheit);
    public const string GewichtTara = nameof(PackStueckTypenDb.GewichtTara);
}
