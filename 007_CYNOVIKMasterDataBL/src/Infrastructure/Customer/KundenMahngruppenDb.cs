using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#pragma warning disable CS8618

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer;

public class KundenMahngruppenDb :
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public int Karenz { get; set; }
    public int KarenzZinsen { get; set; }
    /// <summary>
    /// BriefID1 to BriefID5 are plain strings with no ForeignKey navigation, so EF Core treats them
    /// only as columns.
    /// </summary>
    public string BriefID1 { get; set; }
    public string BriefID2 { get; set; }
    public string BriefID3 { get; set; }
    public string BriefID4 { get; set; }
    public string BriefID5 { get; set; }
    public bool ZinsenBerechnen { get; set; }
    public string Kode { get; set; }
    public bool FidoKontrolle { get; set; }
    public int UfAbTage { get; set; }
    public int WarnAnzOP { get; set; }
    public int WarnAnzTage { get; set; }
    public int WarnUfArt { get; set; }
    /// <summary>
    /// Percentages are double and amounts are decimal, so UfProzent is inexact binary while
    /// UfBetragHW keeps base-ten values exact.
    /// </summary>
    public double WarnUfProzent { get; set; }
    public decimal WarnUfBetragHW { get; set; }
    public bool WarnFido { get; set; }
    public int BlockAnzOP { get; set; }
    public int BlockAnzTage { get; set; }
    public int BlockUfArt { get; set; }
    public double BlockUfProzent { get; set; }
    public decimal BlockUfBetragHW { get; set; }
    public bool BlockFido { get; set; }
    public bool WarnVerkauf { get; set; }
    public bool BlockVerkauf { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
}
#pragma warning restore CS8618
