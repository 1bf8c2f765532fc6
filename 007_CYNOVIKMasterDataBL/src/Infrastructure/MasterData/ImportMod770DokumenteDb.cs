/*
 * Maps one row of the IMPORT_MOD770_DOKUMENTE table to an Entity Framework Core entity. The row
 * combines Status, Datum and Meldung with the document fields LiefID, DokDatum, DokNummer, DokCIG
 * and DokCUP and the MOD770 amounts and texts. There are no navigation properties, so LiefID is a
 * plain string, and loading a row never pulls in related data.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    [Table("IMPORT_MOD770_DOKUMENTE")]
    public class ImportMod770DokumenteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        [Column("ID")]
        public string ID { get; set; }

        [Column("FirmaID")]
        public string FirmaID { get; set; }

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

        [Column("Status")]
        public int Status { get; set; }

        [Column("Datum")]
        public DateTime? Datum { get; set; }

        [Column("Meldung")]
        public string Meldung { get; set; }

        [Column("MOD770ID")]
        public string Mod770ID { get; set; }

        /// <summary>
        /// Mod770KJahr maps to column MOD770KabJahr. This is the one property in the class whose
        /// name differs from its column beyond letter case. LINQ uses the property name, raw SQL
        /// the column name.
        /// </summary>
        [Column("MOD770KabJahr")]
        public string Mod770KJahr { get; set; }

        [Column("MOD770Nummer")]
        public long Mod770Nummer { get; set; }

        [Column("LiefID")]
        public string LiefID { get; set; }

        [Column("DokDatum")]
        public DateTime? DokDatum { get; set; }

        [Column("DokNummer")]
        public string DokNummer { get; set; }

        [Column("DokCIG")]
        public string DokCIG { get; set; }

        [Column("DokCUP")]
        public string DokCUP { get; set; }

        [Column("MOD770ArtMitarbeit")]
        public int Mod770ArtMitarbeit { get; set; }

        /// <summary>
        /// The three amounts are non-nullable decimals, so any amount not set is saved as 0. A NULL
        /// read from one of these columns makes materialization throw.
        /// </summary>
        [Column("MOD770HonorarBetragHW")]
        public decimal Mod770HonorarBetragHW { get; set; }

        [Column("MOD770SpesenBetragHW")]
        public decimal Mod770SpesenBetragHW { get; set; }

        [Column("MOD770StempelSpesenHW")]
        public decimal Mod770StempelSpesenHW { get; set; }

        [Column("MOD770Beschreibung")]
        public string Mod770Beschreibung { get; set; }

        [Column("MOD770Ort")]
        public string Mod770Ort { get; set; }
    }
}
