/*
 * Describes one row that ties an activity (AktivitaetenDb) to an article, serial numbers, depots,
 * a contract and a unit (MasseinheitenDb), carrying prices, discounts, quantity, storage
 * references and audit columns. The class only holds values, and none of its amounts, totals or
 * stock references is computed or checked here. Several target types are reached through two
 * navigations each, one plain and one named after its second key column.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class AktErsatzteileDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string AktID { get; set; }

    public string Snid { get; set; }

    public string ArtID { get; set; }

    public string Text { get; set; }

    /// <summary>
    /// BetragOW and BetragHW are independent decimals, and nothing here converts one into the
    /// other, so both must be written by the caller.
    /// </summary>
    public decimal BetragOW { get; set; }

    public string SMFakArtID { get; set; }

    public decimal BetragHW { get; set; }

    /// <summary>
    /// The discounts are double while the amounts are decimal, so C# will not combine them without
    /// an explicit cast.
    /// </summary>
    public double Rabatt1 { get; set; }

    public double Rabatt2 { get; set; }

    public int Warenrabatt { get; set; }

    public string DepotID { get; set; }

    public string Stellplatz { get; set; }

    public string GegenDepotID { get; set; }

    public string GegenStellplatz { get; set; }

    public string LagerSchabID { get; set; }

    public string LagerID { get; set; }

    public string LagerBewID { get; set; }

    public decimal StatistikFaktor { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public string SMVertrID { get; set; }

    public string MwStID { get; set; }

    public string MassID { get; set; }

    /// <summary>
    /// GesamtBetragOW and GesamtBetragHW are stored values, not computed from Menge and the unit
    /// amounts in this class; for example, Menge 2 and BetragOW 10 leave GesamtBetragOW at whatever
    /// was assigned.
    /// </summary>
    public double Menge { get; set; }

    public decimal GesamtBetragOW { get; set; }

    public decimal GesamtBetragHW { get; set; }

    public string StplID { get; set; }

    public string GegenStplID { get; set; }

    public DateTime? BuchungsDatum { get; set; }

    public int Position { get; set; }

    public int PreisEinheit { get; set; }

    public decimal BetragEKOW { get; set; }

    public decimal BetragEKHW { get; set; }

    public string VaterSNID { get; set; }

    public string KoaID { get; set; }

    public string KoeID { get; set; }

    public bool LagerAusgangManuell { get; set; }

    public string AufBewID { get; set; }

    public string PreisSchlID { get; set; }

    public string VerrechnungsArtID { get; set; }

    /// <summary>
    /// Richtung is a plain int with no range enforced here.
    /// </summary>
    public int Richtung { get; set; }

    public bool Fakturieren { get; set; }

    /// <summary>
    /// TextNoHTML is a separate column from Text, and neither is derived from the other in this
    /// class.
    /// </summary>
    public string TextNoHTML { get; set; }

    public virtual AktivitaetenDb Aktivitaeten { get; set; }

    public virtual SeriennummernDb Seriennummern { get; set; }

    public virtual ArtikelDb Artikel { get; set; }

    public virtual SMFakturierArtenDb SMFakturierArten { get; set; }

    public virtual DepotsDb Depots { get; set; }

    /// <summary>
    /// Both this property and Depots target DepotsDb, and the suffix names GegenDepotID as the
    /// second key; Seriennummern_VaterSNID and Artikel_VerrechnungsArtID follow the same pattern.
    /// </summary>
    public virtual DepotsDb Depots_GegenDepotID { get; set; }

    public virtual SMVertraegeDb SMVertraege { get; set; }

    public virtual MasseinheitenDb Masseinheiten { get; set; }

    public virtual SeriennummernDb Seriennummern_VaterSNID { get; set; }

    public virtual ArtikelDb Artikel_VerrechnungsArtID { get; set; }
}
