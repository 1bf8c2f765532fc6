/*
 * Holds one VertreterDb record of a company: its own key strings, many provision settings stored
 * as bools, ints and doubles, and virtual references to an address, a supplier, a price key and
 * another row of the same type. Each suffixed reference repeats the name of a string key property
 * declared above it. The Lieferanten collection is marked [NotMapped], so Entity Framework Core
 * leaves it out of the model and never fills or saves it.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class VertreterDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt,
        IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string AdrID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public bool Besuche { get; set; }
        public string Bemerkung { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// Key string of another VertreterDb row; the Vertreter_VertrGrpVertrID navigation repeats
        /// this name, so a record can refer to a row of its own type.
        /// </summary>
        public string VertrGrpVertrID { get; set; }
        public string BenID { get; set; }
        public string Label { get; set; }
        public bool EigeneEinstellungen { get; set; }
        public bool ProvMitFaelligkeit { get; set; }
        public bool ProvStaffel { get; set; }
        public bool AbsProvisionAbzglRRab { get; set; }
        public bool RecRabattProvision { get; set; }
        /// <summary>
        /// AbzugProvNeutralerBet, ProvisionAuf, InkassoProvisionStaffel, TageZahlungPuenktlich and
        /// ProvisionTeilzahlung are non-nullable ints, so an unset value reads as 0 and cannot be
        /// told apart from a stored 0.
        /// </summary>
        public int AbzugProvNeutralerBet { get; set; }
        public bool RechnungOhneProvision { get; set; }
        public int ProvisionAuf { get; set; }
        public double AnteilProvisionOffRechn { get; set; }
        public bool InkassoProvision { get; set; }
        public int InkassoProvisionStaffel { get; set; }
        public int TageZahlungPuenktlich { get; set; }
        public bool KeineProvisionBerech { get; set; }
        public int ProvisionTeilzahlung { get; set; }
        public string ExternSeqID { get; set; }
        public bool RecRabattProvisionStaffel { get; set; }
        public string ExternKey { get; set; }
        public string LiefID { get; set; }
        public int ProvisionAufEKPreissuche { get; set; }
        public string VertrPreisSchlIDEKPreissuche { get; set; }
        public double GrpvertrProzent { get; set; }
        /// <summary>
        /// Despite the name this is a bool flag, not an amount.
        /// </summary>
        public bool MaxAccountingDocAmount { get; set; }

        /// <summary>
        /// Navigation properties are virtual, so Entity Framework Core proxies can override them
        /// when lazy loading is enabled; Adressen has no suffix, the other three repeat LiefID,
        /// VertrGrpVertrID and VertrPreisSchlIDEKPreissuche.
        /// </summary>
        public virtual AdressenDb Adressen { get; set; }
        public virtual VertreterDb Vertreter_VertrGrpVertrID { get; set; }
        public virtual LieferantenDb Lieferanten_LiefID { get; set; }
        public virtual PreisSchluesselDb PreisSchluessel_VertrPreisSchlIDEKPreissuche { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
    }
}
