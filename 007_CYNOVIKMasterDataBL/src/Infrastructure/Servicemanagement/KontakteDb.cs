/*
 * Maps table IOKONTAKTE to an entity keyed by a string ID of at most 25 characters. It implements
 * only IEntityWithCreateUpdateModify, yet still has an Inaktiv bool without a Gesperrt column. Two
 * properties of type AdressenDb are marked NotMapped, so Entity Framework ignores them. AdrID and
 * KontaktAdrID are plain string columns, and no annotation links them to those properties.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    [Table("IOKONTAKTE")]
    public class KontakteDb : IEntityWithCreateUpdateModify
    {
        [Key]
        [MaxLength(25)]
        public string ID { get; set; }

        public string AdrID { get; set; }

        public string KontaktAdrID { get; set; }

        public string FirmaID { get; set; }

        public string KorrSprID { get; set; }

        public string Bezeichnung { get; set; }

        public string Position { get; set; }

        public string Telefon { get; set; }

        public string Telefax { get; set; }

        public string EMail { get; set; }

        public string Url { get; set; }

        public string AnredeAdresse { get; set; }

        public string AnredeBrief { get; set; }

        /// <summary>
        /// Geburtsdatum is nullable, so an unknown value is stored as null rather than as a default
        /// date.
        /// </summary>
        public DateTime? Geburtsdatum { get; set; }

        public int Geschlecht { get; set; }

        /// <summary>
        /// Kompetenz1 to Kompetenz10 are ten fixed bool columns, each false on a new object until
        /// set.
        /// </summary>
        public bool Kompetenz1 { get; set; }

        public bool Kompetenz2 { get; set; }

        public bool Kompetenz3 { get; set; }

        public bool Kompetenz4 { get; set; }

        public bool Kompetenz5 { get; set; }

        public bool Kompetenz6 { get; set; }

        public bool Kompetenz7 { get; set; }

        public bool Kompetenz8 { get; set; }

        public bool Kompetenz9 { get; set; }

        public bool Kompetenz10 { get; set; }

        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        public bool Inaktiv { get; set; }

        public string BenID { get; set; }

        public string Bemerkung { get; set; }

        public string Titel { get; set; }

        public string Vorname { get; set; }

        public string Nachname { get; set; }

        public string Abteilung { get; set; }

        public string ImportID { get; set; }

        public string EMailPec { get; set; }

        public string Zusatz { get; set; }

        /// <summary>
        /// ZeitraumVon and ZeitraumBis are both nullable, so either end can be missing, and the
        /// class does not compare them.
        /// </summary>
        public DateTime? ZeitraumVon { get; set; }

        public DateTime? ZeitraumBis { get; set; }

        public bool Standart { get; set; }

        public bool InIlias { get; set; }

        public bool StandardMail2Call { get; set; }

		/// <summary>
		/// Both AdressenDb properties stay null after a query unless other code assigns them,
		/// because NotMapped keeps them out of the model.
		/// </summary>
		[NotMapped]
        public virtual AdressenDb Adressen { get; set; }

		[NotMapped]
		public virtual AdressenDb Adressen_KontaktAdrID { get; set; }
    }
}
