/*
 * Defines PreiseDb, a property-only entity for one price row. Key strings link the row to an
 * article, suppliers, currencies, price keys, classifications and a unit. It carries Ebene,
 * AbMenge and a DatumVon to DatumBis period, five Prozent and five Rabatt doubles, decimal
 * amounts, exchange values and commission values. After these come four groups of ten generic
 * Option slots and virtual reference properties for most of the keys. Unlike the other entities
 * here, it has no Gesperrt/Inaktiv pair and does not implement IEntityWithRadixInaktivGesperrt or
 * IEntityWithBezeichnung123.
 */
using System.ComponentModel.DataAnnotations;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#pragma warning disable CS1591

namespace CYNOVIK.MasterData.BL.Infrastructure.Article
{
    public class PreiseDb:
        IEntityWithCreateUpdateModify, 
        IEntityWithFirmaID,
        IEntityWithID,
        IEntityWithUpdateCnt
    {
        /// <summary>
        /// The string key is null on a new instance until something assigns one.
        /// </summary>
        public string ID { get; set; }        
        public string FirmaID { get; set; }        
        /// <summary>
        /// Of the key strings from ArtID to PreisGruppeKlaID, LzusAdrID, KunID, KzusAdrID and AktID
        /// have no reference property in this class; the others match one by name.
        /// </summary>
        public string ArtID { get; set; }        
        public string LiefID { get; set; }        
        public string LzusAdrID { get; set; }        
        public string KunID { get; set; }        
        public string KzusAdrID { get; set; }        
        public string WaehrID { get; set; }        
        public string PreisSchlID { get; set; }        
        public string PreisVonPreisSchlID { get; set; }        
        public string PreisVonWaehrID { get; set; }        
        public string RabattPreisSchlID { get; set; }        
        public string AktID { get; set; }        
        public string HauptWaehrID { get; set; }        
        public string PreisListeKlaID { get; set; }        
        public string PreisGruppeKlaID { get; set; }        
        public int Ebene { get; set; }        
        /// <summary>
        /// AbMenge and VonAbMenge are doubles, so quantities are binary floating point rather than
        /// exact decimals.
        /// </summary>
        public double AbMenge { get; set; }        
        /// <summary>
        /// DatumVon and DatumBis are non-nullable, so every row has both dates; an instance nobody
        /// filled holds DateTime.MinValue in each.
        /// </summary>
        public System.DateTime DatumVon { get; set; }        
        public System.DateTime DatumBis { get; set; }        
        public int VonPreisEbene { get; set; }        
        public int VonArt { get; set; }        
        /// <summary>
        /// Prozent1 to Prozent5 and Rabatt1 to Rabatt5 are five-slot double groups, each defaulting
        /// to 0.
        /// </summary>
        public double Prozent1 { get; set; }        
        public double Prozent2 { get; set; }        
        public double Prozent3 { get; set; }        
        public double Prozent4 { get; set; }        
        public double Prozent5 { get; set; }        
        /// <summary>
        /// Differenz and Betrag are decimal, which keeps amounts exact in base ten, unlike the
        /// double percentages around them.
        /// </summary>
        public decimal Differenz { get; set; }        
        public decimal Betrag { get; set; }        
        public int PreisEinheit { get; set; }        
        public double Rundung { get; set; }        
        public int Dezimalstellen { get; set; }        
        public bool Netto { get; set; }        
        public double Rabatt1 { get; set; }        
        public double Rabatt2 { get; set; }        
        public double Rabatt3 { get; set; }        
        public double Rabatt4 { get; set; }        
        public double Rabatt5 { get; set; }        
        public int RabattPreisEbene { get; set; }        
        /// <summary>
        /// KursDivi, KursMulti and Umrechnungskurs are doubles stored independently; no code here
        /// computes one from another.
        /// </summary>
        public double KursDivi { get; set; }        
        public double KursMulti { get; set; }        
        public int SummenFeld { get; set; }        
        public System.DateTime? CreateDate { get; set; }        
        public System.DateTime? UpdateDate { get; set; }        
        public System.DateTime? ModifyDate { get; set; }        
        public long? UpdateCnt { get; set; }        
        public string CreateUser { get; set; }        
        public string UpdateUser { get; set; }        
        public string MassID { get; set; }        
        public bool InklusiveMwSt { get; set; }        
        public int HerkunftTyp { get; set; }        
        public bool Staffel { get; set; }        
        public string VArtMassID { get; set; }        
        public decimal VArtikelPreis { get; set; }        
        public decimal VUmrechnung { get; set; }        
        public double ProvProzentV1 { get; set; }        
        public double ProvProzentGV1 { get; set; }        
        public double ProvProzentV2 { get; set; }        
        public double ProvProzentGV2 { get; set; }        
        public decimal ProvisionAbs1 { get; set; }        
        public decimal ProvisionAbs2 { get; set; }        
        public double VonAbMenge { get; set; }        
        public System.DateTime? RevisionsDatum { get; set; }        
        public string Bemerkung { get; set; }        
        public string PreisVonLiefID { get; set; }        
        public int VonQuelle { get; set; }        
        public int Herkunft { get; set; }        
        /// <summary>
        /// LiefProvision is the one nullable decimal in this class, so null (no value) stays
        /// distinct from 0, while LiefProvisionProz is a non-nullable double.
        /// </summary>
        public decimal? LiefProvision { get; set; }        
        public string ICPreisID { get; set; }        
        public double FaktorEKPreisMontage { get; set; }        
        public double Umrechnungskurs { get; set; }        
        public double LiefProvisionProz { get; set; }        
        /// <summary>
        /// Option1 to Option10 are generic bool slots; the following NumOption (decimal), StrOption
        /// (string) and DatumOption (DateTime?) groups also have ten slots each.
        /// </summary>
        public bool Option1 { get; set; }        
        public bool Option2 { get; set; }        
        public bool Option3 { get; set; }        
        public bool Option4 { get; set; }        
        public bool Option5 { get; set; }        
        public bool Option6 { get; set; }        
        public bool Option7 { get; set; }        
        public bool Option8 { get; set; }        
        public bool Option9 { get; set; }        
        public bool Option10 { get; set; }        
        public decimal NumOption1 { get; set; }        
        public decimal NumOption2 { get; set; }        
        public decimal NumOption3 { get; set; }        
        public decimal NumOption4 { get; set; }        
        public decimal NumOption5 { get; set; }        
        public decimal NumOption6 { get; set; }        
        public decimal NumOption7 { get; set; }        
        public decimal NumOption8 { get; set; }        
        public decimal NumOption9 { get; set; }        
        public decimal NumOption10 { get; set; }        
        public string StrOption1 { get; set; }        
        public string StrOption2 { get; set; }        
        public string StrOption3 { get; set; }        
        public string StrOption4 { get; set; }        
        public string StrOption5 { get; set; }        
        public string StrOption6 { get; set; }        
        public string StrOption7 { get; set; }        
        public string StrOption8 { get; set; }        
        public string StrOption9 { get; set; }        
        public string StrOption10 { get; set; }        
        public System.DateTime? DatumOption1 { get; set; }        
        public System.DateTime? DatumOption2 { get; set; }        
        public System.DateTime? DatumOption3 { get; set; }        
        public System.DateTime? DatumOption4 { get; set; }        
        public System.DateTime? DatumOption5 { get; set; }        
        public System.DateTime? DatumOption6 { get; set; }        
        public System.DateTime? DatumOption7 { get; set; }        
        public System.DateTime? DatumOption8 { get; set; }        
        public System.DateTime? DatumOption9 { get; set; }        
        public System.DateTime? DatumOption10 { get; set; }             
        
            
        /// <summary>
        /// Virtual references for the key strings; being virtual lets EF Core lazy-loading proxies
        /// override them when that feature is on, otherwise each stays null unless loaded.
        /// </summary>
        public virtual ArtikelDb Artikel { get; set; }
        /// <summary>
        /// Lieferanten_LiefID and Lieferanten_PreisVonLiefID share the type LieferantenDb; only the
        /// name suffix tells them apart.
        /// </summary>
        public virtual LieferantenDb Lieferanten_LiefID { get; set; }        
        
        /// <summary>
        /// Waehrungen, Waehrungen_PreisVonWaehrID and Waehrungen_HauptWaehrID all point to
        /// WaehrungenDb; this first one carries no suffix and pairs with WaehrID only by name.
        /// </summary>
        public virtual WaehrungenDb Waehrungen { get; set; }
        public virtual PreisSchluesselDb PreisSchluessel { get; set; }        
        
        /// <summary>
        /// PreisSchluessel_PreisVonPreisSchlID and PreisSchluessel_RabattPreisSchlID are, together
        /// with PreisSchluessel, three references to PreisSchluesselDb from one row.
        /// </summary>
        public virtual PreisSchluesselDb PreisSchluessel_PreisVonPreisSchlID { get; set; }        
        
        public virtual WaehrungenDb Waehrungen_PreisVonWaehrID { get; set; }        
        
        public virtual PreisSchluesselDb PreisSchluessel_RabattPreisSchlID { get; set; }        
        
        public virtual WaehrungenDb Waehrungen_HauptWaehrID { get; set; }
        /// <summary>
        /// Two references to KlassifizierungenDb, told apart by the PreisListeKlaID and
        /// PreisGruppeKlaID suffixes.
        /// </summary>
        public virtual KlassifizierungenDb Klassifizierungen_PreisListeKlaID { get; set; }
        public virtual KlassifizierungenDb Klassifizierungen_PreisGruppeKlaID { get; set; }
        /// <summary>
        /// Masseinheiten pairs with MassID by name; VArtMassID has no reference property of its
        /// own.
        /// </summary>
        public virtual MasseinheitenDb Masseinheiten { get; set; }
        public virtual LieferantenDb Lieferanten_PreisVonLiefID { get; set; }        
    }
            
        
}
