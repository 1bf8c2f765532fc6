/*
 * Maps one row of the KLASSIFIZIERUNGEN table to an Entity Framework Core entity. A row holds ten
 * Kode columns, Gliederung, display settings such as Farbe and the OutlookKat fields, and
 * Gesperrt/Inaktiv status. KlaDefID sits beside the KlassifizierungsDef navigation, and KlaVaterID
 * sits beside a navigation to this same type, so rows can form a parent chain. HinweiseDb reaches
 * this class through its Klassifizierungen navigation.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    [Table("KLASSIFIZIERUNGEN")]
    public class KlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        [Column("ID")]
        public string ID { get; set; }

        [Column("FirmaID")]
        public string FirmaID { get; set; }

        [Column("KlaDefID")]
        public string KlaDefID { get; set; }

        [Column("KlaVaterID")]
        public string KlaVaterID { get; set; }

        [Column("Kode1")]
        public string Kode1 { get; set; }

        [Column("Kode2")]
        public string Kode2 { get; set; }

        [Column("Kode3")]
        public string Kode3 { get; set; }

        [Column("Kode4")]
        public string Kode4 { get; set; }

        [Column("Kode5")]
        public string Kode5 { get; set; }

        [Column("Kode6")]
        public string Kode6 { get; set; }

        [Column("Kode7")]
        public string Kode7 { get; set; }

        [Column("Kode8")]
        public string Kode8 { get; set; }

        [Column("Kode9")]
        public string Kode9 { get; set; }

        [Column("Kode10")]
        public string Kode10 { get; set; }

        [Column("TxtID")]
        public string TxtID { get; set; }

        [Column("Gesperrt")]
        public DateTime? Gesperrt { get; set; }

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

        [Column("Gliederung")]
        public string Gliederung { get; set; }

        [Column("Farbe")]
        public int Farbe { get; set; }

        [Column("AnzeigeInternet")]
        public bool AnzeigeInternet { get; set; }

        [Column("Bemerkung")]
        public string Bemerkung { get; set; }

        [Column("OutlookKatTxt")]
        public string OutlookKatTxt { get; set; }

        [Column("OutlookKatFarbe")]
        public int OutlookKatFarbe { get; set; }

        [Column("ITscopeID")]
        public string ITscopeID { get; set; }

        /// <summary>
        /// Abschlusswahrsch is a double, unlike the decimal columns in other entities here. Its
        /// values are binary floating point, so exact equality tests on them can fail.
        /// </summary>
        [Column("Abschlusswahrsch")]
        public double Abschlusswahrsch { get; set; }

        [Column("COPGroupID")]
        public int COPGroupID { get; set; }

        /// <summary>
        /// KennZSlaEditierbar maps to column KennzSlaEditierbar, and the two differ only in the
        /// case of the Z. The [Column] string decides which column is used.
        /// </summary>
        [Column("KennzSlaEditierbar")]
        public bool KennZSlaEditierbar { get; set; }

        public virtual KlassifizierungsDefDb KlassifizierungsDef { get; set; }

        /// <summary>
        /// Including Klassifizierungen_KlaVaterID loads one parent level only. Walking further up
        /// the chain needs ThenInclude or a separate load for each level.
        /// </summary>
        public virtual KlassifizierungenDb Klassifizierungen_KlaVaterID { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<LieferantenKlassifizierungDb> LieferantenKlassifizierung { get; set; }
        /// <summary>
        /// [NotMapped] means Entity Framework Core neither fills nor saves this collection, so it
        /// stays null unless code assigns it. Include cannot target it either.
        /// </summary>
        [NotMapped] public virtual ICollection<LieferantenZusatzAdressenDb> LieferantenZusatzAdressen_PreisListeKlaID { get; set; }
    }
}
