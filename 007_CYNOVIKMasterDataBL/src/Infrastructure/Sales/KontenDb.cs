/*
 * Holds one KontenDb row as a plain property bag with no methods: identifier and company strings,
 * int and bool settings, text fields in numbered triples, audit fields, and virtual navigations at
 * the end. Most of those navigations are typed KontenDb, so a row can refer to other rows of the
 * same class. No rule is checked here, so keeping the fields consistent is up to the code that
 * uses the class.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    /// <summary>
    /// Implements six JalraRo.Core interfaces. None of them is implemented explicitly, so a public
    /// property here must meet every member they declare, and renaming or retyping such a property
    /// breaks the build.
    /// </summary>
    public class KontenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        /// <summary>
        /// SummenTyp and BewegungsTyp are non-nullable ints, so a new instance holds 0 in both
        /// until a caller sets them.
        /// </summary>
        public int SummenTyp { get; set; }
        public int BewegungsTyp { get; set; }
        public string Suchbegriff { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        /// <summary>
        /// BezeichnungAktPass is a bool placed before two more text triples, BezeichnungAktiva1 to
        /// 3 and BezeichnungPassiva1 to 3. These have the same shape as Bezeichnung1 to
        /// Bezeichnung3.
        /// </summary>
        public bool BezeichnungAktPass { get; set; }
        public string BezeichnungAktiva1 { get; set; }
        public string BezeichnungAktiva2 { get; set; }
        public string BezeichnungAktiva3 { get; set; }
        public string BezeichnungPassiva1 { get; set; }
        public string BezeichnungPassiva2 { get; set; }
        public string BezeichnungPassiva3 { get; set; }
        public bool Kostenrechnung { get; set; }
        public string Bemerkung { get; set; }
        /// <summary>
        /// Gesperrt is a nullable date and Inaktiv is a plain bool. Gesperrt can be absent (null),
        /// while Inaktiv always has a value and is false by default.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        /// <summary>
        /// UpdateCnt is nullable, so a new instance carries null rather than 0 until something
        /// assigns it.
        /// </summary>
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public bool Anlagenbuchhaltung { get; set; }
        public string AbschrFondKontoID { get; set; }
        public string AbschrFondVzKontoID { get; set; }
        public string AbschrQuoteKontoID { get; set; }
        public string AbschrQuoteVzKontoID { get; set; }
        public string AbschrQuoteNaKontoID { get; set; }
        public string AKDefID { get; set; }
        public string Akid { get; set; }
        public bool OffenePosten { get; set; }
        public string ZktrID { get; set; }
        public bool Abgrenzen { get; set; }
        public string TransAbgrenzKontoID { get; set; }
        public string MwStID { get; set; }
        public string WaehrID { get; set; }
        public string PPKode { get; set; }
        public string AntizAbgrenzKontoID { get; set; }
        public string AntizAbgrenzGutKontoID { get; set; }
        public bool LiqPlanung { get; set; }
        /// <summary>
        /// LiqPlanZahlung and LiqPlanFixerTag are ints with no range limit in this class, so 0 is
        /// what a new instance holds.
        /// </summary>
        public int LiqPlanZahlung { get; set; }
        public int LiqPlanFixerTag { get; set; }
        public string KontoLiqPlanZahlKontoID { get; set; }
        public string LiqPlanGrpID { get; set; }
        public string NummerExport { get; set; }
        public string ICKontoID { get; set; }
        public int WrkFlowMitArbZuweisung { get; set; }
        public string MitArbIDWrkFlow { get; set; }
        public string MitArbIDWrkFlowFilter { get; set; }
        public string MitArbIDWrkFlowFilterWher { get; set; }
        public string BusPartID { get; set; }
        public int BusinessPartner { get; set; }

        /// <summary>
        /// Each KontenDb navigation is named Konten_ plus the ID string it follows, for example
        /// Konten_AbschrFondKontoID after AbschrFondKontoID. If the navigation is not loaded it can
        /// be null while that ID holds a value, so code that needs only the key should read the
        /// string.
        /// </summary>
        public virtual KontenDb Konten_AbschrFondKontoID { get; set; }
        public virtual KontenDb Konten_AbschrFondVzKontoID { get; set; }
        public virtual KontenDb Konten_AbschrQuoteKontoID { get; set; }
        public virtual KontenDb Konten_AbschrQuoteVzKontoID { get; set; }
        public virtual KontenDb Konten_AbschrQuoteNaKontoID { get; set; }
        public virtual ZusatzkostentraegerDb Zusatzkostentraeger { get; set; }
        public virtual KontenDb Konten_TransAbgrenzKontoID { get; set; }
        public virtual MwStKodesDb MwStKodes { get; set; }
        public virtual WaehrungenDb Waehrungen { get; set; }
        public virtual KontenDb Konten_AntizAbgrenzKontoID { get; set; }
        public virtual KontenDb Konten_AntizAbgrenzGutKontoID { get; set; }
        public virtual KontenDb Konten_KontoLiqPlanZahlKontoID { get; set; }
    }
}
