/*
 * Holds one row of the Produktionen set as plain properties plus navigation properties, with no
 * behaviour of its own. Value-type columns such as int, double, decimal and bool default to 0 or
 * false, so a stored zero cannot be told apart from a value that was never set. The virtual
 * reference properties at the end stay null unless a query includes them or lazy loading fills
 * them in.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production
{
    public class ProduktionenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        /// <summary>
        /// ID is non-nullable but initialised to null!, which only silences the compiler. A newly
        /// constructed instance still holds null here until code or EF Core assigns it.
        /// </summary>
        public string ID {get;set;} = null!;
        public string? FirmaID {get;set;}
        public string? ProdRegID {get;set;}
        public string? KJahr {get;set;}
        public long Nummer {get;set;}
        public string? NummerZusatz {get;set;}
        public string? DokID {get;set;}
        public string? ProdAusgangLagerSchabID {get;set;}
        public string? ProdEingangLagerSchabID {get;set;}
        public string? ProdAusgangDepotID {get;set;}
        public string? ProdEingangDepotID {get;set;}
        public string? AufBewID {get;set;}
        public int Erledigt {get;set;}
        /// <summary>
        /// The DateTime? fields may be null, but the neighbouring week and week-year ints cannot
        /// be. Setting DatumBeginn does not change KWBeginn or KWJahrBeginn, and the same holds for
        /// the Ende group.
        /// </summary>
        public DateTime? DatumBeginn {get;set;}
        public int KWBeginn {get;set;}
        public int KWJahrBeginn {get;set;}
        public DateTime? Beginn {get;set;}
        public DateTime? DatumEnde {get;set;}
        public int KWEnde {get;set;}
        public int KWJahrEnde {get;set;}
        public DateTime? Ende {get;set;}
        public int Dauer {get;set;}
        public string? StuID {get;set;}
        public string? MassIDVPK1 {get;set;}
        /// <summary>
        /// Quantities are double while conversion factors and prices are decimal, and C# has no
        /// implicit conversion between the two. MengeVPK1 * UmrechnungVPK1 therefore needs an
        /// explicit cast. Casting a NaN or very large double to decimal throws OverflowException.
        /// </summary>
        public double MengeVPK1 {get;set;}
        public decimal UmrechnungVPK1 {get;set;}
        public string? MassIDVPK2 {get;set;}
        public double MengeVPK2 {get;set;}
        public decimal UmrechnungVPK2 {get;set;}
        public string? MassID {get;set;}
        public double Menge {get;set;}
        public double MengeEinVPK1 {get;set;}
        public double MengeEinVPK2 {get;set;}
        public double MengeEin {get;set;}
        public int PreisMass {get;set;}
        public int PreisEinheit {get;set;}
        public decimal PreisHW {get;set;}
        public decimal GesamtPreisHW {get;set;}
        public decimal BearbeitHW {get;set;}
        public decimal GesamtBearbeitHW {get;set;}
        public string? HerkunftPreisID {get;set;}
        public string? HerkunftBearbPreisID {get;set;}
        public string? ProdStuID {get;set;}
        public string? Anleitung1 {get;set;}
        public string? Anleitung2 {get;set;}
        public string? Anleitung3 {get;set;}
        public decimal StatistikFaktor {get;set;}
        public string? Bemerkung {get;set;}
        public DateTime? CreateDate {get;set;}
        public DateTime? UpdateDate {get;set;}
        public DateTime? ModifyDate {get;set;}
        /// <summary>
        /// UpdateCnt is long?, so a row without a count reads as null rather than 0. Arithmetic
        /// such as UpdateCnt + 1 then yields null, not 1.
        /// </summary>
        public long? UpdateCnt {get;set;}
        public string? CreateUser {get;set;}
        public string? UpdateUser {get;set;}
        public int ProduktionsZeit {get;set;}
        public string? ProdDepotID {get;set;}
        public bool Reserviert {get;set;}
        public bool Extern {get;set;}
        public bool ZuReservieren {get;set;}
        public string? AufStuID {get;set;}
        public double MengeEinErledigt {get;set;}
        public double MengeAusschuss {get;set;}
        public string? BestBewID {get;set;}
        public string? BestStuID {get;set;}
        public DateTime? SortierDatum {get;set;}
        public DateTime? MaxDatumEnde {get;set;}
        public bool Zuschnitt {get;set;}
        public string? ZusPlID {get;set;}
        public string? ProdEingangStplID {get;set;}
        public string? ProdAusgangStplID {get;set;}
        public string? LagerSchabIDUmbuchungProd {get;set;}
        public string? StplIDProduktion {get;set;}
        public string? LagerSchabIDAusschuss {get;set;}
        public double MengeAusschussEffektiv {get;set;}
        public string? Zeichnung {get;set;}

        /// <summary>
        /// Suffixed navigation names repeat the ID property they sit beside. This keeps the two
        /// MasseinheitenDb references for VPK1 and VPK2, and the three StellplaetzeDb references,
        /// distinct from the unsuffixed ones.
        /// </summary>
        public virtual RegisterDb? Register_ProdRegID {get;set;}
        public virtual DokumenteDb? Dokumente {get;set;}
        public virtual MasseinheitenDb? Masseinheiten_MassIDVPK1 {get;set;}
        public virtual MasseinheitenDb? Masseinheiten_MassIDVPK2 {get;set;}
        public virtual MasseinheitenDb? Masseinheiten {get;set;}
        public virtual ProduktionenStuecklistenDb? ProduktionenStuecklisten {get;set;}
        public virtual StellplaetzeDb? Stellplaetze_ProdEingangStplID {get;set;}
        public virtual StellplaetzeDb? Stellplaetze_ProdAusgangStplID {get;set;}
        public virtual StellplaetzeDb? Stellplaetze_StplIDProduktion {get;set;}
    }
}
