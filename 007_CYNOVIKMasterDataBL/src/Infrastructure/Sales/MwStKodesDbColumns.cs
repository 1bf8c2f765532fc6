/*
 * Gives each MwStKodesDb property its name as a compile-time string constant, so configuration
 * code that needs the name as text can use these constants instead of literals. Every constant is
 * built with nameof on the member of the same name, so its value equals its identifier: Prozent
 * holds "Prozent" and MwStEKKontoID holds "MwStEKKontoID". The class has only constants and no
 * state, so the order of use does not matter. The values are property names of the class; which
 * database column each one maps to is decided where the entity is configured.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Sales;

/// <summary>
/// Property names of MwStKodesDb, for the string overloads of the entity type builder.
/// </summary>
public static class MwStKodesDbColumns
{
    /// <summary>
    /// nameof needs the member to exist, so deleting or renaming a MwStKodesDb property without
    /// updating this list stops the build, rather than failing later when the model is built.
    /// </summary>
    public const string ID = nameof(MwStKodesDb.ID);
    public const string FirmaID = nameof(MwStKodesDb.FirmaID);
    public const string Kode = nameof(MwStKodesDb.Kode);
    public const string Bezeichnung1 = nameof(MwStKodesDb.Bezeichnung1);
    public const string Bezeichnung2 = nameof(MwStKodesDb.Bezeichnung2);
    public const string Bezeichnung3 = nameof(MwStKodesDb.Bezeichnung3);
    public const string Bemerkung = nameof(MwStKodesDb.Bemerkung);
    public const string Behandlung = nameof(MwStKodesDb.Behandlung);
    public const string Gruppe = nameof(MwStKodesDb.Gruppe);
    /// <summary>
    /// Only the name is captured here; the CLR type of Prozent and its column type come from
    /// MwStKodesDb and its configuration.
    /// </summary>
    public const string Prozent = nameof(MwStKodesDb.Prozent);
    public const string NichtAbsetzbar = nameof(MwStKodesDb.NichtAbsetzbar);
    public const string InVerkauf = nameof(MwStKodesDb.InVerkauf);
    public const string InEinkauf = nameof(MwStKodesDb.InEinkauf);
    public const string InTageseinnahmen = nameof(MwStKodesDb.InTageseinnahmen);
    public const string Stempelmarke = nameof(MwStKodesDb.Stempelmarke);
    public const string Plafond = nameof(MwStKodesDb.Plafond);
    public const string Kassengruppe = nameof(MwStKodesDb.Kassengruppe);
    public const string Gesperrt = nameof(MwStKodesDb.Gesperrt);
    public const string Inaktiv = nameof(MwStKodesDb.Inaktiv);
    /// <summary>
    /// Being const, each value is copied at compile time into the assemblies that use it, so after
    /// a property rename those assemblies must be rebuilt to see the new name.
    /// </summary>
    public const string UpdateCnt = nameof(MwStKodesDb.UpdateCnt);
    public const string CreateUser = nameof(MwStKodesDb.CreateUser);
    public const string UpdateUser = nameof(MwStKodesDb.UpdateUser);
    public const string PlafondVerkauf = nameof(MwStKodesDb.PlafondVerkauf);
    public const string ExternKey = nameof(MwStKodesDb.ExternKey);
    public const string KunLiefListe = nameof(MwStKodesDb.KunLiefListe);
    public const string EKFormularStelle = nameof(MwStKodesDb.EKFormularStelle);
    /// <summary>
    /// Several members come in pairs that differ only by EK and VK, such as MwStEKKontoID and
    /// MwStVKKontoID; each is its own property, so configuring one leaves the other untouched.
    /// </summary>
    public const string MwStEKKontoID = nameof(MwStKodesDb.MwStEKKontoID);
    public const string VKFormularStelle = nameof(MwStKodesDb.VKFormularStelle);
    public const string MwStVKKontoID = nameof(MwStKodesDb.MwStVKKontoID);
    public const string AufwandsKontoID = nameof(MwStKodesDb.AufwandsKontoID);
    public const string ErloesKontoID = nameof(MwStKodesDb.ErloesKontoID);
    public const string EKSteuerSchl = nameof(MwStKodesDb.EKSteuerSchl);
    public const string VKSteuerSchl = nameof(MwStKodesDb.VKSteuerSchl);
    public const string SkontoEKKontoID = nameof(MwStKodesDb.SkontoEKKontoID);
    public const string SkontoVKKontoID = nameof(MwStKodesDb.SkontoVKKontoID);
    public const string OhneGrundlage = nameof(MwStKodesDb.OhneGrundlage);
    public const string ZMMeldung = nameof(MwStKodesDb.ZMMeldung);
    public const string NichtAbsetzbarVK = nameof(MwStKodesDb.NichtAbsetzbarVK);
    public const string Landwirtschaft = nameof(MwStKodesDb.Landwirtschaft);
    public const string LandwKompSatz = nameof(MwStKodesDb.LandwKompSatz);
    public const string Art74terTyp = nameof(MwStKodesDb.Art74terTyp);
    public const string Art74terProzent = nameof(MwStKodesDb.Art74terProzent);
    /// <summary>
    /// Six VK account IDs follow, then the EK set, which has only five; LeergutKautionenVKKontoID
    /// is the only one here without an EK partner.
    /// </summary>
    public const string ZeilenSkontoVKKontoID = nameof(MwStKodesDb.ZeilenSkontoVKKontoID);
    public const string LieferSpesenVKKontoID = nameof(MwStKodesDb.LieferSpesenVKKontoID);
    public const string VerpackSpesenVKKontoID = nameof(MwStKodesDb.VerpackSpesenVKKontoID);
    public const string BankSpesenVKKontoID = nameof(MwStKodesDb.BankSpesenVKKontoID);
    public const string StempelSpesenVKKontoID = nameof(MwStKodesDb.StempelSpesenVKKontoID);
    public const string LeergutKautionenVKKontoID = nameof(MwStKodesDb.LeergutKautionenVKKontoID);
    public const string ZeilenSkontoEKKontoID = nameof(MwStKodesDb.ZeilenSkontoEKKontoID);
    public const string LieferSpesenEKKontoID = nameof(MwStKodesDb.LieferSpesenEKKontoID);
    public const string VerpackSpesenEKKontoID = nameof(MwStKodesDb.VerpackSpesenEKKontoID);
    public const string BankSpesenEKKontoID = nameof(MwStKodesDb.BankSpesenEKKontoID);
    public const string StempelSpesenEKKontoID = nameof(MwStKodesDb.StempelSpesenEKKontoID);
    public const string Natura = nameof(MwStKodesDb.Natura);
    public const string ArtErklaerung = nameof(MwStKodesDb.ArtErklaerung);
    public const string MeldPeriodAbschr = nameof(MwStKodesDb.MeldPeriodAbschr);
    public const string AswCodIVA = nameof(MwStKodesDb.AswCodIVA);
    public const string AswFiscalTreatment = nameof(MwStKodesDb.AswFiscalTreatment);
    /// <summary>
    /// Names ending in Verkauf pair with the same name without the suffix, for example PeriodAbschl
    /// and PeriodAbschlVerkauf; they are distinct properties, and each needs its own mapping call.
    /// </summary>
    public const string KunLiefListeVerkauf = nameof(MwStKodesDb.KunLiefListeVerkauf);
    public const string PeriodAbschl = nameof(MwStKodesDb.PeriodAbschl);
    public const string PeriodAbschlVerkauf = nameof(MwStKodesDb.PeriodAbschlVerkauf);
    public const string MeldPeriodAbschrVerkauf = nameof(MwStKodesDb.MeldPeriodAbschrVerkauf);
    public const string JaehrlMitteil = nameof(MwStKodesDb.JaehrlMitteil);
    public const string JaehrlMitteilVerkauf = nameof(MwStKodesDb.JaehrlMitteilVerkauf);
    public const string ErklUebersicht = nameof(MwStKodesDb.ErklUebersicht);
    public const string ErklUebersichtVerkauf = nameof(MwStKodesDb.ErklUebersichtVerkauf);
    public const string MeldEkVkStPar = nameof(MwStKodesDb.MeldEkVkStPar);
    public const string MeldEkVkStParVerkauf = nameof(MwStKodesDb.MeldEkVkStParVerkauf);
    public const string PeriodMitteilRechn = nameof(MwStKodesDb.PeriodMitteilRechn);
    public const string PeriodMitteilRechnVerkauf = nameof(MwStKodesDb.PeriodMitteilRechnVerkauf);
    /// <summary>
    /// This is the last constant; a new MwStKodesDb property gets no constant here unless one is
    /// added by hand, because nameof only checks the names that are already listed.
    /// </summary>
    public const string XRecVatCategoryCode = nameof(MwStKodesDb.XRecVatCategoryCode);
}
