/*
 * Maps one Teams row: Kode, the three Bezeichnung texts, int Farbe and Folge, two leader columns
 * with Mitarbeiter_ navigations, TckRegID with Register_TckRegID, a byte[] Icon, and four bool
 * switches beside Gesperrt, Inaktiv and the audit fields.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
#nullable disable
public class TeamsDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID {get;set;}
    public string FirmaID {get;set;}
    public string Kode {get;set;}
    public string Bezeichnung1 {get;set;}
    public string Bezeichnung2 {get;set;}
    public string Bezeichnung3 {get;set;}
    public int Farbe {get;set;}
    public int Folge {get;set;}
    public string TeamLeiterMitArbID {get;set;}
    public string TeamLeiterStvMitArbID {get;set;}
    public string Bemerkung {get;set;}
    public DateTime? Gesperrt {get;set;}
    public bool Inaktiv {get;set;}
    public DateTime? CreateDate {get;set;}
    public DateTime? UpdateDate {get;set;}
    public DateTime? ModifyDate {get;set;}
    public long? UpdateCnt {get;set;}
    public string CreateUser {get;set;}
    public string UpdateUser {get;set;}
    public string TckRegID {get;set;}
    /// <summary>
    /// Icon is a byte array. As a mapped property it is read with the row whenever the whole entity
    /// is queried, so a projection that selects only the needed columns leaves it out.
    /// </summary>
    public byte[] Icon {get;set;}
    public bool ImCallWaehlbar {get;set;}
    public bool FuerKunBetreuung {get;set;}
    public bool FuerTicket {get;set;}
    public bool FuerFakturierung {get;set;}
    public virtual MitarbeiterDb Mitarbeiter_TeamLeiterMitArbID {get;set;}
    public virtual MitarbeiterDb Mitarbeiter_TeamLeiterStvMitArbID {get;set;}
    public virtual RegisterDb Register_TckRegID {get;set;}
 }
