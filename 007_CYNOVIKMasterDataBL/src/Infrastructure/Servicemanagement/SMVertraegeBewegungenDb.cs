/*
 * Defines a wide persistence entity of plain get/set properties with no logic. It holds the
 * PreisOW, ZeilenRabatt, Provision, EKPreis, Gueltig, Drucken and Option field groups, several ID
 * strings, and virtual navigations to three other entity classes. Decimal fields, which hold
 * base-10 values exactly, sit beside double fields, which are binary floating point, so any
 * arithmetic that mixes the two needs an explicit cast. Nothing here enforces ranges or pairings,
 * such as EinheitVon not above EinheitBis or GueltigVon before GueltigBis.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    public class SMVertraegeBewegungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string SMVertrID { get; set; }
        /// <summary>
        /// Position is an int that defaults to 0, and nothing here keeps it unique or ordered
        /// within one SMVertrID.
        /// </summary>
        public int Position { get; set; }
        public string ArtID { get; set; }
        public int PreisEinheit { get; set; }
        /// <summary>
        /// PreisOW is decimal while ZeilenRabatt1 to ZeilenRabatt5 are double, so an expression
        /// such as PreisOW * (decimal)ZeilenRabatt1 needs the cast. That cast throws
        /// OverflowException for NaN, for infinity, or for a double outside decimal's range.
        /// </summary>
        public decimal PreisOW { get; set; }
        public double ZeilenRabatt1 { get; set; }
        public double ZeilenRabatt2 { get; set; }
        public double ZeilenRabatt3 { get; set; }
        public double ZeilenRabatt4 { get; set; }
        public double ZeilenRabatt5 { get; set; }
        public int PreisAnzEinheiten { get; set; }
        /// <summary>
        /// VertrID and the Provision fields appear again further down with a 2 suffix, and the
        /// class creates no link between the two sets.
        /// </summary>
        public string VertrID { get; set; }
        public int ProvisionsListe { get; set; }
        public double ProvisionProzent { get; set; }
        public double ProvisionProzentGV { get; set; }
        public decimal ProvisionAbsOW { get; set; }
        public int EinheitVon { get; set; }
        public int EinheitBis { get; set; }
        public string Bemerkung { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public double PreisRundung { get; set; }
        public int PreisErhoehAutom { get; set; }
        public double PreisErhoehProzent { get; set; }
        public double MengeVPK1 { get; set; }
        public string MassIDVPK1 { get; set; }
        public bool Inaktiv { get; set; }
        public bool NichtKomprimieren { get; set; }
        /// <summary>
        /// GueltigVon and GueltigBis are nullable independently, so either one may be null while
        /// the other is set.
        /// </summary>
        public DateTime? GueltigVon { get; set; }
        public DateTime? GueltigBis { get; set; }
        public int Kalkulation { get; set; }
        public string AngText { get; set; }
        public bool TagesPreis { get; set; }
        /// <summary>
        /// TagMonatVon and TagMonatBis are strings, so no date format is enforced and any text,
        /// including empty, can be stored.
        /// </summary>
        public string TagMonatVon { get; set; }
        public string TagMonatBis { get; set; }
        public decimal EKPreisHW { get; set; }
        public int EKPreisSuche { get; set; }
        public int EKPreisProzTyp { get; set; }
        public double EKPreisProzent { get; set; }
        public decimal EKPreisAbsAufHW { get; set; }
        public int EKPreisAnwendung { get; set; }
        public string EKPreisBemerkung { get; set; }
        public string VertrID2 { get; set; }
        public int ProvisionsListe2 { get; set; }
        public double ProvisionProzent2 { get; set; }
        public double ProvisionProzentGV2 { get; set; }
        public decimal ProvisionAbsOW2 { get; set; }
        /// <summary>
        /// These are ten slots each of bool, decimal, string and nullable date with no fixed
        /// meaning here, and they default to false, 0, null and null.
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
        public DateTime? DatumOption1 { get; set; }
        public DateTime? DatumOption2 { get; set; }
        public DateTime? DatumOption3 { get; set; }
        public DateTime? DatumOption4 { get; set; }
        public DateTime? DatumOption5 { get; set; }
        public DateTime? DatumOption6 { get; set; }
        public DateTime? DatumOption7 { get; set; }
        public DateTime? DatumOption8 { get; set; }
        public DateTime? DatumOption9 { get; set; }
        public DateTime? DatumOption10 { get; set; }
        public DateTime? BerechnVon { get; set; }
        public DateTime? BerechnBis { get; set; }
        public int AktTyp { get; set; }
        public int AktTag { get; set; }
        public string SmvertrBewIDNummer { get; set; }
        public string SmvertrbewID_verknuepft { get; set; }
        public bool DruckenBeiKomp { get; set; }
        /// <summary>
        /// PreisEinhVorErhoeh, PreisErhoehDatum and PreisVorErhoehOW are separate from PreisEinheit
        /// and PreisOW, and nothing in this class copies one set into the other.
        /// </summary>
        public int PreisEinhVorErhoeh { get; set; }
        public DateTime? PreisErhoehDatum { get; set; }
        public decimal PreisVorErhoehOW { get; set; }
        public string FaktText { get; set; }
        public string PoolSMVertrBewID { get; set; }
        public double MengeVpk1Rundung { get; set; }
        public int MengeVpk1RundArt { get; set; }
        public string ServiceKode { get; set; }
        public int Art { get; set; }
        public string GrpSMVertrBewID { get; set; }
        /// <summary>
        /// Drucken, DruckenPreis, DruckenMenge and the Herkunft fields are bare ints with no enum,
        /// so any int value is accepted.
        /// </summary>
        public int Drucken { get; set; }
        public int DruckenPreis { get; set; }
        public int DruckenMenge { get; set; }
        public int HerkunftPreis { get; set; }
        public int HerkunftRabatt { get; set; }
        public int HerkunftProvision { get; set; }
        public decimal PreisOrientierung { get; set; }
        public int AbschlagsVerrechnung { get; set; }
        public string KoaID { get; set; }
        public string KoeID { get; set; }
        public string ZktrID { get; set; }
        /// <summary>
        /// The navigations are virtual so that EF Core lazy-loading proxies can override them. By
        /// EF Core's naming convention alone, SMVertrID, ArtID and MassIDVPK1 would not be paired
        /// with these navigations.
        /// </summary>
        public virtual SMVertraegeDb SMVertraege { get; set; }
        public virtual ArtikelDb Artikel { get; set; }
        public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 { get; set; }
    }
}
