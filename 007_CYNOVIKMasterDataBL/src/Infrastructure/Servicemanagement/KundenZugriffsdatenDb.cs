/*
 * Describes one KundenZugriffsdatenDb row: User, Pwd, Email and Url strings tied to a KundenDb
 * through KunID, MFA fields, and forty generic option slots in four typed groups of ten. It
 * implements the same create/update, FirmaID, ID and UpdateCnt interfaces as KundenDb but not
 * IEntityWithRadixInaktivGesperrt, so it has Inaktiv without Gesperrt. Three virtual references
 * reach KundenDb, SeriennummernDb and KundenZugriffsdatenGruppenDb.
 */
using System;
namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    public class KundenZugriffsdatenDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt
    {
        public string ID { get; set ; }
        public string FirmaID { get; set ; }
        /// <summary>
        /// KunID holds a KundenDb key as text, and the Kunden reference below has that type. LiefID
        /// at the end has no reference.
        /// </summary>
        public string KunID { get; set ; }
        public string Snid { get; set ; }
        public string User { get; set ; }
        /// <summary>
        /// Pwd and MFASecret are plain strings that the class stores as given.
        /// VaultPwdVerschluesselt is a separate bool, and setting it changes nothing about the Pwd
        /// value held here.
        /// </summary>
        public string Pwd { get; set ; }
        public string Email { get; set ; }
        public string Url { get; set ; }
        public string Bemerkung { get; set ; }
        public string Bemerkung2 { get; set ; }
        /// <summary>
        /// AenderungBenID and Aenderung sit beside the UpdateUser and UpdateDate audit fields and
        /// are set independently of them.
        /// </summary>
        public string AenderungBenID { get; set ; }
        public DateTime? Aenderung { get; set ; }
        public string UpdateUser { get; set ; }
        public string CreateUser { get; set ; }
        public DateTime? CreateDate { get; set ; }
        public DateTime? UpdateDate { get; set ; }
        public DateTime? ModifyDate { get; set ; }
        public long? UpdateCnt { get; set ; }
        public int Zugriffslevel { get; set ; }
        public string KzdGrpID { get; set ; }
        public string KzdIDIC { get; set ; }
        public bool Inaktiv { get; set ; }
        public string BemerkungZugLvl { get; set ; }
        /// <summary>
        /// MFAAlgorithm is an int while MFADigits and MFAPeriod are longs; all three start at 0 on
        /// a new instance.
        /// </summary>
        public string MFASecret { get; set ; }
        public int MFAAlgorithm { get; set ; }
        public long MFADigits { get; set ; }
        public long MFAPeriod { get; set ; }
        /// <summary>
        /// Option, NumOption, StrOption and DatumOption 1 to 10 have no meaning in this class.
        /// Bools and decimals start at false and 0, while strings and dates start at null, so only
        /// the last two groups can express "not set".
        /// </summary>
        public bool Option1 { get; set ; }
        public bool Option2 { get; set ; }
        public bool Option3 { get; set ; }
        public bool Option4 { get; set ; }
        public bool Option5 { get; set ; }
        public bool Option6 { get; set ; }
        public bool Option7 { get; set ; }
        public bool Option8 { get; set ; }
        public bool Option9 { get; set ; }
        public bool Option10 { get; set ; }
        public decimal NumOption1 { get; set ; }
        public decimal NumOption2 { get; set ; }
        public decimal NumOption3 { get; set ; }
        public decimal NumOption4 { get; set ; }
        public decimal NumOption5 { get; set ; }
        public decimal NumOption6 { get; set ; }
        public decimal NumOption7 { get; set ; }
        public decimal NumOption8 { get; set ; }
        public decimal NumOption9 { get; set ; }
        public decimal NumOption10 { get; set ; }
        public string StrOption1 { get; set ; }
        public string StrOption2 { get; set ; }
        public string StrOption3 { get; set ; }
        public string StrOption4 { get; set ; }
        public string StrOption5 { get; set ; }
        public string StrOption6 { get; set ; }
        public string StrOption7 { get; set ; }
        public string StrOption8 { get; set ; }
        public string StrOption9 { get; set ; }
        public string StrOption10 { get; set ; }
        public DateTime? DatumOption1 { get; set ; }
        public DateTime? DatumOption2 { get; set ; }
        public DateTime? DatumOption3 { get; set ; }
        public DateTime? DatumOption4 { get; set ; }
        public DateTime? DatumOption5 { get; set ; }
        public DateTime? DatumOption6 { get; set ; }
        public DateTime? DatumOption7 { get; set ; }
        public DateTime? DatumOption8 { get; set ; }
        public DateTime? DatumOption9 { get; set ; }
        public DateTime? DatumOption10 { get; set ; }
        public bool VaultPwdVerschluesselt { get; set ; }
        public string LiefID { get; set ; }
    
        public virtual KundenDb Kunden { get; set ; }
    
        public virtual SeriennummernDb Seriennummern { get; set ; }
        public virtual KundenZugriffsdatenGruppenDb KundenZugriffsdatenGruppen { get; set ; }
    }
}
