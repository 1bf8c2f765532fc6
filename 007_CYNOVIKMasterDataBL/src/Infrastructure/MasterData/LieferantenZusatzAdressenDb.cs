/*
 * Maps radix.LIEFERANTENZUSATZADRESSEN. Each row hangs off a LieferantenDb through LiefID and
 * carries its own copy of many LieferantenDb columns: MwStID, WaehrID, ZartID, FraID, the ZahlStop
 * strings, PreisSchlID, both LiefBed sets and RechnungsRabatt1 to 5, with the same widths and
 * precision as there. Its navigations target the same types as LieferantenDb's, but through
 * separate inverse collections such as AdressenDb.LieferantenZusatzAdressen, so the two entity
 * types never share a collection. The relationship back to LieferantenDb and the two to
 * LieferbedingungenDb have no inverse.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    /// <summary>
    /// The index on ID is unique and named LiefZusAdr_PK, but nothing here makes LiefID unique. A
    /// single LieferantenDb row can therefore have many of these rows.
    /// </summary>
    [Table("LIEFERANTENZUSATZADRESSEN", Schema = "radix")]
    [Index(nameof(ID), IsUnique = true, Name = "LiefZusAdr_PK")]
    public class LieferantenZusatzAdressenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        [Column("ID", Order = 0)]
        [StringLength(32)]
        public string ID { get; set; }

        /// <summary>
        /// LiefID links the row to its LieferantenDb through the one-way navigation
        /// Lieferanten_LiefID.
        /// </summary>
        [Column("LiefID", Order = 1)]
        [StringLength(32)]
        public string LiefID { get; set; }

        [Column("AdrID", Order = 2)]
        [StringLength(32)]
        public string AdrID { get; set; }

        [Column("MwStID", Order = 3)]
        [StringLength(32)]
        public string MwStID { get; set; }

        [Column("WaehrID", Order = 4)]
        [StringLength(32)]
        public string WaehrID { get; set; }

        [Column("ZartID", Order = 5)]
        [StringLength(32)]
        public string ZartID { get; set; }

        [Column("FraID", Order = 6)]
        [StringLength(32)]
        public string FraID { get; set; }

        /// <summary>
        /// This is spelled VersArtID, with a capital A, while LieferantenDb uses VersartID. The
        /// column names differ in the same way, as do VersMittelID and VersmittelID.
        /// </summary>
        [Column("VersArtID", Order = 7)]
        [StringLength(32)]
        public string VersArtID { get; set; }

        [Column("VersMittelID", Order = 8)]
        [StringLength(32)]
        public string VersMittelID { get; set; }

        [Column("FirmaID", Order = 9)]
        [StringLength(32)]
        public string FirmaID { get; set; }

        /// <summary>
        /// Typ is an int code and Vorschlag a flag. Neither has a counterpart in LieferantenDb, and
        /// a new instance holds 0 and false.
        /// </summary>
        [Column("Typ", Order = 10)]
        public int Typ { get; set; }

        [Column("Vorschlag", Order = 11)]
        public bool Vorschlag { get; set; }

        [Column("Suchbegriff", Order = 12)]
        [StringLength(150)]
        public string Suchbegriff { get; set; }

        /// <summary>
        /// As in LieferantenDb, the ZahlStop values are text of at most 8 characters, not dates.
        /// Here all six are declared together, in Orders 13 to 18.
        /// </summary>
        [Column("ZahlStop1Von", Order = 13)]
        [StringLength(8)]
        public string ZahlStop1Von { get; set; }

        [Column("ZahlStop1Bis", Order = 14)]
        [StringLength(8)]
        public string ZahlStop1Bis { get; set; }

        [Column("ZahlStop1Ziel", Order = 15)]
        [StringLength(8)]
        public string ZahlStop1Ziel { get; set; }

        [Column("ZahlStop2Von", Order = 16)]
        [StringLength(8)]
        public string ZahlStop2Von { get; set; }

        [Column("ZahlStop2Bis", Order = 17)]
        [StringLength(8)]
        public string ZahlStop2Bis { get; set; }

        [Column("ZahlStop2Ziel", Order = 18)]
        [StringLength(8)]
        public string ZahlStop2Ziel { get; set; }

        [Column("PreisSchlID", Order = 19)]
        [StringLength(32)]
        public string PreisSchlID { get; set; }

        [Column("LiefBedID", Order = 20)]
        [StringLength(32)]
        public string LiefBedID { get; set; }

        [Column("LiefBedWert", Order = 21)]
        [Precision(20, 2)]
        public decimal LiefBedWert { get; set; }

        [Column("LiefBedAnzahlKM", Order = 22)]
        public int LiefBedAnzahlKM { get; set; }

        [Column("LiefBedAnzahlFahrtZeit", Order = 23)]
        public int LiefBedAnzahlFahrtZeit { get; set; }

        [Column("VerpackSpesen", Order = 24)]
        [Precision(20, 2)]
        public decimal VerpackSpesen { get; set; }

        [Column("VerpackArt", Order = 25)]
        [StringLength(50)]
        public string VerpackArt { get; set; }

        [Column("SpesenBerech", Order = 26)]
        public bool SpesenBerech { get; set; }

        [Column("Bemerkung", Order = 27)]
        [StringLength(240)]
        public string Bemerkung { get; set; }

        /// <summary>
        /// Gesperrt (a nullable date) and Inaktiv (a bool) are the columns behind
        /// IEntityWithRadixInaktivGesperrt, just as in LieferantenDb.
        /// </summary>
        [Column("Gesperrt", Order = 28)]
        public DateTime? Gesperrt { get; set; }

        [Column("Inaktiv", Order = 29)]
        public bool Inaktiv { get; set; }

        /// <summary>
        /// The audit columns and UpdateCnt follow the same pattern as the other entities. UpdateCnt
        /// has no concurrency attribute here either.
        /// </summary>
        [Column("CreateDate", Order = 30)]
        public DateTime? CreateDate { get; set; }

        [Column("UpdateDate", Order = 31)]
        public DateTime? UpdateDate { get; set; }

        [Column("ModifyDate", Order = 32)]
        public DateTime? ModifyDate { get; set; }

        [Column("UpdateCnt", Order = 33)]
        [Precision(18, 0)]
        public long? UpdateCnt { get; set; }

        [Column("CreateUser", Order = 34)]
        [StringLength(32)]
        public string CreateUser { get; set; }

        [Column("UpdateUser", Order = 35)]
        [StringLength(32)]
        public string UpdateUser { get; set; }

        /// <summary>
        /// Five double discounts, each annotated Precision(9,4), repeat the RechnungsRabatt columns
        /// of LieferantenDb.
        /// </summary>
        [Column("RechnungsRabatt1", Order = 36)]
        [Precision(9, 4)]
        public double RechnungsRabatt1 { get; set; }

        [Column("RechnungsRabatt2", Order = 37)]
        [Precision(9, 4)]
        public double RechnungsRabatt2 { get; set; }

        [Column("RechnungsRabatt3", Order = 38)]
        [Precision(9, 4)]
        public double RechnungsRabatt3 { get; set; }

        [Column("RechnungsRabatt4", Order = 39)]
        [Precision(9, 4)]
        public double RechnungsRabatt4 { get; set; }

        [Column("RechnungsRabatt5", Order = 40)]
        [Precision(9, 4)]
        public double RechnungsRabatt5 { get; set; }

        /// <summary>
        /// PreisListeKlaID has no counterpart in LieferantenDb. It links to KlassifizierungenDb
        /// through the inverse collection LieferantenZusatzAdressen_PreisListeKlaID.
        /// </summary>
        [Column("PreisListeKlaID", Order = 41)]
        [StringLength(32)]
        public string PreisListeKlaID { get; set; }

        /// <summary>
        /// This second delivery-condition set mirrors LiefBedID and its Wert, AnzahlKM and
        /// AnzahlFahrtZeit columns.
        /// </summary>
        [Column("LiefBedID2", Order = 42)]
        [StringLength(32)]
        public string LiefBedID2 { get; set; }

        [Column("LiefBedWert2", Order = 43)]
        [Precision(20, 2)]
        public decimal LiefBedWert2 { get; set; }

        [Column("LiefBedAnzahlKM2", Order = 44)]
        public int LiefBedAnzahlKM2 { get; set; }

        [Column("LiefBedAnzahlFahrtZeit2", Order = 45)]
        public int LiefBedAnzahlFahrtZeit2 { get; set; }

        [ForeignKey(nameof(LiefID))]
        public virtual LieferantenDb Lieferanten_LiefID { get; set; }

        /// <summary>
        /// The inverse names differ from those in LieferantenDb (here
        /// AdressenDb.LieferantenZusatzAdressen rather than AdressenDb.Lieferanten), so loading an
        /// address's Lieferanten collection never returns these rows.
        /// </summary>
        [ForeignKey(nameof(AdrID))]
        [InverseProperty(nameof(AdressenDb.LieferantenZusatzAdressen))]
        public virtual AdressenDb Adressen { get; set; }

        [ForeignKey(nameof(MwStID))]
        [InverseProperty(nameof(MwStKodesDb.LieferantenZusatzAdressen))]
        public virtual MwStKodesDb MwStKodes { get; set; }

        [ForeignKey(nameof(WaehrID))]
        [InverseProperty(nameof(WaehrungenDb.LieferantenZusatzAdressen))]
        public virtual WaehrungenDb Waehrungen { get; set; }

        [ForeignKey(nameof(ZartID))]
        [InverseProperty(nameof(ZahlungsartenDb.LieferantenZusatzAdressen))]
        public virtual ZahlungsartenDb Zahlungsarten { get; set; }

        [ForeignKey(nameof(FraID))]
        [InverseProperty(nameof(FraechterDb.LieferantenZusatzAdressen))]
        public virtual FraechterDb Fraechter { get; set; }

        [ForeignKey(nameof(VersArtID))]
        [InverseProperty(nameof(VersandartenDb.LieferantenZusatzAdressen))]
        public virtual VersandartenDb Versandarten { get; set; }

        [ForeignKey(nameof(VersMittelID))]
        [InverseProperty(nameof(VersandmittelDb.LieferantenZusatzAdressen))]
        public virtual VersandmittelDb Versandmittel { get; set; }

        [ForeignKey(nameof(PreisSchlID))]
        [InverseProperty(nameof(PreisSchluesselDb.LieferantenZusatzAdressen))]
        public virtual PreisSchluesselDb PreisSchluessel { get; set; }

        /// <summary>
        /// Neither LieferbedingungenDb navigation has an inverse. Each relationship is defined only
        /// by its [ForeignKey] column, LiefBedID or LiefBedID2.
        /// </summary>
        [ForeignKey(nameof(LiefBedID))]
        public virtual LieferbedingungenDb Lieferbedingungen { get; set; }

        [ForeignKey(nameof(PreisListeKlaID))]
        [InverseProperty(nameof(KlassifizierungenDb.LieferantenZusatzAdressen_PreisListeKlaID))]
        public virtual KlassifizierungenDb Klassifizierungen_PreisListeKlaID { get; set; }

        [ForeignKey(nameof(LiefBedID2))]
        public virtual LieferbedingungenDb Lieferbedingungen_LiefBedID2 { get; set; }
    }
}
