/*
 * Maps the KolloNummern table. Each row records one KolloNr for a company together with the VKLfs,
 * VKRec, Kass and Auf document IDs it belongs to (header, Bew and Stu levels), the article, depot
 * and serial numbers. It also holds packaging and pallet data, dimensions and weight, loading
 * details and a block of option fields. The navigation properties at the end reach many of those
 * rows, and several entity types are referenced more than once.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    [Table("KolloNummern")]
    public class KolloNummernDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {

        [Key] // Primary Key
        [StringLength(40)]
        public string ID { get; set; }

        /// <summary>
        /// The index on FirmaID is not unique, so a company can hold many rows.
        /// </summary>
        [Required]
        [Index(Name = default, Order = 1)]
        [StringLength(40)]
        public string FirmaID { get; set; }

        /// <summary>
        /// KolloNr is not required and has no index, so this mapping keeps it neither unique nor
        /// non-null; a row is identified only by ID.
        /// </summary>
        [StringLength(40)]
        public string KolloNr { get; set; }

        /// <summary>
        /// Within each document group the header, Bew and Stu IDs are separate optional columns.
        /// Only VKLfsBewID and VKRecID are indexed. KassID, KassBewID, KassStuID and VKRecStuID
        /// have no navigation property.
        /// </summary>
        [StringLength(40)]
        public string VKLfsID { get; set; }

        [Index(Name = default)] // Foreign Key
        [StringLength(40)]
        public string VKLfsBewID { get; set; }

        [Index(Name = default)] // Foreign Key
        [StringLength(40)]
        public string VKRecID { get; set; }

        [StringLength(40)]
        public string VKRecBewID { get; set; }

        [StringLength(40)]
        public string KassID { get; set; }

        [StringLength(40)]
        public string KassBewID { get; set; }


        /// <summary>
        /// Snid, VaterSNID, SNIDPackmittel and SnIDUnterverpackung each have their own
        /// SeriennummernDb navigation, despite the mixed casing of their names.
        /// </summary>
        [StringLength(40)]
        public string Snid { get; set; }

        /// <summary>
        /// Menge is a double and reads 0 on a new row.
        /// </summary>
        public double Menge { get; set; }

        [StringLength(40)]
        public string MitArbID { get; set; }

        /// <summary>
        /// DatumZeit is non-nullable and defaults to DateTime.MinValue, whereas Eingangsdatum and
        /// Verladedatum below are nullable and default to null.
        /// </summary>
        public DateTime DatumZeit { get; set; }

        /// <summary>
        /// EingabeTyp is an int whose values are not listed in this class.
        /// </summary>
        public int EingabeTyp { get; set; }

        [StringLength(40)]
        public string SammelEtikette { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }

        [StringLength(255)]
        public string CreateUser { get; set; }
        [StringLength(255)]
        public string UpdateUser { get; set; }


        /// <summary>
        /// Gedruckt and InnenVpkGedruckt further down are separate flags, both false on a new row.
        /// </summary>
        public bool Gedruckt { get; set; }

        [StringLength(40)]
        public string VKLfsStuID { get; set; }

        [StringLength(40)]
        public string VKRecStuID { get; set; }

        [StringLength(40)]
        public string KassStuID { get; set; }

        [StringLength(40)]
        public string ArtID { get; set; }

        [StringLength(40)]
        public string DepotID { get; set; }

        [StringLength(40)]
        public string StplID { get; set; }

        public DateTime? Eingangsdatum { get; set; }

        [StringLength(40)]
        public string VaterSNID { get; set; }

        [StringLength(40)]
        public string AufID { get; set; }

        [StringLength(40)]
        public string AufBewID { get; set; }

        [StringLength(40)]
        public string AufStuID { get; set; }

        /// <summary>
        /// Länge in cm
        /// </summary>
        public double Laenge { get; set; }

        /// <summary>
        /// Breite in cm
        /// </summary>
        public double Breite { get; set; }

        /// <summary>
        /// Höhe in cm
        /// </summary>
        public double Hoehe { get; set; }

        /// <summary>
        /// Gewicht in kg
        /// </summary>
        public double Gewicht { get; set; }

        public int Abruf { get; set; }

        [StringLength(255)]
        public string Bemerkung { get; set; }

        [StringLength(40)]
        public string PalettenID { get; set; }

        [StringLength(40)]
        public string Innenverpackung { get; set; }

        [StringLength(40)]
        public string VpkID { get; set; }

        /// <summary>
        /// Volumen is stored on its own, so nothing keeps it equal to Laenge × Breite × Hoehe. For
        /// 120, 80 and 100 cm that product would be 960000 cm³.
        /// </summary>
        public double Volumen { get; set; }

        /// <summary>
        /// TaraGewicht is a separate double beside Gewicht.
        /// </summary>
        public double TaraGewicht { get; set; }

        public DateTime? Verladedatum { get; set; }

        /// <summary>
        /// KolloNrVerladeUser is reached through Mitarbeiter_KolloNrVerladeUser.
        /// </summary>
        [StringLength(40)]
        public string KolloNrVerladeUser { get; set; }

        /// <summary>
        /// VerladeZeit is an int, not a date or time type, and its unit is not stated here.
        /// </summary>
        public int VerladeZeit { get; set; }

        public bool InnenVpkGedruckt { get; set; }

        [StringLength(255)]
        public string BeschreibungVpk { get; set; }

        /// <summary>
        /// Preis is a double, unlike the decimal KollNrGebTypMengeVpk and NumOption fields.
        /// </summary>
        public double Preis { get; set; }

        [StringLength(40)]

        public string MitarbIDInnenVpk { get; set; }

        [StringLength(40)]

        public string MitarbIDAussenVpk { get; set; }

        [StringLength(40)]

        public string SNIDPackmittel { get; set; }

        [StringLength(40)]

        public string GebTypID { get; set; }

        /// <summary>
        /// The pallet, lid, Ladungstraeger and Blister columns come as LGID/ArtID pairs. Only the
        /// ArtID columns have ArtikelDb navigations, including LadungstraegerDeckelArtidc under
        /// that exact name.
        /// </summary>
        [StringLength(40)]

        public string PackStIDTypPalette { get; set; }

        [StringLength(40)]

        public string PalettenLGID { get; set; }

        [StringLength(40)]

        public string PalettenArtID { get; set; }

        [StringLength(40)]

        public string PalettendeckelLGID { get; set; }

        [StringLength(40)]

        public string PalettendeckelArtID { get; set; }

        [StringLength(40)]

        public string LadungstraegerLGID { get; set; }

        [StringLength(40)]

        public string LadungstraegerArtID { get; set; }

        [StringLength(40)]

        public string LadungstraegerDeckelLGID { get; set; }

        [StringLength(40)]

        public string LadungstraegerDeckelArtidc { get; set; }

        [StringLength(40)]

        public string BlisterLGID { get; set; }

        [StringLength(40)]

        public string BlisterArtID { get; set; }

        /// <summary>
        /// These KollNrGebTyp counts are non-nullable longs starting at 0, and nothing in this
        /// class checks them against each other.
        /// </summary>
        public long KollNrGebTypAnzTeileJeLadtraeg { get; set; }

        public long KollNrGebTypAnzTeileJeBlister { get; set; }

        public long KollNrGebTypAnzLadtraegJePalet { get; set; }

        public long KollNrGebTypAnzLadtrdeckJePale { get; set; }

        public long KollNrGebTypEbenenLadtraegPale { get; set; }

        public bool KollNrGebTypEbenenAuffuellen { get; set; }

        [StringLength(40)]

        public string PackStIDTyp { get; set; }

        public decimal KollNrGebTypMengeVpk { get; set; }

        public long KollNrGebTypAnzKartoneProPalet { get; set; }

        [StringLength(40)]

        public string SnIDUnterverpackung { get; set; }

        /// <summary>
        /// The DatumOption fields are declared in the order 1, 10, 2 to 9, and all of them are
        /// nullable.
        /// </summary>
        public DateTime? DatumOption1 { get; set; }

        public DateTime? DatumOption10 { get; set; }

        public DateTime? DatumOption2 { get; set; }

        public DateTime? DatumOption3 { get; set; }

        public DateTime? DatumOption4 { get; set; }

        public DateTime? DatumOption5 { get; set; }

        public DateTime? DatumOption6 { get; set; }

        public DateTime? DatumOption7 { get; set; }

        public DateTime? DatumOption8 { get; set; }

        public DateTime? DatumOption9 { get; set; }

        /// <summary>
        /// NumOption1 to 5 are non-nullable decimals that default to 0, while NumOption6 to 10 are
        /// nullable and default to null, so readers must handle both cases.
        /// </summary>
        public decimal NumOption1 { get; set; }

        public decimal? NumOption10 { get; set; }

        public decimal NumOption2 { get; set; }

        public decimal NumOption3 { get; set; }

        public decimal NumOption4 { get; set; }

        public decimal NumOption5 { get; set; }

        public decimal? NumOption6 { get; set; }

        public decimal? NumOption7 { get; set; }

        public decimal? NumOption8 { get; set; }

        public decimal? NumOption9 { get; set; }

        /// <summary>
        /// Option8 to 10 are declared here and Option1 to 7 further down; all ten are bools that
        /// start false.
        /// </summary>
        public bool Option10 { get; set; }

        public bool Option8 { get; set; }

        public bool Option9 { get; set; }

        [StringLength(40)]
        public string StrOption1 { get; set; }

        [StringLength(40)]
        public string StrOption10 { get; set; }

        [StringLength(40)]
        public string StrOption2 { get; set; }

        [StringLength(40)]
        public string StrOption3 { get; set; }

        [StringLength(40)]
        public string StrOption4 { get; set; }

        [StringLength(40)]
        public string StrOption5 { get; set; }

        [StringLength(40)]
        public string StrOption6 { get; set; }

        [StringLength(40)]
        public string StrOption7 { get; set; }

        [StringLength(40)]
        public string StrOption8 { get; set; }

        [StringLength(40)]
        public string StrOption9 { get; set; }

        public bool Option1 { get; set; }

        public bool Option2 { get; set; }

        public bool Option3 { get; set; }

        public bool Option4 { get; set; }

        public bool Option5 { get; set; }

        public bool Option6 { get; set; }

        public bool Option7 { get; set; }

        /// <summary>
        /// Status is an int, 0 on a new row.
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// None of these navigations carries a ForeignKey attribute. MitarbeiterDb and
        /// SeriennummernDb are each targeted four times, ArtikelDb six times and PackStueckTypenDb
        /// twice, and the underscore suffix repeats an ID property name.
        /// </summary>
        public virtual VKLieferscheineDb VKLieferscheine { get; set; }
        public virtual VKLieferscheineBewegungenDb VKLieferscheineBewegungen { get; set; }
        public virtual VKRechnungenDb VKRechnungen { get; set; }
        public virtual VKRechnungenBewegungenDb VKRechnungenBewegungen { get; set; }
        public virtual SeriennummernDb Seriennummern { get; set; }
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
        public virtual VKLieferscheineStuecklistenDb VKLieferscheineStuecklisten { get; set; }
        public virtual ArtikelDb Artikel { get; set; }
        /// <summary>
        /// Seriennummern_VaterSNID is a second link to SeriennummernDb, separate from the
        /// unsuffixed Seriennummern above.
        /// </summary>
        public virtual SeriennummernDb Seriennummern_VaterSNID { get; set; }
        public virtual AuftraegeDb Auftraege { get; set; }
        public virtual AuftraegeBewegungenDb AuftraegeBewegungen { get; set; }

        public virtual AuftraegeStuecklistenDb AuftraegeStuecklisten { get; set; }
        public virtual VerpackungenDb Verpackungen { get; set; }
        public virtual MitarbeiterDb Mitarbeiter_KolloNrVerladeUser { get; set; }
        public virtual MitarbeiterDb Mitarbeiter_MitarbIDInnenVpk { get; set; }
        public virtual MitarbeiterDb Mitarbeiter_MitarbIDAussenVpk { get; set; }
        public virtual SeriennummernDb Seriennummern_SNIDPackmittel { get; set; }
        public virtual PackStueckTypenDb PackStueckTypen_PackStIDTypPalette { get; set; }
        public virtual ArtikelDb Artikel_PalettenArtID { get; set; }
        public virtual ArtikelDb Artikel_PalettendeckelArtID { get; set; }
        public virtual ArtikelDb Artikel_LadungstraegerArtID { get; set; }
        public virtual ArtikelDb Artikel_LadungstraegerDeckelArtidc { get; set; }
        public virtual ArtikelDb Artikel_BlisterArtID { get; set; }
        public virtual PackStueckTypenDb PackStueckTypen_PackStIDTyp { get; set; }
        public virtual SeriennummernDb Seriennummern_SnIDUnterverpackung { get; set; }
    }
}
