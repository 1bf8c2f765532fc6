/*
 * Holds a group record with no navigations. It has a required ID, FirmaID, Kode and Bezeichnung1,
 * optional Bezeichnung2 and Bezeichnung3, five optional BriefID strings, and Karenz and Zinsen
 * settings. It also has two parallel threshold sets, one prefixed Warn and one Block. Each Warn
 * field has a Block counterpart of the same type, but the class sets no order between them, so a
 * Block value below its Warn value is not rejected here.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

public class KundenMahngruppenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; } = null!;
    /// <summary>
    /// Non-nullable here and initialised with null!, so a new instance still holds null until
    /// FirmaID is assigned.
    /// </summary>
    public string FirmaID { get; set; } = null!;
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string? CreateUser { get; set; }
    public string? UpdateUser { get; set; }
    public string Bezeichnung1 { get; set; } = null!;
    public string? Bezeichnung2 { get; set; }
    public string? Bezeichnung3 { get; set; }
    public int Karenz { get; set; }
    public int KarenzZinsen { get; set; }
    public string? BriefID1 { get; set; }
    public string? BriefID2 { get; set; }
    public string? BriefID3 { get; set; }
    public string? BriefID4 { get; set; }
    public string? BriefID5 { get; set; }
    public bool ZinsenBerechnen { get; set; }
    public string Kode { get; set; } = null!;
    public bool FidoKontrolle { get; set; }
    public int UfAbTage { get; set; }
    public int WarnAnzOP { get; set; }
    public int WarnAnzTage { get; set; }
    public int WarnUfArt { get; set; }
    /// <summary>
    /// The percentages are doubles and the HW amounts are decimals. WarnUfProzent and
    /// BlockUfProzent are therefore binary approximations, while WarnUfBetragHW and BlockUfBetragHW
    /// keep their base-10 digits exactly.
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
}
