/*
 * Maps radix.MASSEINHEITEN, with one row per unit. Each row holds a 10-character Kode, three short
 * Bezeichnung texts and three longer plural forms, an optional second unit through MassID2, and
 * two parallel flag families prefixed VK and EK. MassID2 points back into the same table through a
 * one-way self-reference. The class also carries the shared audit, UpdateCnt and Inaktiv/Gesperrt
 * columns.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    [Table("MASSEINHEITEN", Schema = "radix")]
    [Index(nameof(ID), IsUnique = true, Name = "MassEinheiten_PK")]
    public class MasseinheitenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        [Column("ID", Order = 0)]
        [StringLength(32)]
        public string ID { get; set; }

        [Column("FirmaID", Order = 1)]
        [StringLength(32)]
        public string FirmaID { get; set; }

        /// <summary>
        /// Kode and UNKode are each capped at 10 characters. Only ID is covered by the unique
        /// index.
        /// </summary>
        [Column("Kode", Order = 2)]
        [StringLength(10)]
        public string Kode { get; set; }

        [Column("Typ", Order = 3)]
        public int Typ { get; set; }

        /// <summary>
        /// The Bezeichnung columns allow only 10 characters each, while the plural BezeichnungPlur
        /// columns allow 30.
        /// </summary>
        [Column("Bezeichnung1", Order = 4)]
        [StringLength(10)]
        public string Bezeichnung1 { get; set; }

        [Column("Bezeichnung2", Order = 5)]
        [StringLength(10)]
        public string Bezeichnung2 { get; set; }

        [Column("Bezeichnung3", Order = 6)]
        [StringLength(10)]
        public string Bezeichnung3 { get; set; }

        [Column("TxtID", Order = 7)]
        [StringLength(32)]
        public string TxtID { get; set; }

        /// <summary>
        /// MassID2 refers to another MasseinheitenDb row through Masseinheiten_MassID2, which has
        /// no inverse. A unit can therefore be asked for its second unit, but not for the units
        /// that point at it.
        /// </summary>
        [Column("MassID2", Order = 8)]
        [StringLength(32)]
        public string MassID2 { get; set; }

        [Column("Dezimalstellen", Order = 9)]
        public int Dezimalstellen { get; set; }

        [Column("Gesperrt", Order = 10)]
        public DateTime? Gesperrt { get; set; }

        [Column("Inaktiv", Order = 11)]
        public bool Inaktiv { get; set; }

        [Column("CreateDate", Order = 12)]
        public DateTime? CreateDate { get; set; }

        [Column("UpdateDate", Order = 13)]
        public DateTime? UpdateDate { get; set; }

        [Column("ModifyDate", Order = 14)]
        public DateTime? ModifyDate { get; set; }

        [Column("UpdateCnt", Order = 15)]
        [Precision(18, 0)]
        public long? UpdateCnt { get; set; }

        [Column("CreateUser", Order = 16)]
        [StringLength(32)]
        public string CreateUser { get; set; }

        [Column("UpdateUser", Order = 17)]
        [StringLength(32)]
        public string UpdateUser { get; set; }

        [Column("UNKode", Order = 18)]
        [StringLength(10)]
        public string UNKode { get; set; }

        /// <summary>
        /// UmrechnungsFaktor is an int, so only whole numbers can be stored; a value such as 2.5
        /// would not fit.
        /// </summary>
        [Column("UmrechnungsFaktor", Order = 19)]
        public int UmrechnungsFaktor { get; set; }

        [Column("Me2Unabhaengig", Order = 20)]
        public bool Me2Unabhaengig { get; set; }

        /// <summary>
        /// VKMengenUmrechnung is an int heading the VK family. It is followed by six bool flags,
        /// one for each ordered pair of the three quantities Menge, Vpk1 and Vpk2 (3 × 2 = 6), each
        /// named XChangeY.
        /// </summary>
        [Column("VKMengenUmrechnung", Order = 21)]
        public int VKMengenUmrechnung { get; set; }

        [Column("VKMengeVpk1ChangeMengeVpk2", Order = 22)]
        public bool VKMengeVpk1ChangeMengeVpk2 { get; set; }

        [Column("VKMengeVpk1ChangeMenge", Order = 23)]
        public bool VKMengeVpk1ChangeMenge { get; set; }

        [Column("VKMengeVpk2ChangeMengeVpk1", Order = 24)]
        public bool VKMengeVpk2ChangeMengeVpk1 { get; set; }

        [Column("VKMengeVpk2ChangeMenge", Order = 25)]
        public bool VKMengeVpk2ChangeMenge { get; set; }

        [Column("VKMengeChangeMengeVpk1", Order = 26)]
        public bool VKMengeChangeMengeVpk1 { get; set; }

        [Column("VKMengeChangeMengeVpk2", Order = 27)]
        public bool VKMengeChangeMengeVpk2 { get; set; }

        /// <summary>
        /// The EK family, from Order 28 to 34, repeats the VK layout exactly: one int followed by
        /// the same six ordered-pair flags.
        /// </summary>
        [Column("EKMengenUmrechnung", Order = 28)]
        public int EKMengenUmrechnung { get; set; }

        [Column("EKMengeVpk1ChangeMengeVpk2", Order = 29)]
        public bool EKMengeVpk1ChangeMengeVpk2 { get; set; }

        [Column("EKMengeVpk1ChangeMenge", Order = 30)]
        public bool EKMengeVpk1ChangeMenge { get; set; }

        [Column("EKMengeVpk2ChangeMengeVpk1", Order = 31)]
        public bool EKMengeVpk2ChangeMengeVpk1 { get; set; }

        [Column("EKMengeVpk2ChangeMenge", Order = 32)]
        public bool EKMengeVpk2ChangeMenge { get; set; }

        [Column("EKMengeChangeMengeVpk1", Order = 33)]
        public bool EKMengeChangeMengeVpk1 { get; set; }

        [Column("EKMengeChangeMengeVpk2", Order = 34)]
        public bool EKMengeChangeMengeVpk2 { get; set; }

        [Column("BezeichnungPlur1", Order = 35)]
        [StringLength(30)]
        public string BezeichnungPlur1 { get; set; }

        [Column("BezeichnungPlur2", Order = 36)]
        [StringLength(30)]
        public string BezeichnungPlur2 { get; set; }

        [Column("BezeichnungPlur3", Order = 37)]
        [StringLength(30)]
        public string BezeichnungPlur3 { get; set; }

        /// <summary>
        /// ASWCode is capped at 3 characters and XRecCode at 2. Neither has a relationship
        /// attached.
        /// </summary>
        [Column("ASWCode", Order = 38)]
        [StringLength(3)]
        public string ASWCode { get; set; }

        [Column("XRecCode", Order = 39)]
        [StringLength(2)]
        public string XRecCode { get; set; }

        [ForeignKey(nameof(MassID2))]
        public virtual MasseinheitenDb Masseinheiten_MassID2 { get; set; }
    }
}
