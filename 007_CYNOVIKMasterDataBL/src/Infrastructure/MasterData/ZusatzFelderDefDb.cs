/*
 * Holds one ZusatzFelderDefDb definition record that ZusatzFelderDb rows point to through
 * ZusFeldDefID. It stores three Bezeichnung texts, ordering by Folge, type and sizing ints,
 * FeldFieldspec strings, grouping keys, copy and transfer settings, and audit columns. It declares
 * no navigation properties.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class ZusatzFelderDefDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID,
        IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        /// <summary>
        /// Folge, Typ, FeldTyp, FeldLaenge and FeldDezimal are non-nullable ints, so an unset value
        /// reads as 0.
        /// </summary>
        public int Folge { get; set; }
        public int Typ { get; set; }
        public int FeldTyp { get; set; }
        public int FeldLaenge { get; set; }
        public int FeldDezimal { get; set; }
        public string UpdateUser { get; set; }
        public string CreateUser { get; set; }
        public long? UpdateCnt { get; set; }
        public DateTime? ModifyDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? CreateDate { get; set; }
        public string FeldFieldspec { get; set; }
        /// <summary>
        /// Inaktiv is a bool here, but there is no Gesperrt and the class does not list
        /// IEntityWithRadixInaktivGesperrt.
        /// </summary>
        public bool Inaktiv { get; set; }
        public int Farbe { get; set; }
        public string Kode { get; set; }
        public bool GruppZusam { get; set; }
        /// <summary>
        /// ZusFeldGruppIDGrupp and ZusFeldGruppIDTab are bare key strings with no navigation in
        /// this class.
        /// </summary>
        public string ZusFeldGruppIDGrupp { get; set; }
        public string ZusFeldGruppIDTab { get; set; }
        public int ZusFeldEingabeServiceApp { get; set; }
        public bool Kopieren { get; set; }
        public int UebernahmeInFolgeDok { get; set; }
        /// <summary>
        /// ZusFeldLaenge is the only nullable int here, so null stays distinct from 0, unlike
        /// FeldLaenge above.
        /// </summary>
        public int? ZusFeldLaenge { get; set; }
        public string Note1 { get; set; }
        public string Note2 { get; set; }
        public string Note3 { get; set; }
        public string FeldFieldspecFilter { get; set; }
        public string FeldFieldspecWhere { get; set; }
    }
}
