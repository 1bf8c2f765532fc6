/*
 * Holds one row of data as plain auto-properties with no logic, validation or computed values of
 * its own. It implements four interfaces from JalraRo.Core.BL.EntityFrameworkCore, so shared code
 * written against those interfaces can handle its identifiers, update counter and create/update
 * audit fields without knowing this type. The virtual reference properties at the end link it to
 * other entity types that are named after its ID string fields.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{

    /// <summary>
    /// Each implemented interface obliges the class to expose the members that interface declares,
    /// so renaming, retyping or removing a property may break that contract and the shared code
    /// that depends on it.
    /// </summary>
    public class VKLieferscheineStuecklistenDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        
        public string FirmaID { get; set; }
        
        /// <summary>
        /// Several ID fields here are non-nullable strings with no initializer, so they still start
        /// as null, and the nullable annotation alone doesn't guarantee a value.
        /// </summary>
        public string VKLfsBewID { get; set; }
        
        public int Position { get; set; }
        
        public string LagerSchabID { get; set; }
        
        public string DepotID { get; set; }
        
        public string Stellplatz { get; set; }
        
        public string ArtID { get; set; }
        
        public string ArtMatrixID { get; set; }
        
        public string StuID { get; set; }
        
        /// <summary>
        /// MassID, Menge, LagerMenge and Umrechnung come as a group of four for VPK1 and again for
        /// VPK2, with a suffix-free MassID, Menge and LagerMenge set below; nothing here keeps
        /// these groups consistent with each other.
        /// </summary>
        public string MassIDVPK1 { get; set; }
        
        public double MengeVPK1 { get; set; }
        
        public double LagerMengeVPK1 { get; set; }
        
        public decimal UmrechnungVPK1 { get; set; }
        
        public string MassIDVPK2 { get; set; }
        
        public double MengeVPK2 { get; set; }
        
        public double LagerMengeVPK2 { get; set; }
        
        public decimal UmrechnungVPK2 { get; set; }
        
        public string MassID { get; set; }
        
        public double Menge { get; set; }
        
        public double LagerMenge { get; set; }
        
        public int PreisMass { get; set; }
        
        public int PreisEinheit { get; set; }
        
        /// <summary>
        /// Prices and absolute amounts use decimal, while quantities, discount percentages and
        /// AufpreisProz use double, so mixing them in arithmetic needs explicit conversion.
        /// </summary>
        public decimal PreisOW { get; set; }
        
        public decimal PreisHW { get; set; }
        
        public decimal GesamtPreisOW { get; set; }
        
        public decimal GesamtPreisHW { get; set; }
        
        public double ZeilenRabatt1 { get; set; }
        
        public double ZeilenRabatt2 { get; set; }
        
        public double ZeilenRabatt3 { get; set; }
        
        public double ZeilenRabatt4 { get; set; }
        
        public double ZeilenRabatt5 { get; set; }
        
        public decimal ZeilenRabattAbsOW { get; set; }
        
        public decimal ZeilenRabattAbsHW { get; set; }
        
        public int WarenRabatt { get; set; }
        
        public string? HerkunftPreisID { get; set; }
        
        public string? HerkunftRabattID { get; set; }
        
        public decimal StatistikFaktor { get; set; }
        
        /// <summary>
        /// A nullable counter lets a missing value be told apart from zero.
        /// </summary>
        public long? UpdateCnt { get; set; }
        
        public DateTime? CreateDate { get; set; }
        
        public DateTime? UpdateDate { get; set; }
        
        public DateTime? ModifyDate { get; set; }
        
        public string CreateUser { get; set; }
        
        public string UpdateUser { get; set; }
        
        public int MengeArt { get; set; }
        
        public decimal MengeFaktor { get; set; }
        
        public string LagerBewID { get; set; }
        
        public string PreisAktID { get; set; }
        
        public int HerkunftPreis { get; set; }
        
        public int HerkunftRabatt { get; set; }
        
        public decimal EKPreisOW { get; set; }
        
        public decimal EKPreisHW { get; set; }
        
        public int EKPreisSuche { get; set; }
        
        public int EKPreisProzTyp { get; set; }
        
        public double EKPreisProzent { get; set; }
        
        public decimal EKPreisAbsAufOW { get; set; }
        
        public int EKPreisAnwendung { get; set; }
        
        /// <summary>
        /// The null-forgiving initializer silences the compiler's nullable warning, but the
        /// property still holds null until a value is assigned.
        /// </summary>
        public string EKPreisBemerkung { get; set; } = null!;
        
        public bool LagerBuchung { get; set; }
        
        public string Bemerkung { get; set; } = null!;
        
        public string? StplID { get; set; }
        
        public string? AufStuID { get; set; }
        
        public bool Option1 { get; set; }
        
        public bool Option2 { get; set; }
        
        public bool Option3 { get; set; }
        
        public bool Option4 { get; set; }
        
        public bool Option5 { get; set; }
        
        public string? PreisSchlID { get; set; }
        
        public decimal StdEKPreisOW { get; set; }
        
        public decimal StdEKPreisHW { get; set; }
        
        public bool StandardZeile { get; set; }
        
        public string? FrageID { get; set; }
        
        public double AufpreisProz { get; set; }
        
        public long Laenge { get; set; }
        
        public long Breite { get; set; }
        
        /// <summary>
        /// These nullable bools have three states, so null stays distinct from false.
        /// </summary>
        public bool? LagerAusgangManuell { get; set; }
        
        public bool? Markiert { get; set; }
        
        public int Typ { get; set; }
        
        public string? FrageStuDetIDs { get; set; }
        
        public bool? TonerEingebaut { get; set; }
        
        public string? ZeilenText { get; set; }
        
        /// <summary>
        /// The plain and NoHTML text are stored separately, and nothing here derives one from the
        /// other, so a writer must set both.
        /// </summary>
        public string? ZeilenTextNoHTML { get; set; }

        public string? SonderPrBewIDEK { get; set; }

        public string? SonderPrBewIDVK { get; set; }

        /// <summary>
        /// Navigation properties are virtual, so a derived type can override their accessors.
        /// </summary>
        public virtual VKLieferscheineBewegungenDb? VKLieferscheineBewegungen { get; set; }
        
        public virtual LagerSchablonenDb? LagerSchablonen { get; set; }
        
        public virtual ArtikelDb? Artikel { get; set; }
        
        /// <summary>
        /// Unlike the other navigations, these two lack the ? annotation, yet nothing here assigns
        /// them, so they are null until set. They share the type MasseinheitenDb with Masseinheiten
        /// and are named after MassIDVPK1 and MassIDVPK2.
        /// </summary>
        public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 { get; set; }
        
        public virtual MasseinheitenDb Masseinheiten_MassIDVPK2 { get; set; }
        
        public virtual MasseinheitenDb? Masseinheiten { get; set; }
        
        public virtual AuftraegeStuecklistenDb? AuftraegeStuecklisten { get; set; }
    }
}
