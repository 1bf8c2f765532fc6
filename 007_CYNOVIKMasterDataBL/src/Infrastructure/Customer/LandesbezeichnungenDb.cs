using System;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

#pragma warning disable CS8618

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer;

public class LandesbezeichnungenDb :
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    public string Bezeichnung { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public int Herkunft { get; set; }
    public string ExternKey { get; set; }
    public string StGrpID { get; set; }
    public string Kuerzel { get; set; }
    public bool SteuerParadies { get; set; }
    public string StaatKode { get; set; }
    public string AdrVorlId { get; set; }
    public int ExportFE { get; set; }
    public int BehandlungDok { get; set; }


    /// <summary>
    /// KundenDb has its own StGrpID too, so a customer and its country row each point at a
    /// SteuergruppenDb independently, and nothing here requires the two to agree.
    /// </summary>
    [ForeignKey("StGrpID")]
    public virtual SteuergruppenDb? Steuergruppen { get; set; }
}
#pragma warning restore CS8618
