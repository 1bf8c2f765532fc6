/*
 * Maps one row of the KAMPAGNEN table to an Entity Framework Core entity. A row carries KJahr and
 * Nummer next to its ID, three description columns, an optional Startdatum/Endedatum range, an
 * Erledigt flag and several reference IDs. Five navigations sit beside RegID, MitArbID, VertrID,
 * DokZustandID and PrjID: Register, Mitarbeiter, Vertreter, DokumenteZustaende and Projekte.
 * KmpFBID and TxtID have no navigation. KampagnenAdressenDb and KampagnenFilterDb both point to
 * this class through their own Kampagnen navigation.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces; 

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    [Table("KAMPAGNEN")]
    public class KampagnenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        [Column("ID")]
        public string ID { get; set; }

        
        [Column("FirmaID")]
        public string FirmaID { get; set; }

        
        [Column("RegID")]
        public string RegID { get; set; }

        
        [Column("KJahr")]
        public string KJahr { get; set; }

        
        /// <summary>
        /// Nummer is a non-nullable long, so a new entity holds 0 until code assigns a value. KJahr
        /// is a string, not a number.
        /// </summary>
        [Column("Nummer")]
        public long Nummer { get; set; }

       
        [Column("Bezeichnung1")]
        public string Bezeichnung1 { get; set; }

       
        [Column("Bezeichnung2")]
        public string Bezeichnung2 { get; set; }

       
        [Column("Bezeichnung3")]
        public string Bezeichnung3 { get; set; }

       
        /// <summary>
        /// Both dates are nullable, so a row may lack either one. Nothing in this class checks that
        /// Startdatum comes before Endedatum.
        /// </summary>
        [Column("Startdatum")]
        public DateTime? Startdatum { get; set; }

       
        [Column("Endedatum")]
        public DateTime? Endedatum { get; set; }

      
        [Column("MitArbID")]
        public string MitArbID { get; set; }

        
        [Column("VertrID")]
        public string VertrID { get; set; }

       
        [Column("DokZustandID")]
        public string DokZustandID { get; set; }

       
        [Column("Erledigt")]
        public bool Erledigt { get; set; }

       
        [Column("Bemerkung")]
        public string Bemerkung { get; set; }

       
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

       
        [Column("KmpFBID")]
        public string KmpFBID { get; set; }

       
        [Column("PrjID")]
        public string PrjID { get; set; }

       
        [Column("TxtID")]
        public string TxtID { get; set; }

      
        public virtual RegisterDb Register { get; set; }

       
        public virtual MitarbeiterDb Mitarbeiter { get; set; }

       
        public virtual VertreterDb Vertreter { get; set; }

       
        public virtual DokumenteZustaendeDb DokumenteZustaende { get; set; }

       
        public virtual ProjekteDb Projekte { get; set; }
    }
}
