/*
 * Entity for a contact person tied to addresses. It carries name, role, communication data, ten
 * Kompetenz flags, a validity period and audit fields, and leaves column mapping to
 * KontakteDbConfiguration. It has two navigations to AdressenDb. The configuration must tie each
 * to its key property explicitly, because foreign-key discovery is off in AddressesContext.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Addresses
{
    public class KontakteDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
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
        public DateTime? Geburtsdatum { get; set; }
        /// <summary>
        /// Non-nullable, so a new contact starts at 0, and a NULL column value cannot be read into
        /// it.
        /// </summary>
        public int Geschlecht { get; set; }
        /// <summary>
        /// Ten independent boolean flags, each false on a new instance.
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
        /// ZeitraumVon and ZeitraumBis are each nullable, so either end of the period can be left
        /// open.
        /// </summary>
        public DateTime? ZeitraumVon { get; set; }
        public DateTime? ZeitraumBis { get; set; }
        public bool Standart { get; set; }
        public bool InIlias { get; set; }
        public bool StandardMail2Call { get; set; }

        /// <summary>
        /// Two navigations point to the same AdressenDb type, and EF cannot pair them with AdrID
        /// and KontaktAdrID by name once discovery is off. KontakteDbConfiguration has to name each
        /// foreign key, or each navigation gets its own shadow key.
        /// </summary>
        public virtual AdressenDb Adressen { get; set; }
        public virtual AdressenDb Adressen_KontaktAdrID { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<KundenDb> KundenKontaktIdStandards { get; set; }
    }
}
