/*
 * Stores one document state with Kode, three Bezeichnung texts for the Bezeichnung123 interface,
 * an int Status, a color and a sort order. It also holds bool flags named after document kinds
 * such as Angebot, Auftrag and Bestell. It carries the shared ID, company, audit and
 * Gesperrt/Inaktiv members and has no navigations.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class DokumenteZustaendeDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string Kode { get; set; }

        public string Bezeichnung1 { get; set; }

        public string Bezeichnung2 { get; set; }

        public string Bezeichnung3 { get; set; }

        public int Status { get; set; }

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
        /// Several kinds come in pairs, such as Angebot and AngebotBewegung; each pair is two
        /// independent bools, and this class does not link them.
        /// </summary>
        public bool Angebot { get; set; }

        public bool AngebotBewegung { get; set; }

        public bool Auftrag { get; set; }

        public bool AuftragBewegung { get; set; }

        public bool Bestell { get; set; }

        public bool BestellBewegung { get; set; }

        public bool Ladeliste { get; set; }

        public bool LadelisteBewegung { get; set; }

        public bool Produktion { get; set; }

        public bool Arbeitsauftrag { get; set; }

        public bool Projekt { get; set; }

        public bool Kampagne { get; set; }

        public bool Reklamation { get; set; }

        /// <summary>
        /// Farbe, like Status and Reihenfolge, is an int with no range check here; an unset value
        /// is 0.
        /// </summary>
        public int Farbe { get; set; }

        public bool TourenPlanung { get; set; }

        public bool Anfrage { get; set; }

        public bool AnfrageBewegung { get; set; }

        /// <summary>
        /// A plain string key with no navigation in this class.
        /// </summary>
        public string OutTKatID { get; set; }

        public bool Vertrag { get; set; }

        public int Reihenfolge { get; set; }
    }
}
