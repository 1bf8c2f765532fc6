/*
 * Holds one note attached to a correspondence address. It records the writer (MitArbID), a
 * required date, an optional due date, a done flag and a done date, subject and text, an optional
 * note group and contact, and audit columns. Each of the four keys KorrAdrID, MitArbID, Ntzgrpid
 * and KontaktID has a matching virtual navigation.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

#nullable disable
public class KorrAdressenNotizenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    /// <summary>
    /// Firma, in der der Stammdatensatz
    ///               erfasst wurde.
    ///               
    /// </summary>
    public string FirmaID { get; set; }
    public string KorrAdrID { get; set; }
    public string MitArbID { get; set; }
    /// <summary>
    /// Datum is a non-nullable DateTime, so a new instance holds DateTime.MinValue until it is set.
    /// Termin and ErledigtAm are nullable.
    /// </summary>
    public DateTime Datum { get; set; }
    /// <summary>
    /// Termin
    /// </summary>
    public DateTime? Termin { get; set; }
    /// <summary>
    /// OK and ErledigtAm are separate columns, and setting one does not update the other.
    /// </summary>
    public bool OK { get; set; }
    public string Betreff { get; set; }
    public string Text { get; set; }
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
    /// <summary>
    /// ID der Notizgrupp.
    /// </summary>
    public string Ntzgrpid { get; set; }
    /// <summary>
    /// KontaktID pairs with the Kontakte navigation below, and its type allows null for notes
    /// without a contact.
    /// </summary>
    public string KontaktID { get; set; }
    public DateTime? ErledigtAm { get; set; }

    public virtual KorrespondenzAdressenDb KorrespondenzAdressen { get; set; }
    public virtual MitarbeiterDb Mitarbeiter { get; set; }
    public virtual NotizenGruppenDb NotizenGruppen { get; set; }
    public virtual KontakteDb Kontakte { get; set; }
}
