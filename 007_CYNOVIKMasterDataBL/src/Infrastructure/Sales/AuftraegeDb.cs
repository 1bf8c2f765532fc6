/*
 * Maps one row of the table am_Auftraege to an Entity Framework Core entity through the [Table]
 * attribute, as plain properties with no logic. It implements the same four entity interfaces as
 * AuftraegeBewegungenDb. It declares no collection of AuftraegeBewegungenDb, so the link between
 * the two can only be followed from the AuftraegeBewegungenDb side, through its Auftraege
 * navigation.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales;

// am_Auftraege

[Table("am_Auftraege")]
public class AuftraegeDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    #region Properties
    public string ID { get; set; } = null!;
    public string FirmaID { get; set; } = null!;
    public string AufRegID { get; set; } = null!;
    /// <summary>
    /// KJahr and NummerZusatz are required strings, while Nummer is a long that defaults to 0. A
    /// new instance needs all three set explicitly.
    /// </summary>
    public string KJahr { get; set; } = null!;
    public long Nummer { get; set; }
    public string NummerZusatz { get; set; } = null!;
    public string DokID { get; set; } = null!;
    public DateTime? KunAuftragDatum { get; set; }
    public string? KunAuftragNummer { get; set; }
    public string? KunAuftragVersion { get; set; }
    /// <summary>
    /// TeillieferungErlaubt is an int, not a bool, so any integer value is accepted.
    /// </summary>
    public int TeillieferungErlaubt { get; set; }
    public string VKRecGruppeID { get; set; } = null!;
    public int Erledigt { get; set; }
    public DateTime? SortierDatum { get; set; }
    public DateTime? WunschTerminDatum { get; set; }
    public int WunschTerminKW { get; set; }
    public int WunschTerminKWJahr { get; set; }
    public int WunschTerminTage { get; set; }
    public DateTime? BestaetigtDatum { get; set; }
    public DateTime? BestaetigtTerminDatum { get; set; }
    public int BestaetigtTerminKW { get; set; }
    public int BestaetigtTerminKWJahr { get; set; }
    public int BestaetigtTerminTage { get; set; }
    public DateTime? TerminDatum { get; set; }
    public int TerminKW { get; set; }
    public int TerminKWJahr { get; set; }
    public int TerminTage { get; set; }
    /// <summary>
    /// The quantity totals are doubles and start at 0 on a new instance.
    /// </summary>
    public double MengeAuftrag { get; set; }
    public double MengeGeliefert { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string? CreateUser { get; set; }
    public string? UpdateUser { get; set; }
    public double MengeErledigt { get; set; }
    public bool DokZustandErledigt { get; set; }
    public string? TextKopfVorlage { get; set; }
    public string? TextFussVorlage { get; set; }
    public string? TextKopf { get; set; }
    public string? TextFuss { get; set; }
    public string? ArbSchID { get; set; }
    public string? RAufID { get; set; }
    public int Repliziert { get; set; }
    public int GutschriftJahr { get; set; }
    public int GutschriftMonat { get; set; }
    public string? SMVertrID { get; set; }
    public DateTime? KeineExtraLieferungBis { get; set; }
    public string? GruppierungLieferung { get; set; }
    public string? Betreff { get; set; }
    public string? AufVerantwMitArbID { get; set; }
    public string? AufAktMitArbID { get; set; }
    /// <summary>
    /// The three Stripe fields are nullable strings and stay null until something assigns them.
    /// </summary>
    public string? StripeInvoiceID { get; set; }
    public string? StripeHostedInvoiceUrl { get; set; }
    public string? StripePaymentIntentId { get; set; }
    #endregion

    #region Navigation
    /// <summary>
    /// Mitarbeiter_AufVerantwMitArbID and Mitarbeiter_AufAktMitArbID both target MitarbeiterDb, so
    /// EF Core needs an explicit mapping to tie each one to its own column.
    /// </summary>
    public virtual RegisterDb? Register_AufRegID { get; set; }
    public virtual DokumenteDb? Dokumente { get; set; }
    public virtual VKRechnungsGruppenDb? VKRechnungsGruppen { get; set; }
    public virtual MitarbeiterDb? Mitarbeiter_AufVerantwMitArbID { get; set; }
    public virtual MitarbeiterDb? Mitarbeiter_AufAktMitArbID { get; set; }
    #endregion
}
