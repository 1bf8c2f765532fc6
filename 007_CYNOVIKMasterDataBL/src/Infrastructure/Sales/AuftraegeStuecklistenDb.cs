/*
 * Stores one position of an order's parts list as a persistence entity with no logic of its own:
 * every value is a public auto-property that whoever loads or saves the record sets. It covers
 * article and storage references, two packaging-unit quantity groups next to a base unit, sales
 * and purchase prices with line discounts, audit stamps and a version counter. Related records are
 * reachable through virtual navigation properties. Nothing here computes totals, converts units or
 * checks consistency between fields.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales;

/// <summary>
/// The four interfaces are met by ID, FirmaID, the Create/Update/Modify dates with their users, and
/// UpdateCnt. Code that works through those interfaces can therefore stamp or filter this entity
/// without knowing its other fields.
/// </summary>
public class AuftraegeStuecklistenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    #region Auto generated Props

    #region Auftragsbewegung

    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string AufBewID { get; set; }

    /// <summary>
    /// Position is a plain int that starts at 0. Nothing in this class keeps it unique or in
    /// sequence.
    /// </summary>
    public int Position { get; set; }

    /// <summary>
    /// Das System setzt automatisch die Schablonen des Hauptlagers der Firma ein.
    /// </summary>
    public string LagerSchabID { get; set; }

    /// <summary>
    /// Wird im Auftragsstueckliste automatisch nicht manfuell nachgetragen, da der DepotID und der Stellplatz
    /// über LagerSchablone gesetzt werden
    /// </summary>
    public string DepotID { get; set; }

    /// <summary>
    /// Wird im Auftragsstueckliste automatisch nicht manfuell nachgetragen, da der DepotID und der Stellplatz
    /// über LagerSchablone gesetzt werden
    /// </summary>
    public string Stellplatz { get; set; }

    /// <summary>
    /// Wird im Auftragsstueckliste automatisch nicht manfuell nachgetragen, da der LagerSchabID über LagerSchablone
    /// gesetzt wird
    /// </summary>
    public string ArtID { get; set; }

    public string ArtMatrixID { get; set; }

    /// <summary>
    /// Stueckliste wird im Blazor Client automatisch gesetzt, da ArtikelKomponenten aufgelöst werden
    /// </summary>
    public string StuID { get; set; }

    // VPK
    public string MassIDVPK1 { get; set; }

    /// <summary>
    /// Quantities are double while UmrechnungVPK1 is decimal, so C# needs an explicit cast to
    /// combine them. For example, multiplying MengeVPK1 by UmrechnungVPK1 does not compile without
    /// converting one operand.
    /// </summary>
    public double MengeVPK1 { get; set; }

    public double LagerMengeVPK1 { get; set; }

    public decimal UmrechnungVPK1 { get; set; }

    // VPK
    public string MassIDVPK2 { get; set; }

    /// <summary>
    /// Has the same shape as the VPK1 group. Each group is stored independently, and no field here
    /// derives one quantity from another.
    /// </summary>
    public double MengeVPK2 { get; set; }

    public double LagerMengeVPK2 { get; set; }

    public decimal UmrechnungVPK2 { get; set; }

    public string MassID { get; set; }

    public double Menge { get; set; }

    public double LagerMenge { get; set; }

    public double MengeGeliefert { get; set; }

    public int MengeArt { get; set; }

    public decimal MengeFaktor { get; set; }

    public int PreisMass { get; set; }

    public int PreisEinheit { get; set; }

    /// <summary>
    /// The OW and HW variants of each amount are separate stored fields. Changing one does not
    /// update the other, so callers must write both.
    /// </summary>
    public decimal PreisOW { get; set; }

    public decimal PreisHW { get; set; }

    public decimal GesamtPreisOW { get; set; }

    public decimal GesamtPreisHW { get; set; }

    /// <summary>
    /// The five percentage discounts are double, but the absolute discount amounts below are
    /// decimal. Applying one to the other therefore needs an explicit conversion.
    /// </summary>
    public double ZeilenRabatt1 { get; set; }

    public double ZeilenRabatt2 { get; set; }

    public double ZeilenRabatt3 { get; set; }

    public double ZeilenRabatt4 { get; set; }

    public double ZeilenRabatt5 { get; set; }

    public decimal ZeilenRabattAbsOW { get; set; }

    public decimal ZeilenRabattAbsHW { get; set; }

    public int WarenRabatt { get; set; }

    public string HerkunftPreisID { get; set; }

    public string HerkunftRabattID { get; set; }

    public string PreisAktID { get; set; }

    public decimal StatistikFaktor { get; set; }

    /// <summary>
    /// The audit dates and UpdateCnt are nullable, so a newly constructed instance has them null
    /// until they are stamped.
    /// </summary>
    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public DateTime? SortierDatum { get; set; }

    public int HerkunftPreis { get; set; }

    public int HerkunftRabatt { get; set; }

    public decimal EKPreisOW { get; set; }

    public decimal EKPreisHW { get; set; }

    public int EKPreisSuche { get; set; }

    public bool EKPreisProzTyp { get; set; }

    public double EKPreisProzent { get; set; }

    public decimal EKPreisAbsAufOW { get; set; }

    public int EKPreisAnwendung { get; set; }

    public string EKPreisBemerkung { get; set; }

    public bool LagerBuchung { get; set; }

    public string Bemerkung { get; set; }

    public int Erledigt { get; set; }

    public string StplID { get; set; }

    public bool ArtResDurchfuehren { get; set; }

    public string BestID { get; set; }

    public string BestBewID { get; set; }

    public bool Option1 { get; set; }

    public bool Option2 { get; set; }

    public bool Option3 { get; set; }

    public bool Option4 { get; set; }

    public bool Option5 { get; set; }

    public string PreisSchlID { get; set; }

    public decimal StdEKPreisOW { get; set; }

    public decimal StdEKPreisHW { get; set; }

    public bool StandardZeile { get; set; }

    public string AnfID { get; set; }

    public string AnfBewID { get; set; }

    public int DokZustandStatus { get; set; }

    public string FrageID { get; set; }

    public double AufpreisProz { get; set; }

    public long Laenge { get; set; }

    public long Breite { get; set; }

    /// <summary>
    /// These nullable bools have three states, so null has to be handled separately from false when
    /// they are read.
    /// </summary>
    public bool? LagerAusgangManuell { get; set; }

    public bool? Markiert { get; set; }

    public int Typ { get; set; }

    public string FrageStuDetIDs { get; set; }

    public bool? TonerEingebaut { get; set; }

    /// <summary>
    /// Unlike Menge and LagerMenge, which default to 0, these nullable quantities can be null. That
    /// lets "no value recorded" be told apart from an explicit zero.
    /// </summary>
    public double? KommMengeVPK1 { get; set; }

    public double? KommMengeVPK2 { get; set; }

    public double? KommMenge { get; set; }

    /// <summary>
    /// ZeilenText and ZeilenTextNoHTML are two independent properties. Nothing in this class keeps
    /// them in step when one is changed.
    /// </summary>
    public string ZeilenText { get; set; }

    public string ZeilenTextNoHTML { get; set; }

    public string MitArbZeitVgID { get; set; }

    public string MitArbZeitVgIDVorg { get; set; }

    public string SonderPrBewIDEK { get; set; }

    public string SonderPrBewIDVK { get; set; }

    #endregion

    #endregion

    #region Navigations

    /// <summary>
    /// The navigations are virtual, which lets EF Core lazy-loading proxies override them when that
    /// is enabled. Otherwise they stay null unless the query or the context's tracking loads the
    /// related record.
    /// </summary>
    public virtual AuftraegeBewegungenDb AuftraegeBewegungen { get; set; }

    public virtual LagerSchablonenDb LagerSchablonen { get; set; }

    /// <summary>
    /// Artikel und Dienstleistungen (Artikelgruppen und Artikelfelder)
    /// </summary>
    public virtual ArtikelDb Artikel { get; set; }

    /// <summary>
    /// Je Mandant unterschiedliche Masseinheiten erfassen
    /// </summary>
    public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 { get; set; }

    /// <summary>
    /// Je Mandant unterschiedliche Masseinheiten erfassen
    /// </summary>
    public virtual MasseinheitenDb Masseinheiten_MassIDVPK2 { get; set; }

    /// <summary>
    /// Je Mandant unterschiedliche Masseinheiten erfassen
    /// </summary>
    public virtual MasseinheitenDb Masseinheiten { get; set; }

    #endregion
}
