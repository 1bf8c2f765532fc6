/*
 * Maps the FakturierSchablonen table: one row per company and Kode, each a set of references to
 * other master data and of int and bool switches. Most columns are string IDs of registers,
 * accounts, depots, price keys, booking templates and similar rows. FirmaID, Kode and eighteen
 * further ID columns are required. The navigation properties at the end reach some of those rows,
 * including DokumenteZustaendeDb and another FakturierSchablonenDb row.
 * FakturierSchablonenAlternativDb points back to this type twice.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    /// <summary>
    /// Fakturierschablone 
    /// </summary>
    [Table("FakturierSchablonen")]
    public class FakturierSchablonenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify,
        IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt,
        IEntityWithRadixInaktivGesperrt
    {

        [Key] // Primary Key
        [StringLength(40)]
        public string ID { get; set; }

        /// <summary>
        /// FirmaID and Kode (Order 1) form the unique index IX_FakturierSchablonenFirmaKode. A Kode
        /// can occur only once per company, while two companies may reuse the same Kode.
        /// </summary>
        [Required]
        [Index(IsUnique = true, Name = "IX_FakturierSchablonenFirmaKode")]
        [StringLength(40)]
        public string FirmaID { get; set; }


        [Required]
        [Index(IsUnique = true, Name = "IX_FakturierSchablonenFirmaKode", Order = 1)]
        [StringLength(40)]
        public string Kode { get; set; }

        /// <summary>
        /// DokumentArt is non-nullable and reads 0 on a new instance, like the other int switches
        /// below (ProvisionsListe, LfsKomprimieren, PreisArt, Lagerbewegung and so on). The codes
        /// these switches take are not listed in this class.
        /// </summary>
        public int DokumentArt { get; set; }

        [StringLength(255)]
        public string Bezeichnung1 { get; set; }


        [StringLength(255)]
        public string Bezeichnung2 { get; set; }


        [StringLength(255)]
        public string Bezeichnung3 { get; set; }


        /// <summary>
        /// Every ID from here to LiefBedID is Required, so its column is not nullable. A new
        /// instance holds null in each of them, and a save with any of them still null fails.
        /// VkKasRegID is required, while the similarly named KassRegID further down is optional.
        /// Only KassRegID has a navigation, Register_KassRegID.
        /// </summary>
        [Required]
        [StringLength(40)]
        public string VkKasRegID { get; set; }


        /// <summary>
        /// Registrierlogik für Lfs Zählung
        /// </summary>
        [Required]
        [StringLength(40)]
        public string VKLfsRegID { get; set; }


        [Required]
        [StringLength(40)]
        public string MwStRegID { get; set; }


        /// <summary>
        /// Registrierlogik für Auftrag Zählung
        /// </summary>
        [Required]
        [StringLength(40)]
        public string AufRegID { get; set; }


        /// <summary>
        /// BuchSchabID is required. Its siblings VerbrauchBuchSchabID, BuchSchabIDFatturaPA and
        /// BuchSchabIDAusland further down are optional. None of these four has a navigation
        /// property in this class.
        /// </summary>
        [Required]
        [StringLength(40)]
        public string BuchSchabID { get; set; }


        [Required]
        [StringLength(40)]
        public string VKTransportID { get; set; }


        /// <summary>
        /// DepotID and GegenDepotID are separate required columns. Nothing here forces them to
        /// differ, and neither has a navigation. TransferDepotID and LadelisteGegenDepotID below
        /// are optional.
        /// </summary>
        [Required]
        [StringLength(40)]
        public string DepotID { get; set; }


        [Required]
        [StringLength(40)]
        public string GegenDepotID { get; set; }

        [Required]
        [StringLength(40)]
        public string WerkID { get; set; }

        [Required]
        [StringLength(40)]
        public string FraID { get; set; }

        [Required]
        [StringLength(40)]
        public string VersMittelID { get; set; }

        [Required]
        [StringLength(40)]
        public string VersArtID { get; set; }

        [Required]
        [StringLength(40)]
        public string LiefID { get; set; }

        [Required]
        [StringLength(40)]
        public string KunID { get; set; }

        [Required]
        [StringLength(40)]
        public string LiefBedID { get; set; }

        public int ProvisionsListe { get; set; }

        /// <summary>
        /// The Auto flags and Gesamtpreis are independent bools, all false on a new instance.
        /// </summary>
        public bool AutoMenge { get; set; }


        public bool AutoLieferDatum { get; set; }


        public bool AutoKolli { get; set; }


        public bool AutoGewicht { get; set; }


        public bool AutoVolumen { get; set; }


        public bool Gesamtpreis { get; set; }

        public int LfsKomprimieren { get; set; }


        public int EtikettenDrucken { get; set; }


        public int PreisVorschlag { get; set; }


        public int PreisArt { get; set; }

        public bool VerwRestposten { get; set; }


        public int Restposten { get; set; }


        public int NichtLieferbar { get; set; }


        /// <summary>
        /// DokWechselIDs is one string column capped at 255 characters, and no separator or format
        /// for its content is defined here.
        /// </summary>
        [StringLength(255)]
        public string DokWechselIDs { get; set; }


        public bool DetailVerkauf { get; set; }


        public bool AbfrageZone { get; set; }


        [StringLength(255)]
        public string Statuszeile1 { get; set; }


        [StringLength(255)]
        public string Statuszeile2 { get; set; }


        [StringLength(255)]
        public string Statuszeile3 { get; set; }


        /// <summary>
        /// TxtID is capped at 255 characters rather than the 40 used by the other ID columns.
        /// </summary>
        [StringLength(255)]
        public string TxtID { get; set; }


        [StringLength(255)]
        public string Bemerkung { get; set; }

        /// <summary>
        /// Gesperrt defaults to null and Inaktiv to false on a new row.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }

        [StringLength(255)]
        public string UpdateUser { get; set; }
        [StringLength(255)]
        public string CreateUser { get; set; }
        public long? UpdateCnt { get; set; }
        public DateTime? ModifyDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? CreateDate { get; set; }

        public bool PreisEingabeInkl { get; set; }


        [StringLength(40)]

        public string KorrSprID { get; set; }


        public int EKPreisSuche { get; set; }


        [StringLength(40)]

        public string KassRegID { get; set; }


        public int Lagerbewegung { get; set; }


        public int Kontrolle0Mengen { get; set; }


        public int PreisNeusuche { get; set; }

        /// <summary>
        /// LadelisteLagerSchabID is reached through LagerSchablonen_LadelisteLagerSchabID.
        /// LagerSchabIDPackmittel further down is a second, separate link to LagerSchablonenDb.
        /// </summary>
        [StringLength(40)]

        public string LadelisteLagerSchabID { get; set; }


        [StringLength(40)]

        public string LadelisteGegenDepotID { get; set; }


        public bool PreisNurMitMenge { get; set; }


        [StringLength(20)]
        public string VertrLabel { get; set; }

        public int KontrolleKomm { get; set; }


        [StringLength(255)]
        public string Attribut { get; set; }


        [StringLength(40)]

        public string EKSchabID { get; set; }


        public bool EKLfsAbfrage { get; set; }

        /// <summary>
        /// Defaultbestellregister
        /// </summary>
        [Required]
        [StringLength(40)]
        public string BestRegID { get; set; }


        /// <summary>
        /// VKLfsRegID, MwStRegID, AufRegID, KassRegID and LGRegID are the five register columns
        /// with a RegisterDb navigation. VkKasRegID and BestRegID have none.
        /// </summary>
        [Required]
        [StringLength(40)]
        public string LGRegID { get; set; }


        public int LeergutFuer { get; set; }


        /// <summary>
        /// EKPreisSchlID is the only required price key column. PreisSchlIDMontage and
        /// PreisSchlIDPreisZuschlag1 to 3 below may stay null.
        /// </summary>
        [Required]
        [StringLength(40)]

        public string EKPreisSchlID { get; set; }

        public bool KondominiumVorsteuer { get; set; }


        public bool InvDepots { get; set; }


        public bool KontrolleAngebote { get; set; }


        /// <summary>
        /// Vorlage für Belegzustände
        /// </summary>
        [StringLength(40)]

        public string DokZustandID { get; set; }


        [StringLength(40)]

        public string StGrpID { get; set; }


        public int NullPreisWarnung { get; set; }

        public bool MwStKodeManuellCheck { get; set; }


        public bool LeergutJeZeile { get; set; }

        /// <summary>
        /// Konto für Storno-Einkaufsdokument
        /// </summary>
        [StringLength(40)]

        public string StornoEKKontoID { get; set; }


        [StringLength(40)]
        public string VerbrauchKontoID { get; set; }


        /// <summary>
        /// Gratisware is an int switch followed by eight optional Gratisware ID columns. Five of
        /// them have navigations below, while KontoIDGratisware, KoaIDGratisware and
        /// VtsIDGratisware do not.
        /// </summary>
        public int Gratisware { get; set; }

        

        [StringLength(40)]
        public string MwStIDGratisware { get; set; }

        [StringLength(40)]
        public string KontoIDGratisware { get; set; }

        [StringLength(40)]
        public string KoaIDGratisware { get; set; }

        [StringLength(40)]

        public string KoeIDGratisware { get; set; }

        [StringLength(40)]

        public string VtsIDGratisware { get; set; }

        [StringLength(40)]

        public string ZktrIDGratisware { get; set; }

        [StringLength(40)]

        public string KunRechnTraegerIDGratisware { get; set; }

        [StringLength(40)]

        public string ZahlungKontoIDGratisware { get; set; }


        [StringLength(40)]
        public string VerbrauchKoeID { get; set; }


        [StringLength(40)]
        public string VerbrauchBuchSchabID { get; set; }


        [StringLength(40)]

        public string BereichID { get; set; }


        /// <summary>
        /// Filter in Transportübersicht
        /// </summary>
        [StringLength(255)]
        public string TransFilter { get; set; }


        public int VerwLadelistenPaket { get; set; }

        /// <summary>
        /// AnzahlAbgabestellen and MaxMengeJeAbgabestell are non-nullable longs, 0 on a new row.
        /// </summary>
        public long AnzahlAbgabestellen { get; set; }

        public long MaxMengeJeAbgabestell { get; set; }

        [StringLength(255)]
        public string TipoDocumento { get; set; }

        /// <summary>
        /// PreisVorschlagProz is stored as text of up to 40 characters, not as a number.
        /// EKPreisVorschlagProz further down is likewise text, capped at 255.
        /// </summary>
        [StringLength(40)]
        public string PreisVorschlagProz { get; set; }

        [StringLength(40)]
        public string BuchSchabIDFatturaPA { get; set; }

        /// <summary>
        /// PreisSchlIDMontage has no StringLength, and neither does ChkID below, so their length is
        /// not capped by this mapping.
        /// </summary>
        public string PreisSchlIDMontage { get; set; }
        /// <summary>
        /// Checklisten beim AA aktiv
        /// </summary>
        public bool Checklisten { get; set; }

        public string ChkID { get; set; }

        public bool MatrixEingabeDeakt { get; set; }

        public bool EKPreisUeberLiefProv { get; set; }

        /// <summary>
        /// Preissuche Preiszuschlag Kolli
        /// </summary>
        [StringLength(40)]
        public string PreisSchlIDPreisZuschlag1 { get; set; }

        /// <summary>
        /// Preissuche Preiszuschlag Transport
        /// </summary>
        [StringLength(40)]
        public string PreisSchlIDPreisZuschlag2 { get; set; }

        /// <summary>
        /// Preissuche Preiszuschlag Option 1
        /// </summary>
        [StringLength(40)]
        public string PreisSchlIDPreisZuschlag3 { get; set; }

        [StringLength(40)]
        public string LagerSchabIDPackmittel { get; set; }

        public int AufPreiseNeuBerechnen { get; set; }

        public int LLPreiseNeuBerechnen { get; set; }

        public int PrjRecTyp { get; set; }

        public int LeergutJe { get; set; }

        [StringLength(40)]

        public string TransferDepotID { get; set; }

        public int LegDocArchTyp { get; set; }

        public bool StGrpAusRTVorschlagen { get; set; }

        [StringLength(255)]
        public string OutlookAufgabBetref { get; set; }

        [StringLength(255)]
        public string OutlookAufgabNotiz { get; set; }

        public int MwstEUAuslandUeber { get; set; }

        /// <summary>
        /// FakSchabAkontoArtID and FakSchabAbzugAkontoArtID each have their own ArtikelDb
        /// navigation, Artikel_FakSchabAkontoArtID and Artikel_FakSchabAbzugAkontoArtID.
        /// </summary>
        [StringLength(40)]

        public string FakSchabAkontoArtID { get; set; }

        [StringLength(40)]

        public string FakSchabAbzugAkontoArtID { get; set; }

        [StringLength(40)]

        public string PreisvorschlProzMakro { get; set; }

        [StringLength(40)]

        public string BuchSchabIDAusland { get; set; }

        [StringLength(40)]

        public string FakSchabLegDocZFDefID4DocKey { get; set; }

        [StringLength(255)]
        public string DocumentKind { get; set; }

        [StringLength(255)]
        public string DocumentProperty { get; set; }

        public int XRecInvoiceType { get; set; }

        /// <summary>
        /// FakSchabIDGutschrift refers to another row of this same table through
        /// FakturierSchablonen_FakSchabIDGutschrift. ZartIDGutschrift is reached through
        /// Zahlungsarten_ZartIDGutschrift.
        /// </summary>
        [StringLength(40)]
        public string FakSchabIDGutschrift { get; set; }

        [StringLength(40)]
        public string ZartIDGutschrift { get; set; }

        public bool NegBetGutschrift { get; set; }

        public bool KeineFidoKontrolle { get; set; }

        /// <summary>
        /// EKPreisVorschlagMakro is capped at 255 characters, while PreisvorschlProzMakro above is
        /// capped at 40.
        /// </summary>
        [StringLength(255)]
        public string EKPreisVorschlagMakro { get; set; }

        [StringLength(255)]
        public string EKPreisVorschlagProz { get; set; }

        // Navigation Properties

        public virtual RegisterDb Register_VKLfsRegID { get; set; }
        /// <summary>
        /// No navigation property in this class carries a ForeignKey attribute. The part after the
        /// underscore repeats the name of an ID property of this class, as in Register_MwStRegID
        /// and MwStRegID.
        /// </summary>
        public virtual RegisterDb Register_MwStRegID { get; set; }
        public virtual RegisterDb Register_AufRegID { get; set; }
        /// <summary>
        /// VKTransportgruende, Kunden and DokumenteZustaende have no suffix, so their names alone
        /// do not show which ID column they go with.
        /// </summary>
        public virtual VKTransportgruendeDb VKTransportgruende { get; set; }
        public virtual KundenDb Kunden { get; set; }
        public virtual RegisterDb Register_KassRegID { get; set; }
        public virtual LagerSchablonenDb LagerSchablonen_LadelisteLagerSchabID { get; set; }
        public virtual RegisterDb Register_LGRegID { get; set; }
        public virtual DokumenteZustaendeDb DokumenteZustaende { get; set; }
        /// <summary>
        /// Three navigations target KontenDb: StornoEKKontoID, VerbrauchKontoID and
        /// ZahlungKontoIDGratisware.
        /// </summary>
        public virtual KontenDb Konten_StornoEKKontoID { get; set; }
        public virtual KontenDb Konten_VerbrauchKontoID { get; set; }
        public virtual MwStKodesDb MwStKodes_MwStIDGratisware { get; set; }
        public virtual KostenebenenDb Kostenebenen_KoeIDGratisware { get; set; }
        public virtual ZusatzkostentraegerDb Zusatzkostentraeger_ZktrIDGratisware { get; set; }
        public virtual KundenDb Kunden_KunRechnTraegerIDGratisware { get; set; }
        public virtual KontenDb Konten_ZahlungKontoIDGratisware { get; set; }
        public virtual KostenebenenDb Kostenebenen_VerbrauchKoeID { get; set; }
        public virtual LagerSchablonenDb LagerSchablonen_LagerSchabIDPackmittel { get; set; }
        public virtual ArtikelDb Artikel_FakSchabAkontoArtID { get; set; }
        public virtual ArtikelDb Artikel_FakSchabAbzugAkontoArtID { get; set; }
        /// <summary>
        /// This navigation targets FakturierSchablonenDb itself, so one row can reach another row
        /// of the same table.
        /// </summary>
        public virtual FakturierSchablonenDb FakturierSchablonen_FakSchabIDGutschrift { get; set; }
        public virtual ZahlungsartenDb Zahlungsarten_ZartIDGutschrift { get; set; }
    }
}
