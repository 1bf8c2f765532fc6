/*
 * Maps one row that KundenDb references three times, through LiefBedID, LiefBedID2 and
 * LiefBedIDAlternativ, and which itself links to FraechterDb through FraID. Like KundenDb, it
 * declares IEntityWithRadixInaktivGesperrt, with Gesperrt as a nullable date and Inaktiv as a
 * plain bool. Integer settings such as Grundlage and AnzDezEinzelPreis accept any int, and nothing
 * here bounds them.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

#pragma warning disable CS8618

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer;

public class LieferbedingungenDb :
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt,
    IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    public string TxtID { get; set; }
    public int Grundlage { get; set; }
    public int GrundlageStaffel { get; set; }
    public string Bemerkung { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public string UpdateUser { get; set; }
    public string CreateUser { get; set; }
    public long? UpdateCnt { get; set; }
    public DateTime? ModifyDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? CreateDate { get; set; }
    public int ProzentAuf { get; set; }
    public int BisSummenFeld { get; set; }
    public bool SpesenGetrennt { get; set; }
    public bool BetraegeInklMwSt { get; set; }
    public int AnzDezEinzelPreis { get; set; }
    public string FraID { get; set; }
    public string MakroNachberechnung { get; set; }

    /// <summary>
    /// KundenDb has its own FraID and FraechterDb navigation as well, so a customer's FraechterDb
    /// and the one reached through its LiefBed row can differ.
    /// </summary>
    [ForeignKey("FraID")]
    public virtual FraechterDb? Fraechter { get; set; }
}
#pragma warning restore CS8618
