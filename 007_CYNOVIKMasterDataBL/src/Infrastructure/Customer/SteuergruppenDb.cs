/*
 * Holds one row of data and has no methods of its own. Besides its own string ID and FirmaID it
 * carries three Bezeichnung texts, audit stamps, an UpdateCnt and a Gesperrt/Inaktiv pair. Most of
 * the remaining columns are string IDs that point at other records. The virtual navigation
 * properties at the end echo those ID strings by name. For example, MwStKodes_LieferSpesenMwStID
 * sits beside the LieferSpesenMwStID column, and MwStKodes, Kunden and Vertreter sit beside
 * MwStID, KunID and VertrID. The class itself ties no ID string to its navigation property, so
 * both must be kept consistent by whoever fills them.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer
{
    /// <summary>
    /// Renaming or retyping any member that one of these six interfaces declares stops the class
    /// from compiling, so change those members only together with the interface.
    /// </summary>
    public class SteuergruppenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public string MwStID { get; set; }
        public string LfsFakSchabID { get; set; }
        public string RecFakSchabID { get; set; }
        public bool LfsFakturieren { get; set; }
        public string Bemerkung { get; set; }
        /// <summary>
        /// Gesperrt is a nullable timestamp rather than a flag, and it is set independently of the
        /// Inaktiv bool below, so null and false can coexist with either state of the other.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// UpdateCnt is nullable, so a row can hold null here as well as 0, and the two are
        /// different stored values.
        /// </summary>
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string DEGRecFakSchabID { get; set; }
        /// <summary>
        /// LfsKomprimieren and PreiseNeuSuchen are int while the nearby switches are bool, so they
        /// can hold values beyond 0 and 1; turning them into bool would narrow what can be stored.
        /// </summary>
        public int LfsKomprimieren { get; set; }
        public int PreiseNeuSuchen { get; set; }
        public string BuchSchabID { get; set; }
        public string KunID { get; set; }
        public string GutLfsFakSchabID { get; set; }
        public string GutFakSchabID { get; set; }
        public string LieferSpesenMwStID { get; set; }
        public string VerpackSpesenMwStID { get; set; }
        public string BankSpesenMwStID { get; set; }
        public string StempelSpesenMwStID { get; set; }
        public string LeergutKautionenMwStID { get; set; }
        public string KontoID { get; set; }
        public string SkontoKontoID { get; set; }
        public string ZeilenSkontoKontoID { get; set; }
        public string LieferSpesenKontoID { get; set; }
        public string VerpackSpesenKontoID { get; set; }
        public string BankSpesenKontoID { get; set; }
        public string StempelSpesenKontoID { get; set; }
        public string LeergutKautionenKontoID { get; set; }
        public string DEGLfsFakSchabID { get; set; }
        /// <summary>
        /// The Ek-prefixed MwSt and Konto IDs mirror the LieferSpesen, VerpackSpesen, BankSpesen
        /// and StempelSpesen columns above, but neither group has a LeergutKautionen counterpart.
        /// </summary>
        public string EkMwStID { get; set; }
        public string LieferSpesenEkMwStID { get; set; }
        public string VerpackSpesenEkMwStID { get; set; }
        public string BankSpesenEkMwStID { get; set; }
        public string StempelSpesenEkMwStID { get; set; }
        public string AufwandKontoID { get; set; }
        public string SkontoEkKontoID { get; set; }
        public string ZeilenSkontoEkKontoID { get; set; }
        public string LieferSpesenEkKontoID { get; set; }
        public string VerpackSpesenEkKontoID { get; set; }
        public string BankSpesenEkKontoID { get; set; }
        public string StempelSpesenEkKontoID { get; set; }
        public bool AuchAlsKundeEintragen { get; set; }
        public bool LfsRabattNeuSuchen { get; set; }
        public bool StrGrpKeineUeberTranpSpesen { get; set; }
        public bool StGUebertragenProzRecRabatt { get; set; }
        public bool StGUebertragenAbsRecRabatt { get; set; }
        public bool StrGrpHinweiseUebernehmen { get; set; }
        public string VertrID { get; set; }
        public bool SUMZEILEAUFNULLSTELLEN { get; set; }
        /// <summary>
        /// Eleven of these navigation properties are typed MwStKodesDb, so code that loads or sets
        /// one must choose it by its suffix. The virtual modifier lets an EF Core lazy-loading
        /// proxy override them when that feature is enabled.
        /// </summary>
        public virtual MwStKodesDb MwStKodes { get; set; }
        public virtual KundenDb Kunden { get; set; }
        public virtual MwStKodesDb MwStKodes_LieferSpesenMwStID { get; set; }
        public virtual MwStKodesDb MwStKodes_VerpackSpesenMwStID { get; set; }
        public virtual MwStKodesDb MwStKodes_BankSpesenMwStID { get; set; }
        public virtual MwStKodesDb MwStKodes_StempelSpesenMwStID { get; set; }
        public virtual MwStKodesDb MwStKodes_LeergutKautionenMwStID { get; set; }
        public virtual MwStKodesDb MwStKodes_EkMwStID { get; set; }
        public virtual MwStKodesDb MwStKodes_LieferSpesenEkMwStID { get; set; }
        public virtual MwStKodesDb MwStKodes_VerpackSpesenEkMwStID { get; set; }
        public virtual MwStKodesDb MwStKodes_BankSpesenEkMwStID { get; set; }
        public virtual MwStKodesDb MwStKodes_StempelSpesenEkMwStID { get; set; }
        public virtual VertreterDb Vertreter { get; set; }
    }
}
