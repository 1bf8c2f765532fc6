/*
 * Holds one ledger account. Its fields are the company, summary and movement type codes, a search
 * term, and three plain names plus three active-side and three passive-side names. It also has
 * settings for depreciation, accruals, open items, liquidity planning, intercompany and workflow
 * assignment. Many string columns hold IDs of other accounts, and nine self-referencing KontenDb
 * navigations sit beside them, together with single navigations to a tax code and a currency. The
 * class holds data only, and loading its navigations eagerly can pull in several further accounts.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

#nullable disable
public class KontenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    /// <summary>
    /// Firma, in der der Stammdatensatz
    ///               erfasst wurde.
    ///               
    /// </summary>
    public string FirmaID { get; set; }
    /// <summary>
    /// 1.Bilanz; 2.GuV
    /// </summary>
    public int SummenTyp { get; set; }
    /// <summary>
    /// 1. Soll; 2.Haben 3.Saldo
    /// </summary>
    public int BewegungsTyp { get; set; }
    public string Suchbegriff { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    /// <summary>
    /// 1=aktiv-passivkonto, 0=aktivkonto,passivkonto
    /// </summary>
    public bool BezeichnungAktPass { get; set; }
    /// <summary>
    /// The Aktiva and Passiva name triples sit beside the plain Bezeichnung1 to Bezeichnung3. No
    /// code in this class chooses which set is shown.
    /// </summary>
    public string BezeichnungAktiva1 { get; set; }
    public string BezeichnungAktiva2 { get; set; }
    public string BezeichnungAktiva3 { get; set; }
    public string BezeichnungPassiva1 { get; set; }
    public string BezeichnungPassiva2 { get; set; }
    public string BezeichnungPassiva3 { get; set; }
    /// <summary>
    /// 1=kostenrelevant
    /// </summary>
    public bool Kostenrechnung { get; set; }
    public string Bemerkung { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    /// <summary>
    /// true = anlagenbuchhaltungrelevant
    /// </summary>
    public bool Anlagenbuchhaltung { get; set; }
    /// <summary>
    /// The five Abschr...KontoID columns are string keys of other KontenDb rows. Each has a
    /// matching Konten_ navigation below, and nothing here stops one from naming the account
    /// itself.
    /// </summary>
    public string AbschrFondKontoID { get; set; }
    public string AbschrFondVzKontoID { get; set; }
    public string AbschrQuoteKontoID { get; set; }
    public string AbschrQuoteVzKontoID { get; set; }
    public string AbschrQuoteNaKontoID { get; set; }
    public string AKDefID { get; set; }
    public string Akid { get; set; }
    public bool OffenePosten { get; set; }
    public string ZktrID { get; set; }
    public bool Abgrenzen { get; set; }
    public string TransAbgrenzKontoID { get; set; }
    public string MwStID { get; set; }
    public string WaehrID { get; set; }
    public string PPKode { get; set; }
    /// <summary>
    /// AntizAbgrenzKontoID and AntizAbgrenzGutKontoID also point back into this table, through
    /// Konten_AntizAbgrenzKontoID and Konten_AntizAbgrenzGutKontoID.
    /// </summary>
    public string AntizAbgrenzKontoID { get; set; }
    public string AntizAbgrenzGutKontoID { get; set; }
    public bool LiqPlanung { get; set; }
    /// <summary>
    /// 1= erster oder letzter tag,
    ///               2 = genau am tag, 
    ///               3 = volle tage
    /// </summary>
    public int LiqPlanZahlung { get; set; }
    /// <summary>
    /// 1 = Mo.., 15 = jeden 15 
    /// </summary>
    public int LiqPlanFixerTag { get; set; }
    /// <summary>
    /// This key has the navigation Konten_KontoLiqPlanZahlKontoID. LiqPlanGrpID below has no
    /// navigation in this class.
    /// </summary>
    public string KontoLiqPlanZahlKontoID { get; set; }
    public string LiqPlanGrpID { get; set; }
    public string NummerExport { get; set; }
    /// <summary>
    /// Intercompany
    /// </summary>
    public string ICKontoID { get; set; }
    /// <summary>
    /// 1 = Mitarbeiter Manuellzuweisung,
    ///               2= filter,
    ///               3=Filter mit where
    /// </summary>
    public int WrkFlowMitArbZuweisung { get; set; }
    /// <summary>
    /// MitArbIDWrkFlow and the two filter strings are three separate columns. The class does not
    /// require that only one is filled, or that the filled one agrees with WrkFlowMitArbZuweisung.
    /// </summary>
    public string MitArbIDWrkFlow { get; set; }
    public string MitArbIDWrkFlowFilter { get; set; }
    public string MitArbIDWrkFlowFilterWher { get; set; }
    public string BusPartID { get; set; }
    public int BusinessPartner { get; set; }

    /// <summary>
    /// Every self-reference is named Konten_ plus its key name. Nine navigations share the type
    /// KontenDb, so each must be mapped to its own foreign key explicitly.
    /// </summary>
    public virtual KontenDb Konten_AbschrFondKontoID { get; set; }
    public virtual KontenDb Konten_AbschrFondVzKontoID { get; set; }
    public virtual KontenDb Konten_AbschrQuoteKontoID { get; set; }
    public virtual KontenDb Konten_AbschrQuoteVzKontoID { get; set; }
    public virtual KontenDb Konten_AbschrQuoteNaKontoID { get; set; }
    public virtual KontenDb Konten_TransAbgrenzKontoID { get; set; }
    /// <summary>
    /// MwStKodes pairs with MwStID, and Waehrungen pairs with WaehrID.
    /// </summary>
    public virtual MwStKodesDb MwStKodes { get; set; }
    public virtual WaehrungenDb Waehrungen { get; set; }
    public virtual KontenDb Konten_AntizAbgrenzKontoID { get; set; }
    public virtual KontenDb Konten_AntizAbgrenzGutKontoID { get; set; }
    public virtual KontenDb Konten_KontoLiqPlanZahlKontoID { get; set; }

    // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
    // these relations with WithMany() and no collection, so they stay out of the model.
    [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
    /// <summary>
    /// Because it is NotMapped, EF Core neither loads nor saves this collection, so it is null
    /// unless code sets it.
    /// </summary>
    [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten_AufwandsKontoID { get; set; }
}
