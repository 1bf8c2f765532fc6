/*
 * Describes one row of ARTIKELRESERVIERUNGENDETAIL, which links an article and depot to order,
 * purchase and production movements. For each of those sources it keeps a quantity beside a
 * companion quantity with an Aus or Ein suffix. Like the other entity classes, it is a passive
 * data holder with EntityFieldAttributeDB-tagged columns, audit fields and three virtual
 * navigations, and it computes nothing itself.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Production;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
	public partial class ArtikelReservierungenDetailDb : IEntityWithCreateUpdateModify,IEntityWithFirmaID,IEntityWithID,IEntityWithUpdateCnt
	{
		/// <summary>
		/// Every table-name argument below refers to this constant.
		/// </summary>
		public const string TABLENAME = "ARTIKELRESERVIERUNGENDETAIL";
		[EntityFieldAttributeDB(PrimaryKey:true)]
		public string ID { get; set; } = String.Empty;
		[EntityFieldAttributeDB]
		public string FirmaID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent:TABLENAME)]
		public string ArtID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string ArtMatrixID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string DepotID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string AufBewID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string BestBewID { get; set; } = String.Empty;
		/// <summary>
		/// The quantities are doubles in pairs such as AufMenge with AufMengeAus and BestMenge with
		/// BestMengeEin. Nothing here keeps the second at or below the first. Double subtraction
		/// can leave residues: 0.3 minus 0.1 minus 0.2 is not exactly 0, so comparing an open
		/// amount to zero needs a tolerance.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double AufMenge { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double AufMengeAus { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double BestMenge { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double BestMengeEin { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double ProdAusMenge { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double ProdAusMengeAus { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double ProdEinMenge { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double ProdEinMengeEin { get; set; }
		/// <summary>
		/// LagerMenge has no companion field and starts at 0.0.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double LagerMenge { get; set; }
		/// <summary>
		/// The audit dates and UpdateCnt are nullable and can be null before the first write.
		/// </summary>
		[EntityFieldAttributeDB]
		public DateTime? CreateDate { get; set; }
		[EntityFieldAttributeDB]
		public DateTime? UpdateDate { get; set; }
		[EntityFieldAttributeDB]
		public DateTime? ModifyDate { get; set; }
		[EntityFieldAttributeDB]
		public long? UpdateCnt { get; set; }
		[EntityFieldAttributeDB]
		public string CreateUser { get; set; } = String.Empty;
		[EntityFieldAttributeDB]
		public string UpdateUser { get; set; } = String.Empty;
		/// <summary>
		/// From here on the columns pass TableNameNew. ProdID, ZuschnittProdID and VerbProdID each
		/// pair with a matching StuID key.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew:TABLENAME)]
		public string ProdID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ProdStuID { get; set; } = String.Empty;
		/// <summary>
		/// The four source dates are nullable, so a reservation can carry quantities without any
		/// date set.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public DateTime? AufDatum { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public DateTime? BestDatum { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public DateTime? ProdAusDatum { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public DateTime? ProdEinDatum { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string AufStuID { get; set; } = String.Empty;
		/// <summary>
		/// FixeVerbindung is a plain bool that defaults to false.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool FixeVerbindung { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string BestStuID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string AusBestBewID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string AusBestStuID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ZuschnittProdID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ZuschnittProdStuID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string VerbProdID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string VerbProdStuID { get; set; } = String.Empty;
		/// <summary>
		/// These are the only three navigations on this class. The purchase, production and other
		/// keys above remain plain strings, and every navigation is null until loaded or assigned.
		/// </summary>
		public virtual ArtikelDb Artikel { get; set; }
		public virtual AuftraegeBewegungenDb AuftraegeBewegungen { get; set; }
		public virtual AuftraegeStuecklistenDb AuftraegeStuecklisten { get; set; }
		/// <summary>
		/// Property initializers run before this empty body, so new instances start with empty
		/// strings and zero quantities.
		/// </summary>
		public ArtikelReservierungenDetailDb()
		{
		}
	}
}
