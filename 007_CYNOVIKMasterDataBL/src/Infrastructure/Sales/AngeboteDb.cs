/*
 * Defines a persisted Entity Framework Core entity with only auto-implemented properties and no
 * methods, so it stores values without computing or checking anything. Its virtual references lead
 * to register, document, group and two employee records. It has no collection back to
 * AngeboteBewegungenDb, so those records are reached from their side, through their Angebote
 * reference or a query on that type.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    public class AngeboteDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string AngRegID { get; set; }
        public string KJahr { get; set; }
        /// <summary>
        /// Nummer is a long while KJahr and NummerZusatz are strings, so together they form a
        /// composite value that nothing here assembles or checks.
        /// </summary>
        public long Nummer { get; set; }
        public string NummerZusatz { get; set; }
        public string DokID { get; set; }
        public DateTime? KunAnfrageDatum { get; set; }
        public string KunAnfrageNummer { get; set; }
        public string KunAngebotVersion { get; set; }
        public int GueltigkeitTage { get; set; }
        public int AntwortTage { get; set; }
        public int TeillieferungErlaubt { get; set; }
        public string VKRecGruppeID { get; set; }
        public int Erledigt { get; set; }
        /// <summary>
        /// Boolean is the same type as bool, unlike the int Erledigt above it.
        /// </summary>
        public Boolean DokZustandErledigt { get; set; }
        public DateTime? SortierDatum { get; set; }
        public string ErsetztAngID { get; set; }
        public DateTime? WunschTerminDatum { get; set; }
        public int WunschTerminKW { get; set; }
        /// <summary>
        /// WunschTerminKWJahr is a decimal here but an int on AngeboteBewegungenDb. Copying it into
        /// that type therefore needs an explicit cast, while copying the other way converts
        /// implicitly.
        /// </summary>
        public decimal WunschTerminKWJahr { get; set; }
        public int WunschTerminTage { get; set; }
        public DateTime? TerminDatum { get; set; }
        public int TerminKW { get; set; }
        public int TerminKWJahr { get; set; }
        public int TerminTage { get; set; }
        public double MengeAngebot { get; set; }
        public double MengeGeliefert { get; set; }
        public double MengeErledigt { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string DokZustandBemerk { get; set; }
        public string Betreff { get; set; }
        public string TextKopfVorlage { get; set; }
        public string TextFussVorlage { get; set; }
        public string TextKopf { get; set; }
        public string TextFuss { get; set; }
        public DateTime? Gueltigkeit { get; set; }
        public DateTime? Antwort { get; set; }
        public string AngAbsID { get; set; }
        public int Repliziert { get; set; }
        public string SMVertrID { get; set; }
        public string GruppierungLieferung { get; set; }
        public string AngVerantwMitArbID { get; set; }
        public string AngAktMitArbID { get; set; }

        // Navigation properties
        public virtual RegisterDb Register_AngRegID { get; set; }
        public virtual DokumenteDb Dokumente { get; set; }
        public virtual VKRechnungsGruppenDb VKRechnungsGruppen { get; set; }
        /// <summary>
        /// Both references target MitarbeiterDb, and the suffix names the ID property each one sits
        /// beside.
        /// </summary>
        public virtual MitarbeiterDb Mitarbeiter_AngVerantwMitArbID { get; set; }
        public virtual MitarbeiterDb Mitarbeiter_AngAktMitArbID { get; set; }
    }
}
