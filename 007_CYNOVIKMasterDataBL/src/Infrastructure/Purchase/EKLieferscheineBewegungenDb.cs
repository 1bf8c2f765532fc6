/*
 * Stores one line belonging to an EKLieferscheineDb: article, order and DepotID references,
 * quantities in VPK1, VPK2 and base Mass fields, prices and totals in OW and HW pairs, discounts,
 * Praemie amounts, three TeuZu blocks, free option slots and audit fields. Every member is a
 * public auto-property, so nothing here computes, checks or keeps values in step. Totals,
 * conversions and links must be written by the code that builds the line. Its EKLieferscheine
 * navigation points to the header class in this folder, and that class holds no list of its lines.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase
{
    /// <summary>
    /// The class has no other members, so the four declared interfaces are met by the
    /// auto-properties below.
    /// </summary>
    public class EKLieferscheineBewegungenDb :
       IEntityWithCreateUpdateModify,
       IEntityWithFirmaID,
       IEntityWithID,
       IEntityWithUpdateCnt
    {

        /// <summary>
        /// ID and FirmaID are strings with no initializer, so a new instance has both null until a
        /// caller assigns them. Nothing here generates a key.
        /// </summary>
        public string ID { get; set; }

        public string FirmaID { get; set; }

        public string EKLfsID { get; set; }

        /// <summary>
        /// Position and MatrixPosition default to 0. The class does not check that they are unique
        /// or ordered among lines sharing one EKLfsID.
        /// </summary>
        public int Position { get; set; }

        public int MatrixPosition { get; set; }

        /// <summary>
        /// These reference strings sit beside the Bestellungen and BestellungenBewegungen
        /// navigations below, but no code ties them together. Changing one leaves the other as it
        /// was.
        /// </summary>
        public string BestID { get; set; }

        public string BestBewID { get; set; }

        public string LagerBewID { get; set; }



        /// <summary>
        /// DepotID/Stellplatz and GegenDepotID/GegenStellplatz form two parallel sets, and StplID
        /// and GegenStplID appear further down. The class keeps all of them independent.
        /// </summary>
        public string DepotID { get; set; }

        public string Stellplatz { get; set; }

        public string GegenDepotID { get; set; }

        public string GegenStellplatz { get; set; }

        public string ArtID { get; set; }

        public string ArtMatrixID { get; set; }

        public string StuID { get; set; }

        public string LiefArtikelNummer { get; set; }

        /// <summary>
        /// ZeilenText and ZeilenTextNoHTML are stored separately and neither is derived from the
        /// other. A writer that updates only ZeilenText leaves ZeilenTextNoHTML unchanged.
        /// </summary>
        public string ZeilenText { get; set; }


        public string MatrixText { get; set; }

        public string MassIDVPK1 { get; set; }


        /// <summary>
        /// Quantities are double, so decimal fractions are approximate: 0.1 added three times gives
        /// 0.30000000000000004, not 0.3, which matters for equality tests. The Umrechnung factors
        /// are decimal, and C# needs an explicit cast to multiply the two.
        /// </summary>
        public double MengeVPK1 { get; set; }

        public double LagerMengeVPK1 { get; set; }

        /// <summary>
        /// UmrechnungVPK1 defaults to 0. The class does not derive LagerMengeVPK1 from MengeVPK1
        /// through it, so both quantities must be set by the caller.
        /// </summary>
        public decimal UmrechnungVPK1 { get; set; }



        #region Mengen VPK2

        public string MassIDVPK2 { get; set; }

        public double MengeVPK2 { get; set; }

        public double LagerMengeVPK2 { get; set; }

        public decimal UmrechnungVPK2 { get; set; }

        #endregion




        /// <summary>
        /// The base MassID, Menge and LagerMenge mirror the VPK1 and VPK2 sets but have no
        /// Umrechnung of their own. No field here is computed from another.
        /// </summary>
        public string MassID { get; set; }

        public double Menge { get; set; }

        public double LagerMenge { get; set; }


        /// <summary>
        /// PreisMass and PreisEinheit are ints that default to 0, with no range check.
        /// </summary>
        public int PreisMass { get; set; }

        public int PreisEinheit { get; set; }


        #region Preise

        /// <summary>
        /// Each price exists as OW and HW, and again with and without Inkl. All variants are stored
        /// side by side and none is converted, so a writer must keep every pair consistent.
        /// </summary>
        public decimal PreisOW { get; set; }

        public decimal PreisHW { get; set; }

        public decimal BearbeitOW { get; set; }

        public decimal BearbeitHW { get; set; }

        public decimal PreisInklOW { get; set; }


        public decimal PreisInklHW { get; set; }

        public decimal BearbeitInklOW { get; set; }

        public decimal BearbeitInklHW { get; set; }

        /// <summary>
        /// PreisEingabeInkl is only a stored flag. Setting it does not recompute the Inkl or
        /// non-Inkl prices.
        /// </summary>
        public bool PreisEingabeInkl { get; set; }

        /// <summary>
        /// Gesamt totals are stored, not computed. Changing Menge or PreisOW after they are filled
        /// leaves GesamtPreisOW at its old value until a caller writes it again.
        /// </summary>
        public decimal GesamtPreisOW { get; set; }

        public decimal GesamtPreisHW { get; set; }

        public decimal GesamtBearbeitOW { get; set; }

        public decimal GesamtBearbeitHW { get; set; }

        public decimal GesamtPreisInklOW { get; set; }

        public decimal GesamtPreisInklHW { get; set; }

        public decimal GesamtBearbeitInklOW { get; set; }

        public decimal GesamtBearbeitInklHW { get; set; }

        /// <summary>
        /// The Netto totals are separate stored decimals too, and are not derived from the Gesamt
        /// or Rabatt fields.
        /// </summary>
        public decimal GesamtNettoOW { get; set; }

        public decimal GesamtNettoHW { get; set; }

        public decimal GesamtBearbNettoOW { get; set; }

        public decimal GesamtBearbNettoHW { get; set; }


        /// <summary>
        /// A flag only. Nothing here changes which price fields are read when it is true.
        /// </summary>
        public bool PreisIstGesamtpreis { get; set; }

        #endregion Preise





        /// <summary>
        /// Five discount slots are held as double, beside absolute amounts as decimal. The class
        /// does not combine them, so how they are applied together is decided outside it.
        /// </summary>
        public double ZeilenRabatt1 { get; set; }

        public double ZeilenRabatt2 { get; set; }

        public double ZeilenRabatt3 { get; set; }

        public double ZeilenRabatt4 { get; set; }

        public double ZeilenRabatt5 { get; set; }

        public decimal ZeilenRabattAbsOW { get; set; }


        public decimal ZeilenRabattAbsHW { get; set; }

        public int WarenRabatt { get; set; }

        public string MwStID { get; set; }

        /// <summary>
        /// Each Herkunft item has a string ID and a separate int. The int defaults to 0 even when
        /// the string is set.
        /// </summary>
        public string HerkunftPreisID { get; set; }

        public string HerkunftBearbeitID { get; set; }

        public string HerkunftRabattID { get; set; }

        public int HerkunftPreis { get; set; }

        public int HerkunftBearbeit { get; set; }

        public int HerkunftRabatt { get; set; }

        public string PreisAktID { get; set; }

        public string KontoID { get; set; }

        public int AnzahlKolli { get; set; }


        /// <summary>
        /// Unit codes are ints with no range check and default to 0, while Gewicht and Volumen are
        /// doubles.
        /// </summary>
        public int GewichtEinheit { get; set; }

        public int VolumenEinheit { get; set; }

        public double Gewicht { get; set; }

        public double Volumen { get; set; }

        public int SummenFeld { get; set; }

        /// <summary>
        /// These flags are stored only. The setters stay open when Editierbar is false.
        /// </summary>
        public bool Editierbar { get; set; }

        public bool Drucken { get; set; }

        public bool Uebertragen { get; set; }

        public string Bemerkung1 { get; set; }

        public string Bemerkung2 { get; set; }


        public decimal StatistikFaktor { get; set; }

        /// <summary>
        /// The audit stamps and UpdateCnt are nullable, so null means not set. Unlike the
        /// value-type fields above, they do not start at a real-looking 0.
        /// </summary>
        public DateTime? CreateDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        public DateTime? ModifyDate { get; set; }

        public long? UpdateCnt { get; set; }

        public string CreateUser { get; set; }

        public string UpdateUser { get; set; }

        public string KoaID { get; set; }

        public string KoeID { get; set; }

        public string VtsID { get; set; }

        public string HerstellerGarGrpID { get; set; }

        public string LieferantGarGrpID { get; set; }

        public string ZeilenTextNoHTML { get; set; }

        public int PreisEbene { get; set; }

        public string StplID { get; set; }

        public string GegenStplID { get; set; }

        public bool IstBearbeitung { get; set; }

        #region Material

        /// <summary>
        /// The Material amounts follow the same OW/HW and single/Gesamt pattern as the prices, and
        /// are equally independent of them.
        /// </summary>
        public decimal MaterialOW { get; set; }

        public decimal MaterialHW { get; set; }

        public decimal GesamtMaterialOW { get; set; }

        public decimal GesamtMaterialHW { get; set; }

        #endregion





        public int ImportPosition { get; set; }

        public string DokGruppeID { get; set; }

        public string IcID { get; set; }

        /// <summary>
        /// The option slots have no meaning in this class. The bool and decimal slots cannot tell
        /// unset from false or 0, while the DatumOption slots are nullable and can.
        /// </summary>
        public bool Option1 { get; set; }

        public bool Option2 { get; set; }

        public bool Option3 { get; set; }

        public bool Option4 { get; set; }

        public bool Option5 { get; set; }

        public decimal NumOption1 { get; set; }

        public decimal NumOption2 { get; set; }

        public decimal NumOption3 { get; set; }

        public decimal NumOption4 { get; set; }

        public decimal NumOption5 { get; set; }

        public string StrOption1 { get; set; }

        public string StrOption2 { get; set; }

        public string StrOption3 { get; set; }

        public string StrOption4 { get; set; }

        public string StrOption5 { get; set; }

        public string PrjID { get; set; }

        public string ZktrID { get; set; }

        public decimal LagerBetrOW { get; set; }

        public decimal LagerBetrHW { get; set; }

        public int HerkunftProvision { get; set; }

        /// <summary>
        /// ProvisionProzent and ProvisionAbsOW are stored independently, and neither is derived
        /// from the other.
        /// </summary>
        public double ProvisionProzent { get; set; }

        public decimal ProvisionAbsOW { get; set; }

        public string MitArbID { get; set; }

        public string VaterSNID { get; set; }

        public string ReservSNID { get; set; }

        public int KommStatus { get; set; }

        /// <summary>
        /// Each Praemie has a double value plus OW and HW decimal amounts. None of the amounts is
        /// computed from the double or from any total.
        /// </summary>
        public double JahresPraemie { get; set; }

        public double ExtraPraemie1 { get; set; }

        public double ExtraPraemie2 { get; set; }

        public decimal JahresPraemieOW { get; set; }

        public decimal ExtraPraemie1OW { get; set; }

        public decimal ExtraPraemie2OW { get; set; }

        public decimal JahresPraemieHW { get; set; }

        public decimal ExtraPraemie1HW { get; set; }

        public decimal ExtraPraemie2HW { get; set; }

        /// <summary>
        /// The ZusZeilenRabatt slots sit beside ZeilenRabatt1 to 5 with the same double type and no
        /// link to them.
        /// </summary>
        public double ZusZeilenRabatt1 { get; set; }

        public double ZusZeilenRabatt2 { get; set; }

        public double ZusZeilenRabatt3 { get; set; }

        public double ZusZeilenRabatt4 { get; set; }

        public double ZusZeilenRabatt5 { get; set; }

        public double ExtraPraemie1a { get; set; }

        public decimal ExtraPraemieAbs1OW { get; set; }

        public decimal ExtraPraemieAbs1HW { get; set; }

        public decimal ExtraPraemieAbs1aOW { get; set; }

        public decimal ExtraPraemieAbs1aHW { get; set; }

        public decimal ExtraPraemieAbs2OW { get; set; }

        public decimal ExtraPraemieAbs2HW { get; set; }

        public decimal ZRabattAbsVPK1OW { get; set; }

        public decimal ZRabattAbsVPK1HW { get; set; }

        /// <summary>
        /// The TeuZu group repeats as TeuZu, TeuZu2 and TeuZu3, each with its own ID, Mass ID, unit
        /// ints, weights and OW/HW amounts. Each Mass ID string has its own Masseinheiten
        /// navigation below, which is not kept in step with it.
        /// </summary>
        public string TeuZuID { get; set; }

        public int TeuZuMengenEinheit { get; set; }

        public string EKLfsBewTeuZuMassID { get; set; }

        public double TeuZuEinzelGewicht { get; set; }

        public double TeuZuGesamtGewicht { get; set; }

        public int TeuZuGewichtEinheit { get; set; }

        public decimal TeuZuEinzelPreisOW { get; set; }

        public decimal TeuZuEinzelPreisHW { get; set; }

        public decimal TeuZuDiffGesamtOW { get; set; }

        public decimal TeuZuDiffGesamtHW { get; set; }

        /// <summary>
        /// RscRepNummer is a long defaulting to 0, so an unset value reads as 0.
        /// </summary>
        public long RscRepNummer { get; set; }

        public DateTime? DatumOption1 { get; set; }

        public DateTime? DatumOption2 { get; set; }

        public DateTime? DatumOption3 { get; set; }

        public DateTime? DatumOption4 { get; set; }

        public DateTime? DatumOption5 { get; set; }

        /// <summary>
        /// Date ranges here and the later Abrechnung and Berechnung pairs are nullable and
        /// unchecked: a Bis earlier than its Von is accepted.
        /// </summary>
        public DateTime? AbgrenzDatumVon { get; set; }

        public DateTime? AbgrenzDatumBis { get; set; }



        public decimal TeuZuNotPreisHW { get; set; }

        public string PSPDetID { get; set; }


        public bool PreisAktSelZeilen { get; set; }

        public string RBestID { get; set; }

        public string RBestBewID { get; set; }

        public decimal TeuZu2DiffGesamtHW { get; set; }

        public decimal TeuZu2DiffGesamtOW { get; set; }

        public double TeuZu2EinzelGewicht { get; set; }

        public decimal TeuZu2EinzelPreisHW { get; set; }

        public decimal TeuZu2EinzelPreisOW { get; set; }

        public double TeuZu2GesamtGewicht { get; set; }

        public int TeuZu2GewichtEinheit { get; set; }

        public string EKLfsBewTeuZu2MassID { get; set; }

        public int TeuZu2MengenEinheit { get; set; }

        public decimal TeuZu2NotPreisHW { get; set; }

        public decimal TeuZu3DiffGesamtHW { get; set; }

        public decimal TeuZu3DiffGesamtOW { get; set; }

        public double TeuZu3EinzelGewicht { get; set; }

        public decimal TeuZu3EinzelPreisHW { get; set; }

        public decimal TeuZu3EinzelPreisOW { get; set; }

        public double TeuZu3GesamtGewicht { get; set; }

        public int TeuZu3GewichtEinheit { get; set; }

        public string EKLfsBewTeuZu3MassID { get; set; }

        public int TeuZu3MengenEinheit { get; set; }

        public decimal TeuZu3NotPreisHW { get; set; }

        public string TeuZuID2 { get; set; }

        public string TeuZuID3 { get; set; }

        /// <summary>
        /// ZeichnungAenderung is not touched when Zeichnung changes; both are set independently.
        /// </summary>
        public string Zeichnung { get; set; }

        public DateTime? ZeichnungAenderung { get; set; }



        /// <summary>
        /// HauptMatrixArtID has its own ArtikelDb navigation, separate from Artikel. The two may
        /// refer to different rows or both be null.
        /// </summary>
        public string HauptMatrixArtID { get; set; }

        public string ZustWareID { get; set; }

        public string LagerBewIDVKRetour { get; set; }

        public string VKLfsBewID { get; set; }

        public string VKRecBewID { get; set; }

        /// <summary>
        /// Option6 to Option10 continue the earlier slots with the same defaults: false, 0, null.
        /// </summary>
        public bool Option6 { get; set; }

        public bool Option7 { get; set; }

        public bool Option8 { get; set; }

        public bool Option9 { get; set; }

        public bool Option10 { get; set; }

        public decimal NumOption6 { get; set; }

        public decimal NumOption7 { get; set; }

        public decimal NumOption8 { get; set; }

        public decimal NumOption9 { get; set; }

        public decimal NumOption10 { get; set; }

        public string StrOption6 { get; set; }

        public string StrOption7 { get; set; }

        public string StrOption8 { get; set; }

        public string StrOption9 { get; set; }

        public string StrOption10 { get; set; }

        public DateTime? DatumOption6 { get; set; }

        public DateTime? DatumOption7 { get; set; }

        public DateTime? DatumOption8 { get; set; }

        public DateTime? DatumOption9 { get; set; }

        public DateTime? DatumOption10 { get; set; }

        public int DokumentArt { get; set; }

        public string ArtNumDetID { get; set; }

        public string SonderprID { get; set; }

        public string VKRecBewIDSonderpreis { get; set; }

        /// <summary>
        /// DokumentArt and Satztyp are plain ints. The header has its own DokumentArt, and nothing
        /// here keeps the two equal.
        /// </summary>
        public int Satztyp { get; set; }

        public bool WareNichtErh { get; set; }

        public string PrjID2 { get; set; }

        /// <summary>
        /// Laenge and Breite are integers, so 12.5 cannot be held as is and must be scaled or
        /// rounded before storing.
        /// </summary>
        public long Laenge { get; set; }

        public long Breite { get; set; }

        public string SonderPrBewIDEK { get; set; }

        /// <summary>
        /// Fakturiert is an int, not a bool, so values other than 0 and 1 fit. Changing it does not
        /// update the header's AnzahlBewFakturiert.
        /// </summary>
        public int Fakturiert { get; set; }



        public double ExtraPraemie1b { get; set; }

        public decimal ExtraPraemieAbs1bOW { get; set; }

        public decimal ExtraPraemieAbs1bHW { get; set; }

        public DateTime? Abrechnungsdatumvon { get; set; }

        public DateTime? AbrechnungDatumBis { get; set; }

        public DateTime? BerechnungVon{ get; set; }

        public DateTime? BerechnungBis { get; set; }

        public string ServiceKode { get; set; }



        /// <summary>
        /// SMVertraBewTagesPreis is bool? with three states (null, true, false), and the two int?
        /// fields can be null. SMvertrAktTyp and SMVertrAufteilAkt default to 0.
        /// </summary>
        public int SMvertrAktTyp { get; set; }
        public int SMVertrAufteilAkt { get; set; }
        public string SMVertrAufteilBemerk { get; set; }
        public bool? SMVertraBewTagesPreis { get; set; }
        public int? SMVertrBewPreisAnzeinh { get; set; }
        public int? SMVertrArtPerioden { get; set; }
        public bool ManuellErledigt { get; set; }
        public string SMVERTRAGIDSNSTATISTIK { get; set; }
        public double JahresPraemie2 { get; set; }



        #region Relations

        /// <summary>
        /// Navigations are virtual auto-properties. Each can be null even when an ID string is set,
        /// and assigning one updates no ID field.
        /// </summary>
        public virtual EKLieferscheineDb EKLieferscheine { get; set; }

        public virtual BestellungenDb Bestellungen { get; set; }

        public virtual BestellungenBewegungenDb BestellungenBewegungen { get; set; }

        public virtual ArtikelDb Artikel { get; set; }

        /// <summary>
        /// Six MasseinheitenDb navigations share one type, so only their names separate them.
        /// Setting Masseinheiten_MassIDVPK1 leaves MassIDVPK1 unchanged.
        /// </summary>
        public virtual MasseinheitenDb Masseinheiten_MassIDVPK1 { get; set; }

        public virtual MasseinheitenDb Masseinheiten_MassIDVPK2 { get; set; }

        public virtual MasseinheitenDb Masseinheiten { get; set; }

        public virtual MasseinheitenDb Masseinheiten_EKLfsBewTeuZuMassID { get; set; }

        public virtual MasseinheitenDb Masseinheiten_EKLfsBewTeuZu2MassID { get; set; }

        public virtual MasseinheitenDb Masseinheiten_EKLfsBewTeuZu3MassID { get; set; }

        public virtual ArtikelDb Artikel_HauptMatrixArtID { get; set; }
        #endregion
    }
}
