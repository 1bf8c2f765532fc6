/*
 * Defines the entity row for MitarbeiterZeitenVorgaenge, the type that MitarbeiterZeitenDb reaches
 * through MitArbZeitVgID. It implements the same shared interfaces as MitarbSpesenArtenDb,
 * including Bezeichnung1 to Bezeichnung3 and Inaktiv/Gesperrt, so it can go through the same
 * generic master-data code. It has no navigation properties of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace  CYNOVIK.MasterData.BL.Infrastructure.Employee
{
	public class MitarbeiterZeitenVorgaengeDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
	{
		public string ID { get; set; }
		public string FirmaID { get; set; }
		public string Kode { get; set; }
		public string Bezeichnung1 { get; set; }
		public string Bezeichnung2 { get; set; }
		public string Bezeichnung3 { get; set; }
		/// <summary>
		/// PreisHW is decimal, and MitarbeiterZeitenDb has its own PreisHW field, so the two values
		/// are stored separately on each row.
		/// </summary>
		public decimal PreisHW { get; set; }
		public string Bemerkung { get; set; }
		public DateTime? Gesperrt { get; set; }
		public bool Inaktiv { get; set; }
		public string UpdateUser { get; set; }
		public string CreateUser { get; set; }
		public long? UpdateCnt { get; set; }
		public DateTime? ModifyDate { get; set; }
		public DateTime? UpdateDate { get; set; }
		public DateTime? CreateDate { get; set; }
		public int Mengeneingabe { get; set; }
		public bool Produktiv { get; set; }
		public bool AuftragNotwendig { get; set; }
		public string KoeID { get; set; }
		/// <summary>
		/// SollZeit is an int, in the same style as StartZeit and EndeZeit in MitarbeiterZeitenDb.
		/// </summary>
		public int SollZeit { get; set; }
		public string KontoID { get; set; }
		public string ZktrID { get; set; }
		public string ArtID { get; set; }
		public bool Fakturieren { get; set; }
		public int Farbe { get; set; }
		/// <summary>
		/// Icon is a byte array mapped to a column. A query that loads the whole entity also
		/// fetches the image, unless the query projects only the needed columns.
		/// </summary>
		public byte[] Icon { get; set; }
		/// <summary>
		/// Abkuerzung1 to Abkuerzung3 follow the numbered Bezeichnung1 to Bezeichnung3 fields but
		/// are not part of the IEntityWithBezeichnung123 interface members.
		/// </summary>
		public string Abkuerzung1 { get; set; }
		public string Abkuerzung2 { get; set; }
		public string Abkuerzung3 { get; set; }
	}
}
