/*
 * Holds one VKRechnungen record as auto-properties with no logic, so each value is exactly what a
 * caller or EF Core assigns to it. On a new instance, value-type properties start at 0 or false,
 * and strings and nullable dates start at null. Besides the scalar columns it has six virtual
 * references to other entity classes, including VKRechnungsGruppenDb and VKLieferscheineDb from
 * this folder.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales;

public class VKRechnungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    #region Interface - IEntityWithFirmaID

    public string FirmaID { get; set; }

    #endregion

    #region Interface - IEntityWithUpdateCnt

    /// <summary>
    /// This is nullable, unlike the long Nummer below, so a fresh instance holds null here rather
    /// than 0.
    /// </summary>
    public long? UpdateCnt { get; set; }

    #endregion

    #region Interface - IEntityWithCreateUpdateModift

    #region IEntityWithCreateUpdate implementieren
    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }
    #endregion


    #endregion

    public string ID { get; set; }

    public string VKRecRegID { get; set; }

    public string KJahr { get; set; }

    /// <summary>
    /// This is non-nullable, so an instance that never had a number assigned reads 0 and cannot be
    /// told apart from a real 0.
    /// </summary>
    public long Nummer { get; set; }

    public string NummerZusatz { get; set; }

    public string DokID { get; set; }

    public string FakSchabID { get; set; }

    public int DokumentArt { get; set; }

    public string FahrerMitArbID { get; set; }

    /// <summary>
    /// The delivery date is a nullable date, while LieferZeit below is a plain int that defaults to
    /// 0.
    /// </summary>
    public DateTime? LieferDatum { get; set; }

    public int LieferZeit { get; set; }

    public string VKRecGruppeID { get; set; }

    public DateTime? KunAuftragDatum { get; set; }

    public string KunAuftragNummer { get; set; }

    public int LfsKomprimieren { get; set; }

    public int AnzahlGegenkonten { get; set; }

    public int AnzahlKOA { get; set; }

    public int AnzahlKOE { get; set; }

    public int AnzahlVTS { get; set; }

    public bool KeinOP { get; set; }

    public string ZahlDokNummer { get; set; }

    /// <summary>
    /// These quantities are double, so base-10 fractions are stored only approximately: 0.1 plus
    /// 0.2 gives 0.30000000000000004, not 0.3.
    /// </summary>
    public double MengeADR { get; set; }

    public double MengeLQ { get; set; }

    public string VKLfsID { get; set; }

    public string EKRecID { get; set; }

    public int IntraBisTer { get; set; }

    public int IntraUebertragen { get; set; }

    public int IntraPeriodizitaetTer { get; set; }

    /// <summary>
    /// This is declared decimal, unlike the double quantities above, so a value such as 0.1 is kept
    /// exactly.
    /// </summary>
    public decimal AnzahlAbgrenzDatum { get; set; }

    public long AnzahlEtiketten { get; set; }

    public string FatPaSdiID { get; set; }

    public DateTime? FatPaDataRic { get; set; }

    public string FatPaTyp { get; set; }

    public string FatPaNomeFile { get; set; }

    public string Descrizione { get; set; }

    public int VKRec3EGGutschriftMonat { get; set; }
    public int VKRec3EGGutschriftJahr { get; set; }

    public int VKRec3EGIntraBisTer { get; set; }

    public int VKRec3EGIntraPeriodizitaetTer { get; set; }

    public int FatPAStatus { get; set; }
    /// <summary>
    /// These are plain strings with no navigation property, and nothing in this class checks their
    /// format or whether they are set.
    /// </summary>
    public string StripeInvoiceID { get; set; }
    public string StripeHostedInvoiceUrl { get; set; }
    public string StripePaymentIntentId { get; set; }
    public string SdiIDIntegration { get; set; }
    public DateTime? SdiDatumIntegration { get; set; }
    public string TipoDocIntegration { get; set; }
    public string EKRecIDVermittler { get; set; }

    #region Navigationsproperties für EF-Core

    /// <summary>
    /// The reference is virtual, so EF Core lazy-loading proxies can override the getter when that
    /// feature is turned on. Otherwise it stays null until it is loaded with Include or assigned.
    /// </summary>
    public virtual RegisterDb Register_VKRecRegID { get; set; }

    public virtual DokumenteDb Dokumente { get; set; }

    public virtual FakturierSchablonenDb FakturierSchablonen { get; set; }

    public virtual MitarbeiterDb Mitarbeiter_FahrerMitArbID { get; set; }


    public virtual VKRechnungsGruppenDb VKRechnungsGruppen { get; set; }

    public virtual VKLieferscheineDb VKLieferscheine { get; set; }

    #endregion
}
