/*
 * Maps one row of the KAMPAGNEN_FILTER table to an Entity Framework Core entity that holds a KmpID
 * and a Kampagnen navigation to KampagnenDb. Each row has a Kode, a Reihenfolge, three
 * descriptions, the ints Tabelle, Art and Auswahl, and ten Kompetenz flags. It also holds
 * Anweisung and Bemerkung text, and Duplicate* flags for e-mail, fax and SMS with the matching
 * count columns.
 */
using System;
 using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces; 

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    [Table("KAMPAGNEN_FILTER")]
    public  class KampagnenFilterDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        [Column("ID")]
        public string ID { get; set; }

        [Column("FirmaID")]
        public string FirmaID { get; set; }

        [Column("KmpID")]
        public string KmpID { get; set; }

        [Column("Kode")]
        public string Kode { get; set; }

        /// <summary>
        /// Reihenfolge is a plain int with no uniqueness rule in this class. Two filters with the
        /// same KmpID can share a value, so any ordering by it must break ties itself.
        /// </summary>
        [Column("Reihenfolge")]
        public int Reihenfolge { get; set; }

        [Column("Bezeichnung1")]
        public string Bezeichnung1 { get; set; }

        [Column("Bezeichnung2")]
        public string Bezeichnung2 { get; set; }

        [Column("Bezeichnung3")]
        public string Bezeichnung3 { get; set; }

        [Column("Tabelle")]
        public int Tabelle { get; set; }

        [Column("Art")]
        public int Art { get; set; }

        [Column("Auswahl")]
        public int Auswahl { get; set; }

        [Column("Kompetenz1")]
        public bool Kompetenz1 { get; set; }

        [Column("Kompetenz2")]
        public bool Kompetenz2 { get; set; }

        [Column("Kompetenz3")]
        public bool Kompetenz3 { get; set; }

        [Column("Kompetenz4")]
        public bool Kompetenz4 { get; set; }

        [Column("Kompetenz6")]
        public bool Kompetenz6 { get; set; }

        [Column("Kompetenz7")]
        public bool Kompetenz7 { get; set; }

        [Column("Kompetenz8")]
        public bool Kompetenz8 { get; set; }

        [Column("Kompetenz9")]
        public bool Kompetenz9 { get; set; }

        [Column("Kompetenz10")]
        public bool Kompetenz10 { get; set; }

        [Column("Anweisung")]
        public string Anweisung { get; set; }

        [Column("Bemerkung")]
        public string Bemerkung { get; set; }

        [Column("BenID")]
        public string BenID { get; set; }

        [Column("StartZeit")]
        public DateTime? StartZeit { get; set; }

        /// <summary>
        /// Kompetenz5 is declared after StartZeit, away from the other Kompetenz flags. Mapping
        /// goes by the [Column] string, so member order has no effect on which column a value
        /// reaches.
        /// </summary>
        [Column("Kompetenz5")]
        public bool Kompetenz5 { get; set; }

        [Column("VertrUebernehmen")]
        public bool VertrUebernehmen { get; set; }

        [Column("VertrLabel")]
        public string VertrLabel { get; set; }

        [Column("DuplicateEMail")]
        public bool DuplicateEMail { get; set; }

        [Column("DuplicateFax")]
        public bool DuplicateFax { get; set; }

        /// <summary>
        /// EMailAdressen, FaxNummern and SmsNummern are non-nullable ints that sit beside the
        /// Duplicate* bools. All of them start at 0 or false on a new entity.
        /// </summary>
        [Column("EMailAdressen")]
        public int EMailAdressen { get; set; }

        [Column("FaxNummern")]
        public int FaxNummern { get; set; }

        [Column("AnwKontakte")]
        public string AnwKontakte { get; set; }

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

        [Column("DuplicateSMS")]
        public bool DuplicateSMS { get; set; }

        /// <summary>
        /// The property is SmsNummern but the column is SMSNummern. Use the property name in LINQ
        /// and the column name in raw SQL.
        /// </summary>
        [Column("SMSNummern")]
        public int SmsNummern { get; set; }

        [Column("KontakteMehrfach")]
        public bool KontakteMehrfach { get; set; }

        [Column("AnwDokumente")]
        public string AnwDokumente { get; set; }

        public virtual KampagnenDb Kampagnen { get; set; }
    }
}
