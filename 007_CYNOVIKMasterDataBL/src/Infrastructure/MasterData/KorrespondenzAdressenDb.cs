using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

#nullable disable
/// <summary>
/// Entity for a correspondence address: a business relation built on an address, holding default
/// tax, currency, payment, price and delivery settings.
/// </summary>
public class KorrespondenzAdressenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    /// <summary>
    /// Firma, in der der Stammdatensatz
    ///               erfasst wurde.
    ///               
    /// </summary>
    public string FirmaID { get; set; }
    public string AdrID { get; set; }
    /// <summary>
    /// Korrnummer
    /// </summary>
    public long Nummer { get; set; }
    public string Kuerzel { get; set; }
    /// <summary>
    /// Korrespondenz besteht seit
    /// </summary>
    public DateTime? Seit { get; set; }
    /// <summary>
    /// 1. Endverbraucher, 
    ///               2.Weiterverkäufer, 
    ///               3.Leasingfirma, 
    ///               4. Versicherung, 
    ///               5. Gebrauchtgerätehändler,
    ///               6. Mietfirma
    ///               7.Wartungsfirma
    /// </summary>
    public int Rechtsform { get; set; }
    /// <summary>
    /// 1. Dektet, 2. Vom Lieferanten, 3.nach voranmeldung 4+ nach anmeldung 
    /// </summary>
    public int Herkunft { get; set; }
    /// <summary>
    /// 0.Hoschrift 1. Nettesstrg2. sonstiges Land
    /// </summary>
    public int MwStBerechnung { get; set; }
    /// <summary>
    /// MwStID, WaehrID, ZartID, VertrID, PreisSchlID and StGrpID back the navigations of the same
    /// name.
    /// </summary>
    public string MwStID { get; set; }
    public string WaehrID { get; set; }
    public string Bemerkung { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    /// <summary>
    /// Erstellungsdatum
    /// </summary>
    public DateTime? CreateDate { get; set; }
    /// <summary>
    /// Änderungsdatum
    /// </summary>
    public DateTime? UpdateDate { get; set; }
    /// <summary>
    /// Datum der letzten Materialisierung des Stammdatensatzes
    /// </summary>
    public DateTime? ModifyDate { get; set; }
    /// <summary>
    /// Änderungszähler
    /// </summary>
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public bool Uebertragen { get; set; }
    public string ZartID { get; set; }
    /// <summary>
    /// letzter Vertreter
    /// </summary>
    public string VertrID { get; set; }
    public string PreisSchlID { get; set; }
    /// <summary>
    /// Steuergruppe
    /// </summary>
    public string StGrpID { get; set; }
    /// <summary>
    /// Defaulteintrag Lieferbedingung(RVer)
    /// </summary>
    public string LiefBedID { get; set; }
    /// <summary>
    /// Defaulteintrag Lieferbedingungen Wert(RVer)
    /// </summary>
    public decimal LiefBedWert { get; set; }
    /// <summary>
    /// Defaulteintrag Lieferbedingungen Anzahl km(RVer)
    /// </summary>
    public int LiefBedAnzahlKM { get; set; }
    /// <summary>
    /// Defaulteintrag Lieferbedingungen Anzahl Fahrtzeit(RVer)
    /// </summary>
    public int LiefBedAnzahlFahrtZeit { get; set; }
    /// <summary>
    /// Defaulteintrag Lieferbedingung(LBest)
    /// </summary>
    public string LiefBedID2 { get; set; }
    /// <summary>
    /// Defaulteintrag Lieferbedingungen Wert(LBest)
    /// </summary>
    public decimal LiefBedWert2 { get; set; }
    /// <summary>
    /// Defaulteintrag Lieferbedingungen Anzahl km(LBest)
    /// </summary>
    public int LiefBedAnzahlKM2 { get; set; }
    /// <summary>
    /// Defaulteintrag Lieferbedingungen Anzahl Fahrtzeit(LBest)
    /// </summary>
    public int LiefBedAnzahlFahrtZeit2 { get; set; }
    /// <summary>
    /// True= Koradresse als Lieferant ist brutto
    /// </summary>
    public bool UebertragenLieferant { get; set; }
    public string BenID { get; set; }
    public bool RabatteAnzeigen { get; set; }
    /// <summary>
    /// The Codice fields and the two flags that follow hold Italian e-invoicing data.
    /// </summary>
    public string CodiceDestinario { get; set; }
    public string CodiceDestinarioB2B { get; set; }
    public string CodiceDestinarioB2BPec { get; set; }
    public bool AgenziaEntrateRegistrie { get; set; }
    public bool FattElettBefreit { get; set; }

    public virtual AdressenDb Adressen { get; set; }
    public virtual MwStKodesDb MwStKodes { get; set; }
    public virtual WaehrungenDb Waehrungen { get; set; }
    public virtual ZahlungsartenDb Zahlungsarten { get; set; }
    public virtual VertreterDb Vertreter { get; set; }
    public virtual PreisSchluesselDb PreisSchluessel { get; set; }
    public virtual SteuergruppenDb Steuergruppen { get; set; }
    public virtual LieferbedingungenDb Lieferbedingungen { get; set; }
    public virtual LieferbedingungenDb Lieferbedingungen_LiefBedID2 { get; set; }
}
