/*
 * Defines an entity class for a VertreterDb row tied to an AdressenDb record through AdrID. Each
 * row holds a code, lock and inactive fields, audit fields and a block of Provision settings made
 * of bools, ints and doubles. VertrGrpVertrID points to another VertreterDb row through the
 * self-typed Vertreter_VertrGrpVertrID navigation, so rows can form chains. Nothing in this class
 * stops a row from pointing to itself.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    using System;
    
    public class VertreterDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string AdrID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public bool Besuche { get; set; }
        public string Bemerkung { get; set; }
        public Nullable<System.DateTime> Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<System.DateTime> UpdateDate { get; set; }
        public Nullable<System.DateTime> ModifyDate { get; set; }
        public Nullable<long> UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string VertrGrpVertrID { get; set; }
        public string BenID { get; set; }
        public string Label { get; set; }
        public bool EigeneEinstellungen { get; set; }
        public bool ProvMitFaelligkeit { get; set; }
        public bool ProvStaffel { get; set; }
        public bool AbsProvisionAbzglRRab { get; set; }
        public bool RecRabattProvision { get; set; }
        /// <summary>
        /// Several settings, such as AbzugProvNeutralerBet, ProvisionAuf, InkassoProvisionStaffel
        /// and ProvisionTeilzahlung, are ints rather than bools, so each can select among more than
        /// two options. Their ranges are not checked in this class.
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
        /// <summary>
        /// GrpvertrProzent is a double that defaults to 0, and MaxAccountingDocAmount is a bool, so
        /// it holds only true or false.
        /// </summary>
        public double GrpvertrProzent { get; set; }
        public bool MaxAccountingDocAmount { get; set; }
    
        public virtual AdressenDb Adressen { get; set; }
        public virtual VertreterDb Vertreter_VertrGrpVertrID { get; set; }
    }
}
