/*
 * Maps the DokumenteZustaende table, whose rows a FakturierSchablonenDb reaches through
 * DokZustandID. Next to the key, company, Kode, three labels, an integer Status, a remark, audit
 * columns and the Gesperrt/Inaktiv pair, each row carries bool flags named after document kinds
 * and their Bewegung lines. It also holds Farbe, OutTKatID and Reihenfolge.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    /// <summary>
    /// Tabelle für Zustände bei Dokumenten
    /// </summary>
    [Table("DokumenteZustaende")]
    public class DokumenteZustaendeDb : IEntityWithBezeichnung123,
        IEntityWithCreateUpdateModify,
        IEntityWithFirmaID,
        IEntityWithID,
        IEntityWithUpdateCnt,
        IEntityWithRadixInaktivGesperrt
    {
        [Key]
        [StringLength(40)]
        public string ID { get; set; }
        [Required]
        [StringLength(40)]
        public string FirmaID { get; set; }
        [StringLength(20)]
        public string Kode { get; set; }
        [StringLength(255)]
        public string Bezeichnung1 { get; set; }
        [StringLength(255)]
        public string Bezeichnung2 { get; set; }
        [StringLength(255)]
        public string Bezeichnung3 { get; set; }
        /// <summary>
        /// Status is a non-nullable int, as is Farbe further down, so a new row holds 0 in both;
        /// the values they may take are not listed in this class.
        /// </summary>
        public int Status { get; set; }
        [StringLength(255)]
        public string Bemerkung { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        [StringLength(255)]
        public string CreateUser { get; set; }
        [StringLength(255)]
        public string UpdateUser { get; set; }
        /// <summary>
        /// Every flag from here on is an independent bool that starts false on a new row. Nothing
        /// in this class stops several flags from being true at the same time.
        /// </summary>
        public bool Angebot { get; set; }
        public bool AngebotBewegung { get; set; }
        public bool Auftrag { get; set; }
        public bool AuftragBewegung { get; set; }
        public bool Bestell { get; set; }
        public bool BestellBewegung { get; set; }
        public bool Ladeliste { get; set; }
        public bool LadelisteBewegung { get; set; }
        public bool Produktion { get; set; }
        public bool Arbeitsauftrag { get; set; }
        public bool Projekt { get; set; }
        public bool Kampagne { get; set; }
        public bool Reklamation { get; set; }
        public int Farbe { get; set; }
        public bool TourenPlanung { get; set; }
        public bool Anfrage { get; set; }
        public bool AnfrageBewegung { get; set; }
        /// <summary>
        /// OutTKatID has no StringLength, unlike the other ID columns, so this mapping does not cap
        /// its length.
        /// </summary>
        public string OutTKatID { get; set; }
        public bool Vertrag { get; set; }
        /// <summary>
        /// Reihenfolge starts at 0 and is not declared unique, so two states of one company may
        /// share a value.
        /// </summary>
        public int Reihenfolge { get; set; }
    }
}
