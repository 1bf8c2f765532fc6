/*
 * Maps one row of the VKLieferscheineMasse table to an Entity Framework Core entity with no logic
 * of its own. Scalar properties become columns, and the virtual reference properties are
 * navigations to VKLieferscheineBewegungenDb and MasseinheitenDb. The annotations fix the table
 * name, primary key, column sizes and the inverse name each navigation uses.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    [Table("VKLieferscheineMasse")]

    public class VKLieferscheineMasseDb : IEntityWithCreateUpdateModify, IEntityWithUpdateCnt, IEntityWithFirmaID, IEntityWithID
    {
        /// <summary>
        /// ID is the sole primary key. Because it is a string, EF Core does not generate it by
        /// convention, so code adding a row has to assign it.
        /// </summary>
        [Key]
        [StringLength(32)]
        public String ID { get; set; }
        [StringLength(32)]
        public String FirmaID { get; set; }
        [StringLength(32)]
        public String VKLfsBewID { get; set; }
        
        [InverseProperty("VKLieferscheineMasse")]
        public virtual VKLieferscheineBewegungenDb VKLieferscheineBewegungen { get; set; }
        public Int32 Position { get; set; }
        [StringLength(32)]
        public String VKLfsMassPackungMassID { get; set; }
        
        /// <summary>
        /// Five navigations here point at MasseinheitenDb. Each distinct InverseProperty name lets
        /// EF Core keep the relationships apart, so any added one needs a name of its own.
        /// </summary>
        [InverseProperty("VKLieferscheineMasse_VKLfsMassPackungMassID")]
        public virtual MasseinheitenDb Masseinheiten_VKLfsMassPackungMassID { get; set; }
        [StringLength(32)]
        public String VKLfsMassStueckMassID { get; set; }
        
        [InverseProperty("VKLieferscheineMasse_VKLfsMassStueckMassID")]
        public virtual MasseinheitenDb Masseinheiten_VKLfsMassStueckMassID { get; set; }
        [StringLength(32)]
        public String VKLfsMassLaengeMassID { get; set; }
        
        [InverseProperty("VKLieferscheineMasse_VKLfsMassLaengeMassID")]
        public virtual MasseinheitenDb Masseinheiten_VKLfsMassLaengeMassID { get; set; }
        [StringLength(32)]
        public String VKLfsMassBreiteMassID { get; set; }
        
        [InverseProperty("VKLieferscheineMasse_VKLfsMassBreiteMassID")]
        public virtual MasseinheitenDb Masseinheiten_VKLfsMassBreiteMassID { get; set; }
        [StringLength(32)]
        public String VKLfsMassHoeheMassID { get; set; }
        
        [InverseProperty("VKLieferscheineMasse_VKLfsMassHoeheMassID")]
        public virtual MasseinheitenDb Masseinheiten_VKLfsMassHoeheMassID { get; set; }
        /// <summary>
        /// The Umrechnung factors here are Double, unlike the Decimal UmrechnungVPK factors in
        /// VKLieferscheineBewegungenDb, so values moved between the two need a cast.
        /// </summary>
        public Double PackungUmrechnung { get; set; }
        public Double LaengeUmrechnung { get; set; }
        public Double BreiteUmrechnung { get; set; }
        public Double HoeheUmrechnung { get; set; }
        public Double PackungMenge { get; set; }
        public Double StueckMenge { get; set; }
        public Double LaengeMenge { get; set; }
        public Double BreiteMenge { get; set; }
        public Double HoeheMenge { get; set; }
        /// <summary>
        /// GesamtMenge and GesamtLagerMenge are stored columns. Nothing in this class computes them
        /// from the per-dimension values, so they change only when code sets them.
        /// </summary>
        public Double GesamtMenge { get; set; }
        public Double LaengeLagerMenge { get; set; }
        public Double BreiteLagerMenge { get; set; }
        public Double HoeheLagerMenge { get; set; }
        public Double GesamtLagerMenge { get; set; }
        [StringLength(32)]
        public String KolloNr { get; set; }
        [StringLength(32)]
        public String Lattung { get; set; }
        [StringLength(32)]
        public String MassVonBis { get; set; }
        [StringLength(32)]
        public String Bemerkung { get; set; }
        /// <summary>
        /// The bookkeeping columns are nullable, and the user columns allow 50 characters.
        /// </summary>
        public Nullable<Int64> UpdateCnt { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<DateTime> UpdateDate { get; set; }
        public Nullable<DateTime> ModifyDate { get; set; }
        [StringLength(50)]
        public String CreateUser { get; set; }
        [StringLength(50)]
        public String UpdateUser { get; set; }
        /// <summary>
        /// PlanPosition is a 32-character string, separate from the Int32 Position column above.
        /// </summary>
        [StringLength(32)]
        public String PlanPosition { get; set; }
        [StringLength(32)]
        public String KlaID { get; set; }
    }
}
