/*
 * Maps one Steuergruppen row that, beside Kode, the three Bezeichnung texts, Gesperrt, Inaktiv and
 * the audit fields, holds many string key columns for MwSt codes and Konten, each with a matching
 * MwStKodesDb or KontenDb navigation. Columns with and without Ek come in parallel sets for
 * LieferSpesen, VerpackSpesen, BankSpesen and StempelSpesen, while LeergutKautionen has only the
 * non-Ek MwSt and Konto columns. KunID and VertrID sit beside the Kunden and Vertreter
 * navigations.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
#nullable disable
public class SteuergruppenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID {get;set;}
    public string FirmaID {get;set;}
    public string Kode {get;set;}
    public string Bezeichnung1 {get;set;}
    public string Bezeichnung2 {get;set;}
    public string Bezeichnung3 {get;set;}
    /// <summary>
    /// Ten of the eleven MwSt key columns reappear as the suffix of a MwStKodes_ navigation. MwStID
    /// is the one whose name is not repeated, and MwStKodes is the only navigation without a
    /// suffix.
    /// </summary>
    public string MwStID {get;set;}
    /// <summary>
    /// LfsFakSchabID, RecFakSchabID and the other SchabID columns have no navigation on this class,
    /// so what they name cannot be loaded with Include from here and needs its own query.
    /// </summary>
    public string LfsFakSchabID {get;set;}
    public string RecFakSchabID {get;set;}
    public bool LfsFakturieren {get;set;}
    public string Bemerkung {get;set;}
    /// <summary>
    /// Gesperrt is a nullable date, not a flag, and Inaktiv is a separate bool next to it.
    /// </summary>
    public DateTime? Gesperrt {get;set;}
    public bool Inaktiv {get;set;}
    public DateTime? CreateDate {get;set;}
    public DateTime? UpdateDate {get;set;}
    public DateTime? ModifyDate {get;set;}
    public long? UpdateCnt {get;set;}
    public string CreateUser {get;set;}
    public string UpdateUser {get;set;}
    public string DEGRecFakSchabID {get;set;}
    /// <summary>
    /// LfsKomprimieren and PreiseNeuSuchen are ints, unlike the neighbouring bool switches, so they
    /// can store more than two values.
    /// </summary>
    public int LfsKomprimieren {get;set;}
    public int PreiseNeuSuchen {get;set;}
    public string BuchSchabID {get;set;}
    /// <summary>
    /// KunID and VertrID have no suffixed navigation. Kunden and Vertreter do not match them under
    /// EF Core's naming convention, so the names alone do not link the pairs.
    /// </summary>
    public string KunID {get;set;}
    public string GutLfsFakSchabID {get;set;}
    public string GutFakSchabID {get;set;}
    public string LieferSpesenMwStID {get;set;}
    public string VerpackSpesenMwStID {get;set;}
    public string BankSpesenMwStID {get;set;}
    public string StempelSpesenMwStID {get;set;}
    public string LeergutKautionenMwStID {get;set;}
    /// <summary>
    /// Fourteen of the fifteen Konto key columns reappear as the suffix of a Konten_ navigation.
    /// KontoID is the one left over, and Konten is the only navigation without a suffix.
    /// </summary>
    public string KontoID {get;set;}
    public string SkontoKontoID {get;set;}
    public string ZeilenSkontoKontoID {get;set;}
    public string LieferSpesenKontoID {get;set;}
    public string VerpackSpesenKontoID {get;set;}
    public string BankSpesenKontoID {get;set;}
    public string StempelSpesenKontoID {get;set;}
    public string LeergutKautionenKontoID {get;set;}
    public string DEGLfsFakSchabID {get;set;}
    public string EkMwStID {get;set;}
    public string LieferSpesenEkMwStID {get;set;}
    public string VerpackSpesenEkMwStID {get;set;}
    public string BankSpesenEkMwStID {get;set;}
    public string StempelSpesenEkMwStID {get;set;}
    public string AufwandKontoID {get;set;}
    public string SkontoEkKontoID {get;set;}
    public string ZeilenSkontoEkKontoID {get;set;}
    public string LieferSpesenEkKontoID {get;set;}
    public string VerpackSpesenEkKontoID {get;set;}
    public string BankSpesenEkKontoID {get;set;}
    public string StempelSpesenEkKontoID {get;set;}
    public bool AuchAlsKundeEintragen {get;set;}
    public bool LfsRabattNeuSuchen {get;set;}
    public bool StrGrpKeineUeberTranpSpesen {get;set;}
    public bool StGUebertragenProzRecRabatt {get;set;}
    public bool StGUebertragenAbsRecRabatt {get;set;}
    public bool StrGrpHinweiseUebernehmen {get;set;}
    public string VertrID {get;set;}
    /// <summary>
    /// SUMZEILEAUFNULLSTELLEN keeps its all-capitals name. Under EF Core's convention the column
    /// name follows the property name, so renaming it also changes the mapped column unless a
    /// column name is configured.
    /// </summary>
    public bool SUMZEILEAUFNULLSTELLEN {get;set;}
    /// <summary>
    /// Navigations of the same target type are told apart by the suffix after the underscore, which
    /// repeats a key column name of this class. A new MwSt or Konto column added with a navigation
    /// fits the same pattern.
    /// </summary>
    public virtual MwStKodesDb MwStKodes {get;set;}
    public virtual KundenDb Kunden {get;set;}
    public virtual MwStKodesDb MwStKodes_LieferSpesenMwStID {get;set;}
    public virtual MwStKodesDb MwStKodes_VerpackSpesenMwStID {get;set;}
    public virtual MwStKodesDb MwStKodes_BankSpesenMwStID {get;set;}
    public virtual MwStKodesDb MwStKodes_StempelSpesenMwStID {get;set;}
    public virtual MwStKodesDb MwStKodes_LeergutKautionenMwStID {get;set;}
    public virtual KontenDb Konten {get;set;}
    public virtual KontenDb Konten_SkontoKontoID {get;set;}
    public virtual KontenDb Konten_ZeilenSkontoKontoID {get;set;}
    public virtual KontenDb Konten_LieferSpesenKontoID {get;set;}
    public virtual KontenDb Konten_VerpackSpesenKontoID {get;set;}
    public virtual KontenDb Konten_BankSpesenKontoID {get;set;}
    public virtual KontenDb Konten_StempelSpesenKontoID {get;set;}
    public virtual KontenDb Konten_LeergutKautionenKontoID {get;set;}
    public virtual MwStKodesDb MwStKodes_EkMwStID {get;set;}
    public virtual MwStKodesDb MwStKodes_LieferSpesenEkMwStID {get;set;}
    public virtual MwStKodesDb MwStKodes_VerpackSpesenEkMwStID {get;set;}
    public virtual MwStKodesDb MwStKodes_BankSpesenEkMwStID {get;set;}
    public virtual MwStKodesDb MwStKodes_StempelSpesenEkMwStID {get;set;}
    public virtual KontenDb Konten_AufwandKontoID {get;set;}
    public virtual KontenDb Konten_SkontoEkKontoID {get;set;}
    public virtual KontenDb Konten_ZeilenSkontoEkKontoID {get;set;}
    public virtual KontenDb Konten_LieferSpesenEkKontoID {get;set;}
    public virtual KontenDb Konten_VerpackSpesenEkKontoID {get;set;}
    public virtual KontenDb Konten_BankSpesenEkKontoID {get;set;}
    public virtual KontenDb Konten_StempelSpesenEkKontoID {get;set;}
    public virtual VertreterDb Vertreter {get;set;}

    // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
    // these relations with WithMany() and no collection, so they stay out of the model.
    [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
}
