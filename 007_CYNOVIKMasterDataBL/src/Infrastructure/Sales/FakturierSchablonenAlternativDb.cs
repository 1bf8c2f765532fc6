using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    /// <summary>
    /// Alternative Fakturierschablonen wenn die erste belegt ist.
    /// </summary>
    [Table("FakturierSchablonenAlternativ")]
    public class FakturierSchablonenAlternativDb : IEntityWithCreateUpdateModify,
        IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        [Key] // Primary Key
        [StringLength(40)]
        public string ID { get; set; }

        /// <summary>
        /// Firma
        /// </summary>
        [Required]
        [Index(IsUnique = true, Name = "IX_FakSchabAlternativeFirmaKlaDef")]
        [StringLength(40)]
        public string FirmaID { get; set; }

        /// <summary>
        /// Fakturierschablone
        /// </summary>
        [Required]
        [Index(IsUnique = true, Name = "IX_FakSchabAlternativeFirmaKlaDef", Order = 1)]
        [StringLength(40)]
        public string FakSchabID { get; set; }

        /// <summary>
        /// Klassendefinition
        /// </summary>
        [Required]
        [Index(IsUnique = true, Name = "IX_FakSchabAlternativeFirmaKlaDef", Order = 2)]
        [StringLength(40)]
        public string KlaDefID { get; set; }
        /// <summary>
        /// Wert der Klasse für die diese Datensatz gilt: [KlaDefID] = [KlaID]
        /// </summary>
        [Required]
        [Index(IsUnique = true, Name = "IX_FakSchabAlternativeFirmaKlaDef", Order = 3)]
        [StringLength(40)]
        public string KlaID { get; set; }

        /// <summary>
        /// Folge (2...9) nach der Priorität der Fakturierschablonenbestimmung
        /// </summary>
        public int Folge { get; set; }

        /// <summary>
        /// Alternative Schablone die verwendet werden soll wenn der Rechnungsbetrag kleiner als der LimitHW ist.
        /// </summary>
        [Required]
        [Index(IsUnique = true, Name = "IX_FakSchabAlternativeFirmaKlaDef", Order = 4)]
        [StringLength(40)]
        public string FakSchabAlternativFakSchabID { get; set; }

        /// <summary>
        /// Limit in Hauswährung. Ist der Rechnungsbetrag kleiner als LimitHW kann eine alternative
        /// Fakturierschablone verwendet werden.
        /// </summary>
        [Required]
        public decimal LimitHW { get; set; }

        /// <summary>
        /// optional : kann eigener Filter angegeben werden
        /// </summary>
        [StringLength(40)]
        public string ZArtID { get; set; }
        /// <summary>
        /// Filter text and matching where clause are kept as separate free strings of up to 255
        /// characters; their syntax is checked only by the code that evaluates them.
        /// </summary>
        [StringLength(255)]
        public string KunFilter { get; set; }
        [StringLength(255)]
        public string KunWhere { get; set; }

        [StringLength(255)]
        public string UpdateUser { get; set; }
        [StringLength(255)]
        public string CreateUser { get; set; }
        public long? UpdateCnt { get; set; }
        public DateTime? ModifyDate { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }

        /// <summary>
        /// Shipping type and shipping method each have the same filter and where pair as the
        /// customer filter above.
        /// </summary>
        [StringLength(255)]
        public string FakSchabAltVersandArtFilter { get; set; }
        [StringLength(255)]
        public string FakSchabAltVersandArtWhere { get; set; }
        [StringLength(255)]
        public string FakSchabAltVersandMittelFilter { get; set; }
        [StringLength(255)]
        public string FakSchabAltVersandMittelWhere { get; set; }

        // Navigation Properties

        [ForeignKey("FakSchabID")]
        public virtual FakturierSchablonenDb FakturierSchablonen { get; set; }

        /// <summary>
        /// The table references FakturierSchablonenDb twice, so both keys need ForeignKey
        /// attributes to keep the two relationships apart.
        /// </summary>
        [ForeignKey("FakSchabAlternativFakSchabID")]
        public virtual FakturierSchablonenDb FakturierSchablonen_FakSchabAlternativFakSchabID { get; set; }

        [ForeignKey("ZArtID")]
        public virtual ZahlungsartenDb Zahlungsarten_ZArtID { get; set; }
    }
}
