/*
 * Stores one row as a mutable entity class for the Entity Framework Core layer it references.
 * Every member is an auto-property with no body, so the class never computes, checks or links any
 * value; whatever derives one field from another happens in the code that fills the object. Four
 * virtual reference properties point at related ArtikelDb and MasseinheitenDb objects. The
 * interface list lets shared data-access code work with the object through those contracts instead
 * of through the concrete type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase
{
    /// <summary>
    /// No constructor is declared, so C# supplies a public parameterless one that EF Core can use
    /// to build instances from rows. A fresh instance holds null in every string and nullable
    /// member, 0 in every number, false in every Boolean and DateTime.MinValue in every
    /// non-nullable DateTime.
    /// </summary>
    public class BestellVorschlagDb :
		IEntityWithCreateUpdateModify,
		IEntityWithFirmaID,
		IEntityWithID,
		IEntityWithUpdateCnt
	{
		/// <summary>
		/// Keys are strings rather than Guid or integer types, so equality and ordering follow
		/// string rules, and "10" sorts before "9".
		/// </summary>
		public System.String ID { get; set; }
		public System.String FirmaID { get; set; }
		public System.String BenID { get; set; }
		/// <summary>
		/// Datum is a non-nullable DateTime, unlike the nullable dates further down. Until it is
		/// assigned it holds DateTime.MinValue, and a null check cannot tell "not set" apart from
		/// that value.
		/// </summary>
		public System.DateTime Datum { get; set; }
		public System.Int32 Typ { get; set; }
		public System.String ArtID { get; set; }
		public System.String ArtMatrixID { get; set; }
		public System.String DepotID { get; set; }
		public System.String MassID { get; set; }
		/// <summary>
		/// Quantities are Double while the prices below are Decimal. C# has no implicit conversion
		/// between the two, so an expression such as BestellMenge * LetzterEinkaufsPreis needs an
		/// explicit cast on one side.
		/// </summary>
		public System.Double MinBestand { get; set; }
		public System.Double MaxBestand { get; set; }
		public System.Double Verfuegbarkeit { get; set; }
		public System.Double Ausgaenge { get; set; }
		public System.Double Eingaenge { get; set; }
		public System.Double FehlMenge { get; set; }
		/// <summary>
		/// BestellVorschlag and BestellVorschlagGenau are stored independently, and assigning one
		/// leaves the other as it was.
		/// </summary>
		public System.Double BestellVorschlag { get; set; }
		public System.Double Verkaufe { get; set; }
		public System.Double VerkaufeVorJahr { get; set; }
		public System.Decimal LetzterEinkaufsPreis { get; set; }
		public System.Decimal StandardEinkaufsPreis { get; set; }
		public System.Double BestellGroesse { get; set; }
		public System.Double Bestand { get; set; }
		public System.Double WochenBedarf { get; set; }
		/// <summary>
		/// GesammteAbgaenge is stored next to the twelve numbered Abgaenge values, not computed
		/// from them. If Abgaenge1 to Abgaenge12 change, this total stays the same unless the
		/// caller sets it again.
		/// </summary>
		public System.Double GesammteAbgaenge { get; set; }
		/// <summary>
		/// Abgaenge1 to Abgaenge12, and Eingaenge1 to Eingaenge12 further down, are separate
		/// properties rather than a collection. Any loop or sum over them has to name all twelve,
		/// for example Abgaenge1 + Abgaenge2 + … + Abgaenge12, and a thirteenth slot would need a
		/// new property.
		/// </summary>
		public System.Double Abgaenge1 { get; set; }
		public System.Double Abgaenge2 { get; set; }
		public System.Double Abgaenge3 { get; set; }
		public System.Double Abgaenge4 { get; set; }
		public System.Double Abgaenge5 { get; set; }
		public System.Double Abgaenge6 { get; set; }
		public System.Double Abgaenge7 { get; set; }
		public System.Double Abgaenge8 { get; set; }
		public System.Double Abgaenge9 { get; set; }
		public System.Double Abgaenge10 { get; set; }
		public System.Double Abgaenge11 { get; set; }
		public System.Double Abgaenge12 { get; set; }
		public System.Double BestellMenge { get; set; }
		public System.String LiefID { get; set; }
		/// <summary>
		/// The nullable date and the three Int32 members after it are stored independently.
		/// Assigning WunschTerminDatum does not update WunschTerminKW, WunschTerminKWJahr or
		/// WunschTerminTage, so code that changes one must keep the others in step. The TerminDatum
		/// block works the same way.
		/// </summary>
		public System.DateTime? WunschTerminDatum { get; set; }
		public System.Int32 WunschTerminKW { get; set; }
		public System.Int32 WunschTerminKWJahr { get; set; }
		public System.Int32 WunschTerminTage { get; set; }
		public System.DateTime? TerminDatum { get; set; }
		public System.Int32 TerminKW { get; set; }
		public System.Int32 TerminKWJahr { get; set; }
		public System.Int32 TerminTage { get; set; }
		public System.Boolean OK { get; set; }
		public System.String Bemerkung { get; set; }
		/// <summary>
		/// All the audit members are nullable and stay null until assigned; nothing in this class
		/// stamps them.
		/// </summary>
		public System.DateTime? CreateDate { get; set; }
		public System.DateTime? ModifyDate { get; set; }
		public System.DateTime? UpdateDate { get; set; }
		public System.Int64? UpdateCnt { get; set; }
		public System.String CreateUser { get; set; }
		public System.String UpdateUser { get; set; }
		public System.Int32 Ziel { get; set; }
		public System.Double BestellVorschlagGenau { get; set; }
		public System.String StuID { get; set; }
		public System.String GegenDepotID { get; set; }
		public System.String KunID { get; set; }
		public System.String AufBewID { get; set; }
		public System.String AufStuID { get; set; }
		public System.Double Eingaenge1 { get; set; }
		public System.Double Eingaenge2 { get; set; }
		public System.Double Eingaenge3 { get; set; }
		public System.Double Eingaenge4 { get; set; }
		public System.Double Eingaenge5 { get; set; }
		public System.Double Eingaenge6 { get; set; }
		public System.Double Eingaenge7 { get; set; }
		public System.Double Eingaenge8 { get; set; }
		public System.Double Eingaenge9 { get; set; }
		public System.Double Eingaenge10 { get; set; }
		public System.Double Eingaenge11 { get; set; }
		public System.Double Eingaenge12 { get; set; }
		public System.String CIG { get; set; }
		public System.String CUP { get; set; }
		public System.String PSPDetID { get; set; }
		public System.Decimal PreisOW { get; set; }
		public System.Decimal GesamtPreisOW { get; set; }
		/// <summary>
		/// There are five fixed numbered slots each for ZeilenRabatt and ZusZeilenRabatt. They are
		/// Double, while the absolute amounts beside them are Decimal, so the same explicit casts
		/// apply when they are combined.
		/// </summary>
		public System.Double ZeilenRabatt1 { get; set; }
		public System.Double ZeilenRabatt2 { get; set; }
		public System.Double ZeilenRabatt3 { get; set; }
		public System.Double ZeilenRabatt4 { get; set; }
		public System.Double ZeilenRabatt5 { get; set; }
		public System.Double ZusZeilenRabatt1 { get; set; }
		public System.Double ZusZeilenRabatt2 { get; set; }
		public System.Double ZusZeilenRabatt3 { get; set; }
		public System.Double ZusZeilenRabatt4 { get; set; }
		public System.Double ZusZeilenRabatt5 { get; set; }
		public System.Decimal ZeilenRabattAbsOW { get; set; }
		public System.Decimal ZRabattAbsVPK1OW { get; set; }
		public System.Int32 WarenRabatt { get; set; }
		public System.Double JahresPraemie { get; set; }
		public System.Double ExtraPraemie1 { get; set; }
		public System.Double ExtraPraemie1a { get; set; }
		public System.Decimal ExtraPraemieAbs1aOW { get; set; }
		public System.Double ExtraPraemie2 { get; set; }
		public System.Decimal ExtraPraemieAbs2OW { get; set; }
		public System.Decimal JahresPraemieOW { get; set; }
		public System.Decimal ExtraPraemie1OW { get; set; }
		public System.Decimal ExtraPraemie2OW { get; set; }
		public System.Double InfoMenge11 { get; set; }
		public System.Double InfoMenge12 { get; set; }
		public System.Double InfoMenge13 { get; set; }
		public System.Double InfoMenge14 { get; set; }
		public System.Double InfoMenge15 { get; set; }
		public System.DateTime? InfoDatum1 { get; set; }
		public System.String InfoString1 { get; set; }
		public System.String InfoString2 { get; set; }
		public System.Decimal InfoBetrag1 { get; set; }
		public System.Decimal InfoBetrag2 { get; set; }
		public System.Decimal InfoBetrag3 { get; set; }
		public System.Decimal InfoBetrag4 { get; set; }
		public System.Decimal InfoBetrag5 { get; set; }
		public System.Decimal InfoBetrag6 { get; set; }
		public System.Decimal InfoBetrag7 { get; set; }
		public System.Decimal InfoBetrag8 { get; set; }
		public System.Decimal InfoBetrag9 { get; set; }
		public System.Decimal InfoBetrag10 { get; set; }
		public System.Decimal InfoBetrag11 { get; set; }
		public System.Decimal InfoBetrag12 { get; set; }
		public System.Decimal InfoBetrag13 { get; set; }
		public System.Decimal InfoBetrag14 { get; set; }
		public System.Decimal InfoBetrag15 { get; set; }
		public System.Double InfoMenge6 { get; set; }
		public System.Double InfoMenge7 { get; set; }
		public System.Double InfoMenge8 { get; set; }
		public System.Double InfoMenge9 { get; set; }
		public System.Double InfoMenge10 { get; set; }
		public System.Double InfoMenge2 { get; set; }
		public System.Double InfoMenge3 { get; set; }
		public System.Double InfoMenge4 { get; set; }
		public System.Double InfoMenge5 { get; set; }
		/// <summary>
		/// InfoMenge1 is the only nullable InfoMenge. It can hold null, while InfoMenge2 to
		/// InfoMenge15 start at 0.0. Reading it as a plain double therefore needs a null check or
		/// GetValueOrDefault(), and reading it with .Value while it is null throws
		/// InvalidOperationException.
		/// </summary>
		public System.Double? InfoMenge1 { get; set; }
		public System.Boolean InfoOption1 { get; set; }
		public System.Boolean InfoOption2 { get; set; }
		public System.Boolean InfoOption3 { get; set; }
		public System.Boolean InfoOption4 { get; set; }
		public System.Boolean InfoOption5 { get; set; }
		public System.Decimal ExtraPraemieAbs1OW { get; set; }
		public System.Double InfoProzent1 { get; set; }
		public System.Double InfoProzent2 { get; set; }
		public System.Double InfoProzent3 { get; set; }
		public System.Int32 HerkunftRabatt { get; set; }
		public System.Int32 HerkunftPreis { get; set; }
		/// <summary>
		/// MassIDVPK1/MengeVPK1/UmrechnungVPK1 and the matching VPK2 set are parallel triples. The
		/// class ties none of their values together, so a change to one member of a triple leaves
		/// the other two untouched.
		/// </summary>
		public System.String MassIDVPK1 { get; set; }
		public System.Double MengeVPK1 { get; set; }
		public System.Decimal UmrechnungVPK1 { get; set; }
		public System.String MassIDVPK2 { get; set; }
		public System.Double MengeVPK2 { get; set; }
		public System.Decimal UmrechnungVPK2 { get; set; }
		public System.String HauptWaehrID { get; set; }
		public System.String WaehrID { get; set; }
		public System.DateTime? BeginnFremdbearbeitung { get; set; }
		public System.String RUP { get; set; }
		public System.String DEC { get; set; }
		public System.String KodeAusschr { get; set; }
		public System.String SaisonID { get; set; }
		public System.String ArtNumDetID { get; set; }
		public System.String DokZustandID { get; set; }
		public System.String KzusAdrID { get; set; }
		public System.String ProjektKZusAdrID { get; set; }
		public System.Double ExtraPraemie1b { get; set; }
		public System.Decimal ExtraPraemieAbs1bOW { get; set; }
		public System.String SonderPrBewIDEK { get; set; }
		public System.Int32 PreisEinheit { get; set; }
		public System.String Bemerkung2 { get; set; }
		public System.Double JahresPraemie2 { get; set; }
		/// <summary>
		/// The navigation properties are virtual, so EF Core's lazy-loading or change-tracking
		/// proxies can override them when such proxies are in use. Without proxies they stay null
		/// until they are loaded explicitly or through Include. The last two share the type
		/// MasseinheitenDb with Masseinheiten, and their suffixes match the string members
		/// MassIDVPK1 and MassIDVPK2.
		/// </summary>
		public virtual ArtikelDb Artikel { get; set; }
		public virtual MasseinheitenDb Masseinheiten { get; set; }
		public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 { get; set; }
		public virtual MasseinheitenDb Masseinheiten_MassIDVPK2 { get; set; }
	}
}
