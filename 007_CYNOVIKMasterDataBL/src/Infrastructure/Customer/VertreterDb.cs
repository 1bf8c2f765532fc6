/*
 * Holds one row of data, with the usual ID, FirmaID, Kode, audit stamps, UpdateCnt and
 * Gesperrt/Inaktiv pair, and many bool, int and double settings. It has two navigation properties.
 * Adressen sits beside AdrID, and Vertreter_VertrGrpVertrID points back to the same type through
 * VertrGrpVertrID, so one record can refer to another of its kind.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer
{
    public class VertreterDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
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
        /// VertrGrpVertrID refers to another VertreterDb. The class sets no bound on how far such
        /// links chain, so code that follows them repeatedly must handle a record that points to
        /// itself or loops back.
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
        /// AbzugProvNeutralerBet, ProvisionAuf and the other int settings here allow any integer,
        /// and the class enforces no range on them.
        /// </summary>
        public int AbzugProvNeutralerBet { get; set; }
        public bool RechnungOhneProvision { get; set; }
        public int ProvisionAuf { get; set; }
        /// <summary>
        /// AnteilProvisionOffRechn and GrpvertrProzent are doubles, so a value like 0.1 is stored
        /// only approximately; compare them with a tolerance rather than with ==.
        /// </summary>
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
        public virtual AdressenDb Adressen { get; set; }
        public virtual VertreterDb Vertreter_VertrGrpVertrID { get; set; }
    }
}
