/*
 * Describes one row of the ANGEBOTESTUECKLISTEN table as a plain data object. Scalar properties
 * hold the stored values, and virtual properties at the end expose related rows of other entity
 * classes. The class has no methods, so any loading, checking or calculating happens in the code
 * that fills and saves it. Each stored property carries EntityFieldAttributeDB, and the
 * row-specific ones pass TABLENAME under either TableNameCurrent or TableNameNew, which splits
 * them into two groups. The four implemented interfaces have names that line up with the ID,
 * FirmaID, audit and UpdateCnt properties.
 */
using Ardalis.GuardClauses;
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
	public partial class AngeboteStuecklistenDb : IEntityWithCreateUpdateModify,IEntityWithFirmaID,IEntityWithID,IEntityWithUpdateCnt
	{
		/// <summary>
		/// Every TableNameCurrent and TableNameNew argument below refers to this constant, so
		/// changing the name here changes all those attribute values together.
		/// </summary>
		public const string TABLENAME = "ANGEBOTESTUECKLISTEN";
		/// <summary>
		/// ID is the only property flagged as primary key. Like every string property here, it
		/// starts as String.Empty rather than null until a value is assigned.
		/// </summary>
		[EntityFieldAttributeDB(PrimaryKey:true)]
		public string ID { get; set; } = String.Empty;
		/// <summary>
		/// FirmaID passes no table name to the attribute, and neither do the audit fields further
		/// down, unlike the row-specific columns.
		/// </summary>
		[EntityFieldAttributeDB]
		public string FirmaID { get; set; } = String.Empty;
		/// <summary>
		/// From here through StatistikFaktor every column passes TableNameCurrent. The group after
		/// the audit fields switches to TableNameNew.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string AngBewID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int Position { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string LagerSchabID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string DepotID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string Stellplatz { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string ArtID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string ArtMatrixID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string StuID { get; set; } = String.Empty;
		/// <summary>
		/// SortierDatum is nullable, so a row can hold no date at all. Non-nullable value columns
		/// such as Position or Menge start at zero instead.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public DateTime? SortierDatum { get; set; }
		/// <summary>
		/// Packaging comes in two parallel sets, VPK1 and VPK2. Each set has a string unit key, a
		/// double quantity and a decimal conversion factor, and the unsuffixed MassID and Menge
		/// follow as a third unit and quantity. On a new instance both factors are 0m, and decimal
		/// division by zero throws DivideByZeroException.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string MassIDVPK1 { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double MengeVPK1 { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public decimal UmrechnungVPK1 { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string MassIDVPK2 { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double MengeVPK2 { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public decimal UmrechnungVPK2 { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string MassID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double Menge { get; set; }
		/// <summary>
		/// MengeGeliefert is a separate double next to Menge. Nothing in this class keeps it at or
		/// below Menge.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double MengeGeliefert { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int MengeArt { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public decimal MengeFaktor { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int PreisMass { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int PreisEinheit { get; set; }
		/// <summary>
		/// Prices and totals are decimal, each stored twice with the OW and HW suffixes. The class
		/// does not derive GesamtPreisOW or GesamtPreisHW from PreisOW, Menge or the discounts, so
		/// callers must keep them consistent whenever any input changes.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public decimal PreisOW { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public decimal PreisHW { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public decimal GesamtPreisOW { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public decimal GesamtPreisHW { get; set; }
		/// <summary>
		/// ZeilenRabatt1 to ZeilenRabatt5 are doubles, while the Abs pair below is decimal. C# has
		/// no implicit conversion between double and decimal, so combining them needs an explicit
		/// cast.
		/// </summary>
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double ZeilenRabatt1 { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double ZeilenRabatt2 { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double ZeilenRabatt3 { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double ZeilenRabatt4 { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public double ZeilenRabatt5 { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public decimal ZeilenRabattAbsOW { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public decimal ZeilenRabattAbsHW { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int WarenRabatt { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string HerkunftPreisID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string HerkunftRabattID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int HerkunftPreis { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public int HerkunftRabatt { get; set; }
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public string PreisAktID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameCurrent: TABLENAME)]
		public decimal StatistikFaktor { get; set; }
		/// <summary>
		/// All three audit dates and UpdateCnt are nullable, so a row that was never written can
		/// leave them null. CreateUser and UpdateUser default to empty strings.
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
		/// From here to the last scalar column, every property passes TableNameNew instead of
		/// TableNameCurrent.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew:TABLENAME)]
		public decimal EKPreisOW { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public decimal EKPreisHW { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int EKPreisSuche { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int EKPreisProzTyp { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double EKPreisProzent { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public decimal EKPreisAbsAufOW { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int EKPreisAnwendung { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string EKPreisBemerkung { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool LagerBuchung { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string Bemerkung { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int Erledigt { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public decimal ListenPreisOW { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public decimal ListenPreisHW { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string StplID { get; set; } = String.Empty;
		/// <summary>
		/// Option1 to Option5 are plain bools that default to false, so an unset flag reads the
		/// same as an explicit false.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool Option1 { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool Option2 { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool Option3 { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool Option4 { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool Option5 { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string PreisSchlID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public decimal StdEKPreisOW { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public decimal StdEKPreisHW { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool StandardZeile { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string FrageID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public double AufpreisProz { get; set; }
		/// <summary>
		/// Laenge and Breite are long, unlike the double quantities above, so any fractional value
		/// is lost when it is assigned here.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public long Laenge { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public long Breite { get; set; }
		/// <summary>
		/// Markiert, Typ and TonerEingebaut are nullable, so null is distinct from false or 0. The
		/// other bool and int columns cannot be null.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool? Markiert { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public int? Typ { get; set; }
		/// <summary>
		/// FrageStuDetIDs is a single string, not a collection.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string FrageStuDetIDs { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public bool? TonerEingebaut { get; set; }
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string AnfID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string AnfBewID { get; set; } = String.Empty;
		/// <summary>
		/// The text columns come in pairs with and without NoHTML, plus a Gesamt variant. The class
		/// derives none of them from the others, so setting ZeilenText leaves ZeilenTextNoHTML and
		/// ZeilenTextGesamt unchanged until a caller sets them too.
		/// </summary>
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ZeilenText { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ZeilenTextNoHTML { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ZeilenAngebotsText { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ZeilenAngTextNoHTML { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string ZeilenTextGesamt { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string MitArbZeitVgID { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string MitArbZeitVgIDVorg { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string SonderPrBewIDEK { get; set; } = String.Empty;
		[EntityFieldAttributeDB(TableNameNew: TABLENAME)]
		public string SonderPrBewIDVK { get; set; } = String.Empty;
		/// <summary>
		/// Navigation properties carry no EntityFieldAttributeDB and no initializer, so they stay
		/// null until something loads or assigns them. Because they are virtual, EF Core
		/// lazy-loading proxies can override them when that feature is enabled.
		/// </summary>
		public virtual AngeboteBewegungenDb AngeboteBewegungen { get; set; }
		public virtual LagerSchablonenDb LagerSchablonen { get; set; }
		public virtual ArtikelDb Artikel { get; set; }
		/// <summary>
		/// Three navigations share the MasseinheitenDb type. The suffixes repeat the MassIDVPK1 and
		/// MassIDVPK2 key names, and the unsuffixed one sits beside MassID. Nothing in this class
		/// itself ties a navigation to its key.
		/// </summary>
		public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 { get; set; }
		public virtual MasseinheitenDb Masseinheiten_MassIDVPK2 { get; set; }
		public virtual MasseinheitenDb Masseinheiten { get; set; }
		/// <summary>
		/// Property initializers run before this empty body, so every instance created through it
		/// starts with empty strings, zeroed numbers and null nullable fields.
		/// </summary>
		public AngeboteStuecklistenDb()
		{
		}
	}
}
