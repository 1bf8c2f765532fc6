/*
 * Holds one contact person. The contact belongs to an address through AdrID and can point to a
 * second address through KontaktAdrID. It also carries name parts, phone and mail data, ten
 * competence flags, an optional validity period and audit columns. Two AdressenDb navigations
 * correspond to those two keys. Unlike several sibling entities, it does not list the Bezeichnung
 * or Inaktiv/Gesperrt interfaces, although it has an Inaktiv column of its own.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

#nullable disable
public class KontakteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string AdrID { get; set; }
    /// <summary>
    /// ADRID falls es sich um einen Firmenkontakt handelt
    /// </summary>
    public string KontaktAdrID { get; set; }
    /// <summary>
    /// Firma, in der der Stammdatensatz
    ///               erfasst wurde.
    ///               
    /// </summary>
    public string FirmaID { get; set; }
    public string KorrSprID { get; set; }
    public string Bezeichnung { get; set; }
    public string Position { get; set; }
    public string Telefon { get; set; }
    public string Telefax { get; set; }
    public string EMail { get; set; }
    public string Url { get; set; }
    public string AnredeAdresse { get; set; }
    public string AnredeBrief { get; set; }
    public DateTime? Geburtsdatum { get; set; }
    public int Geschlecht { get; set; }
    /// <summary>
    /// Kompetenz1 to Kompetenz10 are ten fixed bool columns rather than a list, and all are false
    /// on a new instance.
    /// </summary>
    public bool Kompetenz1 { get; set; }
    public bool Kompetenz2 { get; set; }
    public bool Kompetenz3 { get; set; }
    public bool Kompetenz4 { get; set; }
    public bool Kompetenz5 { get; set; }
    public bool Kompetenz6 { get; set; }
    public bool Kompetenz7 { get; set; }
    public bool Kompetenz8 { get; set; }
    public bool Kompetenz9 { get; set; }
    public bool Kompetenz10 { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public bool Inaktiv { get; set; }
    public string BenID { get; set; }
    public string Bemerkung { get; set; }
    public string Titel { get; set; }
    public string Vorname { get; set; }
    public string Nachname { get; set; }
    public string Abteilung { get; set; }
    public string ImportID { get; set; }
    public string EMailPec { get; set; }
    public string Zusatz { get; set; }
    /// <summary>
    /// ZeitraumVon and ZeitraumBis are both nullable, and the class does not check that Von lies
    /// before Bis.
    /// </summary>
    public DateTime? ZeitraumVon { get; set; }
    public DateTime? ZeitraumBis { get; set; }
    /// <summary>
    /// Standart and StandardMail2Call are separate bool columns. Nothing here prevents several
    /// contacts of one address from having either of them set.
    /// </summary>
    public bool Standart { get; set; }
    public bool InIlias { get; set; }
    public bool StandardMail2Call { get; set; }

    /// <summary>
    /// Adressen and Adressen_KontaktAdrID are two navigations to the same entity type, so EF Core
    /// cannot pair them with AdrID and KontaktAdrID by convention alone. Being virtual lets
    /// lazy-loading proxies override them if that feature is enabled.
    /// </summary>
    public virtual AdressenDb Adressen { get; set; }
    public virtual AdressenDb Adressen_KontaktAdrID { get; set; }

    // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
    // these relations with WithMany() and no collection, so they stay out of the model.
    [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten_KontaktIdStandard { get; set; }
    /// <summary>
    /// Because it is NotMapped, EF Core never fills or saves this collection, and it stays null
    /// unless code assigns it.
    /// </summary>
    [NotMapped] public virtual ICollection<LieferantenNotizenDb> LieferantenNotizen { get; set; }
}
