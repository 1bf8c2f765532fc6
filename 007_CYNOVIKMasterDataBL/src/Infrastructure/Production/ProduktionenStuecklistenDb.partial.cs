/*
 * Holds one row of the ProduktionenStuecklisten set, carrying a ProdID with a Produktionen
 * navigation, an ArtID with an Artikel navigation, and three MasseinheitenDb references. Unlike
 * ProduktionenDb, several keys and navigations are declared non-nullable, so the compiler treats
 * them as present even though a fresh instance holds null until assigned or loaded. The numbered
 * Option, NumOption, StrOption and DatumOption groups are five-slot sets of bool, decimal, string
 * and DateTime? values, and this class gives them no fixed meaning.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production
{
    public class ProduktionenStuecklistenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID {get;set;} = null!;
        public string? FirmaID {get;set;}
        /// <summary>
        /// ProdID, ArtID, ArtMatrixID and the three MassID keys use null!, so the nullable check
        /// never flags reading them. A missing assignment shows up only at run time, for example as
        /// a NullReferenceException when a string method is called on one of them.
        /// </summary>
        public string ProdID {get;set;} = null!;
        public int Position {get;set;}
        public string ArtID {get;set;} = null!;
        public string ArtMatrixID {get;set;} = null!;
        public string? StuID {get;set;}
        public string MassIDVPK1 {get;set;} = null!;
        public double MengeVPK1 {get;set;}
        public decimal UmrechnungVPK1 {get;set;}
        public string MassIDVPK2 {get;set;} = null!;
        public double MengeVPK2 {get;set;}
        public decimal UmrechnungVPK2 {get;set;}
        public string MassID {get;set;} = null!;
        public double Menge {get;set;}
        /// <summary>
        /// MengeArt and MengenRundungsArt are plain ints with no range enforced here, so any int
        /// can be stored, including the default 0.
        /// </summary>
        public int MengeArt {get;set;}
        /// <summary>
        /// MengeFaktor is decimal while Menge is double, so combining them needs an explicit cast
        /// one way or the other. Converting to double can lose decimal precision, and converting to
        /// decimal throws on NaN or out-of-range values.
        /// </summary>
        public decimal MengeFaktor {get;set;}
        public double MengeAusVPK1 {get;set;}
        public double MengeAusVPK2 {get;set;}
        public double MengeAus {get;set;}
        public int PreisMass {get;set;}
        public int PreisEinheit {get;set;}
        public decimal PreisHW {get;set;}
        public decimal GesamtPreisHW {get;set;}
        public string? HerkunftPreisID {get;set;}
        public string? Zeichnung {get;set;}
        public string? Abmessung {get;set;}
        public string? Profil {get;set;}
        public string? DepotID {get;set;}
        public decimal StatistikFaktor {get;set;}
        public string? Bemerkung {get;set;}
        public DateTime? CreateDate {get;set;}
        public DateTime? UpdateDate {get;set;}
        public DateTime? ModifyDate {get;set;}
        public long? UpdateCnt {get;set;}
        public string? CreateUser {get;set;}
        public string? UpdateUser {get;set;}
        public bool ExplosionVorschlag {get;set;}
        public int Erledigt {get;set;}
        public DateTime? Beginn {get;set;}
        public int Reihenfolge {get;set;}
        public double MengeErledigt {get;set;}
        public string? Bemerkung2 {get;set;}
        public bool Zuschnitt {get;set;}
        public string? StPlID {get;set;}
        public string? Bemerkung3 {get;set;}
        public string? Bemerkung4 {get;set;}
        public bool UebernahmeSN {get;set;}
        public string? Snid {get;set;}
        public decimal NumOption1 {get;set;}
        public decimal NumOption2 {get;set;}
        public decimal NumOption3 {get;set;}
        public decimal NumOption4 {get;set;}
        public decimal NumOption5 {get;set;}
        public string? StplIDProduktion {get;set;}
        public double MengeAusschussEffektiv {get;set;}
        public bool LagerAusgangManuell {get;set;}
        public bool Option1 {get;set;}
        public bool Option2 {get;set;}
        public bool Option3 {get;set;}
        public bool Option4 {get;set;}
        public bool Option5 {get;set;}
        public string? StrOption1 {get;set;}
        public string? StrOption2 {get;set;}
        public string? StrOption3 {get;set;}
        public string? StrOption4 {get;set;}
        public string? StrOption5 {get;set;}
        public DateTime? DatumOption1 {get;set;}
        public DateTime? DatumOption2 {get;set;}
        public DateTime? DatumOption3 {get;set;}
        public DateTime? DatumOption4 {get;set;}
        public DateTime? DatumOption5 {get;set;}
        public int Typ {get;set;}
        public int MengenRundungsArt {get;set;}
        public bool Provisorisch {get;set;}
        public string? MitArbZeitVgID {get;set;}
        public string? MitArbZeitVgIDVorg {get;set;}

        /// <summary>
        /// These navigations are non-nullable but start as null!. They read null unless the query
        /// includes them or lazy loading fills them in, so dereferencing Artikel or Produktionen
        /// without loading them throws.
        /// </summary>
        public virtual ProduktionenDb Produktionen {get;set;} = null!;
        public virtual ArtikelDb Artikel {get;set;} = null!;
        public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 {get;set;} = null!;
        public virtual MasseinheitenDb Masseinheiten_MassIDVPK2 {get;set;} = null!;
        public virtual MasseinheitenDb Masseinheiten {get;set;} = null!;
        /// <summary>
        /// These two StellplaetzeDb and two MitarbeiterZeitenVorgaengeDb navigations are nullable,
        /// like the ID properties with matching suffixes, so callers have to null-check them.
        /// </summary>
        public virtual StellplaetzeDb? Stellplaetze_StPlID {get;set;}
        public virtual StellplaetzeDb? Stellplaetze_StplIDProduktion {get;set;}
        public virtual MitarbeiterZeitenVorgaengeDb? MitarbeiterZeitenVorgaenge {get;set;}
        public virtual MitarbeiterZeitenVorgaengeDb? MitarbeiterZeitenVorgaenge_MitArbZeitVgIDVorg {get;set;}
    }
}
