/*
 * Entity for a Warengruppen row that groups posting targets and settings. It holds Erloes and
 * Aufwand accounts with their Koa, Koe, Vts and Zktr IDs, sales and purchase MwSt IDs, Intra
 * settings, EK and VK price-key IDs, tolerance bounds, reverse-charge codes and workflow
 * assignment fields. Five virtual navigations reach KlassifizierungenDb, IntrastatgruppenDb,
 * ArtikelDb, and PreisSchluesselDb twice. Nothing in it is computed or checked.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class WarengruppenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    /// <summary>
    /// Erloes and Aufwand fields come in parallel sets (Konto, Koa, Koe, Vts, Zktr) that are
    /// declared apart from one another, so an edit on one side usually has a twin on the other.
    /// ErloesLizenzKontoID has no Aufwand partner.
    /// </summary>
    public string ErloesKontoID { get; set; }

    public string AufwandsKontoID { get; set; }

    public string MwStID { get; set; }

    public string ErloesLizenzKontoID { get; set; }

    public bool ArtLagerBewegung { get; set; }

    public int ArtArtikeltyp { get; set; }

    public int ArtBilanzaufteilung { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public int MaxLagerzeit { get; set; }

    public string ErloesKoaID { get; set; }

    public string ErloesKoeID { get; set; }

    public string ErloesVtsID { get; set; }

    public string AufwandKoaID { get; set; }

    public string AufwandKoeID { get; set; }

    public string AufwandVtsID { get; set; }

    public string Kassengruppe { get; set; }

    public string IntraGrpID { get; set; }

    public double IntraUmrechnung { get; set; }

    public string IntraUrsprungsLand { get; set; }

    public string ErloesZktrID { get; set; }

    public string AufwandZktrID { get; set; }

    public string ArtID { get; set; }

    public int IntraArtBewegung { get; set; }

    public string EKPreisschlID { get; set; }

    public string VKPreisschlID { get; set; }

    public int TypProzentsatz { get; set; }

    /// <summary>
    /// ToleranzVon and ToleranzBis are doubles with no ordering check here.
    /// </summary>
    public double ToleranzVon { get; set; }

    public double ToleranzBis { get; set; }

    public int KalkHierarchStl { get; set; }

    public bool BerechVKUeberEKStuPreis { get; set; }

    public int ReverseChargeInland { get; set; }

    public string EkMwStID { get; set; }

    public int KlaWrkFlowMitArbZuweisung { get; set; }

    public string KlaMitArbIDWrkFlow { get; set; }

    public string KlaMitArbIDWrkFlowFilter { get; set; }

    /// <summary>
    /// Stored as plain text; this class neither parses nor checks it.
    /// </summary>
    public string KlaMitArbIDWrkFlowFilterWhere { get; set; }

    public int ReverseChargeInlandLettera { get; set; }

    /// <summary>
    /// Unlike the other navigations, Klassifizierungen has no scalar ID property named after it in
    /// this class.
    /// </summary>
    public virtual KlassifizierungenDb Klassifizierungen { get; set; }

    public virtual IntrastatgruppenDb Intrastatgruppen { get; set; }

    public virtual ArtikelDb Artikel { get; set; }

    /// <summary>
    /// Two navigations target PreisSchluesselDb, one named after EKPreisschlID and one after
    /// VKPreisschlID, so each needs its own foreign-key mapping.
    /// </summary>
    public virtual PreisSchluesselDb PreisSchluessel_EKPreisschlID { get; set; }

    public virtual PreisSchluesselDb PreisSchluessel_VKPreisschlID { get; set; }
}
