/*
 * Maps one row of the KAMPAGNEN_ADRESSEN table to an Entity Framework Core entity. A row ties a
 * KmpID to the IDs AdrID, KontaktID, KunID, LiefID, KorrAdrID, VertrID and MitarbID, and records
 * VersandArt, AblageArt, VersandDatum, Telefax, EMail and SMS. Forty generic option columns
 * follow: ten each of bool, string, decimal and nullable date. Eight navigation properties sit
 * beside the ID columns, while VersandBenID and DokID have none. No property is computed, so every
 * value passes unchanged between the row and the object.
 */
using System;
 using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    [Table("KAMPAGNEN_ADRESSEN")]
    public  class KampagnenAdressenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        [Column("ID")]
        public string ID { get; set; }

        [Column("FirmaID")]
        public string FirmaID { get; set; }

        [Column("KmpID")]
        public string KmpID { get; set; }

        [Column("AdrID")]
        public string AdrID { get; set; }

        [Column("KontaktID")]
        public string KontaktID { get; set; }

        [Column("KunID")]
        public string KunID { get; set; }

        [Column("LiefID")]
        public string LiefID { get; set; }

        [Column("KorrAdrID")]
        public string KorrAdrID { get; set; }

        [Column("Bemerkung")]
        public string Bemerkung { get; set; }

        /// <summary>
        /// Inaktiv is non-nullable and starts as false on a newly created entity unless code sets
        /// it.
        /// </summary>
        [Column("Inaktiv")]
        public bool Inaktiv { get; set; }

        [Column("CreateDate")]
        public DateTime? CreateDate { get; set; }

        [Column("UpdateDate")]
        public DateTime? UpdateDate { get; set; }

        [Column("ModifyDate")]
        public DateTime? ModifyDate { get; set; }

        [Column("UpdateCnt")]
        public long? UpdateCnt { get; set; }

        [Column("CreateUser")]
        public string CreateUser { get; set; }

        [Column("UpdateUser")]
        public string UpdateUser { get; set; }

        /// <summary>
        /// VersandArt and AblageArt are plain ints with no enum type in this class, so nothing here
        /// limits their values. Both start at 0 on a new entity.
        /// </summary>
        [Column("VersandArt")]
        public int VersandArt { get; set; }

        [Column("AblageArt")]
        public int AblageArt { get; set; }

        [Column("VersandDatum")]
        public DateTime? VersandDatum { get; set; }

        [Column("VersandBenID")]
        public string VersandBenID { get; set; }

        [Column("VertrID")]
        public string VertrID { get; set; }

        [Column("Telefax")]
        public string Telefax { get; set; }

        [Column("EMail")]
        public string EMail { get; set; }

        [Column("MitarbID")]
        public string MitarbID { get; set; }

        [Column("SMS")]
        public string SMS { get; set; }

        [Column("DokID")]
        public string DokID { get; set; }

        /// <summary>
        /// Option1 to Option10 are non-nullable bools that start as false, so they cannot record
        /// "not set". The DatOption columns further down differ because they are nullable.
        /// </summary>
        [Column("Option1")]
        public bool Option1 { get; set; }

        [Column("Option2")]
        public bool Option2 { get; set; }

        [Column("Option3")]
        public bool Option3 { get; set; }

        [Column("Option4")]
        public bool Option4 { get; set; }

        [Column("Option5")]
        public bool Option5 { get; set; }

        [Column("Option6")]
        public bool Option6 { get; set; }

        [Column("Option7")]
        public bool Option7 { get; set; }

        [Column("Option8")]
        public bool Option8 { get; set; }

        [Column("Option9")]
        public bool Option9 { get; set; }

        [Column("Option10")]
        public bool Option10 { get; set; }

        /// <summary>
        /// The StrOption values have no length attribute here, so any limit comes from the database
        /// column itself. An over-long value would fail when saved, not when assigned.
        /// </summary>
        [Column("StrOption1")]
        public string StrOption1 { get; set; }

        [Column("StrOption2")]
        public string StrOption2 { get; set; }

        [Column("StrOption3")]
        public string StrOption3 { get; set; }

        [Column("StrOption4")]
        public string StrOption4 { get; set; }

        [Column("StrOption5")]
        public string StrOption5 { get; set; }

        [Column("StrOption6")]
        public string StrOption6 { get; set; }

        [Column("StrOption7")]
        public string StrOption7 { get; set; }

        [Column("StrOption8")]
        public string StrOption8 { get; set; }

        [Column("StrOption9")]
        public string StrOption9 { get; set; }

        [Column("StrOption10")]
        public string StrOption10 { get; set; }

        /// <summary>
        /// NumOption1 to NumOption10 are non-nullable decimals, so unset values are saved as 0. A
        /// NULL in any of these columns makes loading the row throw.
        /// </summary>
        [Column("NumOption1")]
        public decimal NumOption1 { get; set; }

        [Column("NumOption2")]
        public decimal NumOption2 { get; set; }

        [Column("NumOption3")]
        public decimal NumOption3 { get; set; }

        [Column("NumOption4")]
        public decimal NumOption4 { get; set; }

        [Column("NumOption5")]
        public decimal NumOption5 { get; set; }

        [Column("NumOption6")]
        public decimal NumOption6 { get; set; }

        [Column("NumOption7")]
        public decimal NumOption7 { get; set; }

        [Column("NumOption8")]
        public decimal NumOption8 { get; set; }

        [Column("NumOption9")]
        public decimal NumOption9 { get; set; }

        [Column("NumOption10")]
        public decimal NumOption10 { get; set; }

        /// <summary>
        /// DatOption1 to DatOption10 are nullable, so an unset date is stored as NULL rather than
        /// as a default date.
        /// </summary>
        [Column("DatOption1")]
        public DateTime? DatOption1 { get; set; }

        [Column("DatOption2")]
        public DateTime? DatOption2 { get; set; }

        [Column("DatOption3")]
        public DateTime? DatOption3 { get; set; }

        [Column("DatOption4")]
        public DateTime? DatOption4 { get; set; }

        [Column("DatOption5")]
        public DateTime? DatOption5 { get; set; }

        [Column("DatOption6")]
        public DateTime? DatOption6 { get; set; }

        [Column("DatOption7")]
        public DateTime? DatOption7 { get; set; }

        [Column("DatOption8")]
        public DateTime? DatOption8 { get; set; }

        [Column("DatOption9")]
        public DateTime? DatOption9 { get; set; }

        [Column("DatOption10")]
        public DateTime? DatOption10 { get; set; }

        /// <summary>
        /// Each navigation is filled only on request, through Include or explicit loading. Code
        /// that reads Kunden or Adressen on a plain query result sees null even when the matching
        /// ID column is filled.
        /// </summary>
        public virtual KampagnenDb Kampagnen { get; set; }

        public virtual AdressenDb Adressen { get; set; }

        public virtual KontakteDb Kontakte { get; set; }

        public virtual KundenDb Kunden { get; set; }

        /// <summary>
        /// Two navigations carry an ID suffix (Lieferanten_LiefID and Mitarbeiter_MitarbID), while
        /// the others are named after their target type only. No [ForeignKey] attribute in this
        /// class states which column each one uses.
        /// </summary>
        public virtual LieferantenDb Lieferanten_LiefID { get; set; }

        public virtual KorrespondenzAdressenDb KorrespondenzAdressen { get; set; }

        public virtual VertreterDb Vertreter { get; set; }

        public virtual MitarbeiterDb Mitarbeiter_MitarbID { get; set; }
    }
}
