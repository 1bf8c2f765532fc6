/*
 * Maps LandesbezeichnungenDb rows for Entity Framework Core using the same key, FirmaID and audit
 * pattern as the other entities, plus a code, four name fields and several settings. KundenDb
 * references these rows through two optional keys, and this class declares no collection back to
 * them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;


namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses 
{ 
	/// <summary>
	/// Unlike KundenDb, it has no Gesperrt or Inaktiv fields.
	/// </summary>
	public class LandesbezeichnungenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
       	[Key]
        [StringLength(38)]
        [Required]
        public string ID { get; set; }
		[StringLength(38)]
        [Required]
        public string FirmaID { get; set; }
		
		
		[StringLength(10)]
		public string Kode { get; set; }
		
		
		[StringLength(50)]
		public string Bezeichnung { get; set; }
		
		
		[StringLength(50)]
		public string Bezeichnung1 { get; set; }
		
		
		[StringLength(50)]
		public string Bezeichnung2 { get; set; }
		
		
		[StringLength(50)]
		public string Bezeichnung3 { get; set; }
		
		
		public DateTime? CreateDate { get; set; }
		
		
		public DateTime? UpdateDate { get; set; }
		
		
		public DateTime? ModifyDate { get; set; }
		
		
		public long? UpdateCnt { get; set; }
		
		
		[StringLength(30)]
		public string CreateUser { get; set; }
		
		
		[StringLength(30)]
		public string UpdateUser { get; set; }
		
		
		public int Herkunft { get; set; }
		
		
		[StringLength(30)]
		public string ExternKey { get; set; }
		
		
		[StringLength(38)]
		public string StGrpID { get; set; }
		
		
		[StringLength(30)]
		public string Kuerzel { get; set; }
		
		
		public bool SteuerParadies { get; set; }
		
		
		[StringLength(10)]
		public string StaatKode { get; set; }
		
		
		[StringLength(38)]
		public string AdrVorlId { get; set; }
		
		
		public int ExportFE { get; set; }
		
		
		public int BehandlungDok { get; set; }
		
		/// <summary>
		/// EF Core needs a parameterless constructor to create rows, and this explicit one keeps
		/// that true even if another constructor is added later.
		/// </summary>
		public LandesbezeichnungenDb()
		{
		}
    }
}
