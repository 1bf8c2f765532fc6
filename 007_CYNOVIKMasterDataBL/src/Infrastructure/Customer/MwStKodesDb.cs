using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#pragma warning disable CS8618

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer;

/// <summary>
/// This class has Gesperrt and Inaktiv but, unlike KundenDb and LieferbedingungenDb, does not
/// declare IEntityWithRadixInaktivGesperrt, so an MwStKodesDb cannot be cast to that interface. Its
/// Inaktiv is bool?, which allows three states: true, false and null.
/// </summary>
public class MwStKodesDb :
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public string Bemerkung { get; set; }
    public int Behandlung { get; set; }
    public int Gruppe { get; set; }
    /// <summary>
    /// Prozent and NichtAbsetzbar are double, so a rate like 22.5 is stored exactly but one like
    /// 0.1 is not. Nothing in this class rounds a computed tax.
    /// </summary>
    public double Prozent { get; set; }
    public double NichtAbsetzbar { get; set; }
    public bool InVerkauf { get; set; }
    public bool InEinkauf { get; set; }
    public bool InTageseinnahmen { get; set; }
    public bool Stempelmarke { get; set; }
    public bool Plafond { get; set; }
    public string Kassengruppe { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool? Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public bool PlafondVerkauf { get; set; }
    public string ExternKey { get; set; }
    public int KunLiefListe { get; set; }
    public int EKFormularStelle { get; set; }
    public string MwStEKKontoID { get; set; }
    public int VKFormularStelle { get; set; }
    public string MwStVKKontoID { get; set; }
    public string AufwandsKontoID { get; set; }
    public string ErloesKontoID { get; set; }
    public int EKSteuerSchl { get; set; }
    public int VKSteuerSchl { get; set; }
    public string SkontoEKKontoID { get; set; }
    public string SkontoVKKontoID { get; set; }
    public bool OhneGrundlage { get; set; }
    public int ZMMeldung { get; set; }
    public bool NichtAbsetzbarVK { get; set; }
    public bool Landwirtschaft { get; set; }
    public double LandwKompSatz { get; set; }
    /// <summary>
    /// Art74terTyp is an int code with the double rate Art74terProzent beside it, and nothing here
    /// ties the rate to particular Typ values.
    /// </summary>
    public int Art74terTyp { get; set; }
    public double Art74terProzent { get; set; }
    public string ZeilenSkontoVKKontoID { get; set; }
    public string LieferSpesenVKKontoID { get; set; }
    public string VerpackSpesenVKKontoID { get; set; }
    public string BankSpesenVKKontoID { get; set; }
    public string StempelSpesenVKKontoID { get; set; }
    public string LeergutKautionenVKKontoID { get; set; }
    public string ZeilenSkontoEKKontoID { get; set; }
    public string LieferSpesenEKKontoID { get; set; }
    public string VerpackSpesenEKKontoID { get; set; }
    public string BankSpesenEKKontoID { get; set; }
    public string StempelSpesenEKKontoID { get; set; }
    public string Natura { get; set; }
    public int ArtErklaerung { get; set; }
    public int MeldPeriodAbschr { get; set; }
    /// <summary>
    /// AswFiscalTreatment is a string here but an int on KundenDb, so the two cannot be compared or
    /// copied across without a conversion.
    /// </summary>
    public string AswCodIVA { get; set; }
    public string AswFiscalTreatment { get; set; }
    public int KunLiefListeVerkauf { get; set; }
    public int PeriodAbschl { get; set; }
    public int PeriodAbschlVerkauf { get; set; }
    public int MeldPeriodAbschrVerkauf { get; set; }
    public int JaehrlMitteil { get; set; }
    public int JaehrlMitteilVerkauf { get; set; }
    public int ErklUebersicht { get; set; }
    public int ErklUebersichtVerkauf { get; set; }
    public int MeldEkVkStPar { get; set; }
    public int MeldEkVkStParVerkauf { get; set; }
    public int PeriodMitteilRechn { get; set; }
    public int PeriodMitteilRechnVerkauf { get; set; }
    public string XRecVatCategoryCode { get; set; }
}
#pragma warning restore CS8618
