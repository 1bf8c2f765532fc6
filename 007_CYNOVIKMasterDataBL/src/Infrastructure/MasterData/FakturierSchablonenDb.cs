/*
 * Holds one row of an invoicing template for Entity Framework Core: a string ID and FirmaID, three
 * Bezeichnung texts, and a long list of string keys, int options and bool switches. Virtual
 * navigation properties lead to registers, depots, customers, suppliers, price keys, accounts,
 * cost levels, articles and another template. The class has only auto-properties and no logic, so
 * defaults, checks and relation mapping all come from the code that loads and saves it. Shared
 * code can handle it through the interfaces it lists, which cover the ID, company, description,
 * audit, counter and lock fields.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;
/// <summary>
/// The class declares nothing but properties, so whatever these interfaces require is met by the
/// properties below by name and type; renaming or retyping one such as Gesperrt, Inaktiv or
/// UpdateCnt can stop the class compiling.
/// </summary>
public class FakturierSchablonenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
	/// <summary>
	/// A new instance starts with ID null, and other rows refer to it only through this string.
	/// </summary>
	public string ID { get; set; }
	public string FirmaID { get; set; }
	public string Kode { get; set; }
	/// <summary>
	/// DokumentArt is a plain int with no enum behind it here, so this class checks no allowed
	/// values, and a new instance holds 0.
	/// </summary>
	public int DokumentArt { get; set; }
	public string Bezeichnung1 { get; set; }
	public string Bezeichnung2 { get; set; }
	public string Bezeichnung3 { get; set; }
	/// <summary>
	/// VkKasRegID has no navigation property in this class, unlike the Register_ navigations below
	/// whose names repeat VKLfsRegID, MwStRegID, AufRegID, KassRegID and LGRegID, so it can only be
	/// read as the raw key string.
	/// </summary>
	public string VkKasRegID { get; set; }
	public string VKLfsRegID { get; set; }
	public string MwStRegID { get; set; }
	public string AufRegID { get; set; }
	public string BuchSchabID { get; set; }
	public string VKTransportID { get; set; }
	public string DepotID { get; set; }
	public string GegenDepotID { get; set; }
	public string WerkID { get; set; }
	public string FraID { get; set; }
	public string VersMittelID { get; set; }
	public string VersArtID { get; set; }
	public string LiefID { get; set; }
	public string KunID { get; set; }
	public string LiefBedID { get; set; }
	/// <summary>
	/// From here the int options such as ProvisionsListe, LfsKomprimieren and PreisArt start at 0
	/// and the bool switches at false on a new instance, so an object built in code gets those
	/// values unless each one is set.
	/// </summary>
	public int ProvisionsListe { get; set; }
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
	public string DokWechselIDs { get; set; }
	public bool DetailVerkauf { get; set; }
	public bool AbfrageZone { get; set; }
	public string Statuszeile1 { get; set; }
	public string Statuszeile2 { get; set; }
	public string Statuszeile3 { get; set; }
	public string TxtID { get; set; }
	public string Bemerkung { get; set; }
	/// <summary>
	/// Gesperrt is a nullable date, while Inaktiv next to it is a plain bool, so only the lock can
	/// be left unset.
	/// </summary>
	public DateTime? Gesperrt { get; set; }
	public bool Inaktiv { get; set; }
	public string UpdateUser { get; set; }
	public string CreateUser { get; set; }
	/// <summary>
	/// UpdateCnt is a nullable long, so it is null on a new instance rather than 0.
	/// </summary>
	public long? UpdateCnt { get; set; }
	public DateTime? ModifyDate { get; set; }
	public DateTime? UpdateDate { get; set; }
	public DateTime? CreateDate { get; set; }
	public bool PreisEingabeInkl { get; set; }
	public string KorrSprID { get; set; }
	public int EKPreisSuche { get; set; }
	public string KassRegID { get; set; }
	public int Lagerbewegung { get; set; }
	public int Kontrolle0Mengen { get; set; }
	public int PreisNeusuche { get; set; }
	public string LadelisteLagerSchabID { get; set; }
	public string LadelisteGegenDepotID { get; set; }
	public bool PreisNurMitMenge { get; set; }
	public string VertrLabel { get; set; }
	public int KontrolleKomm { get; set; }
	public string Attribut { get; set; }
	public string EKSchabID { get; set; }
	public bool EKLfsAbfrage { get; set; }
	public string BestRegID { get; set; }
	public string LGRegID { get; set; }
	public int LeergutFuer { get; set; }
	public string EKPreisSchlID { get; set; }
	public bool KondominiumVorsteuer { get; set; }
	public bool InvDepots { get; set; }
	public bool KontrolleAngebote { get; set; }
	public string DokZustandID { get; set; }
	public string StGrpID { get; set; }
	public int NullPreisWarnung { get; set; }
	public bool MwStKodeManuellCheck { get; set; }
	public bool LeergutJeZeile { get; set; }
	public string StornoEKKontoID { get; set; }
	public string VerbrauchKontoID { get; set; }
	public int Gratisware { get; set; }
	public string MwStIDGratisware { get; set; }
	public string KontoIDGratisware { get; set; }
	public string KoaIDGratisware { get; set; }
	public string KoeIDGratisware { get; set; }
	public string VtsIDGratisware { get; set; }
	public string ZktrIDGratisware { get; set; }
	public string KunRechnTraegerIDGratisware { get; set; }
	public string ZahlungKontoIDGratisware { get; set; }
	public string VerbrauchKoeID { get; set; }
	public string VerbrauchBuchSchabID { get; set; }
	public string BereichID { get; set; }
	public string TransFilter { get; set; }
	public int VerwLadelistenPaket { get; set; }
	/// <summary>
	/// AnzahlAbgabestellen and MaxMengeJeAbgabestell are non-nullable longs, so an unset value
	/// reads as 0, not as missing.
	/// </summary>
	public long AnzahlAbgabestellen { get; set; }
	public long MaxMengeJeAbgabestell { get; set; }
	public string TipoDocumento { get; set; }
	/// <summary>
	/// PreisVorschlagProz is a string, not a number like most options here, so any arithmetic on it
	/// needs the text parsed first; the same holds for EKPreisVorschlagProz further down.
	/// </summary>
	public string PreisVorschlagProz { get; set; }
	public string BuchSchabIDFatturaPA { get; set; }
	public string PreisSchlIDMontage { get; set; }
	public bool Checklisten { get; set; }
	public string ChkID { get; set; }
	public bool MatrixEingabeDeakt { get; set; }
	public bool EKPreisUeberLiefProv { get; set; }
	public string PreisSchlIDPreisZuschlag1 { get; set; }
	public string PreisSchlIDPreisZuschlag2 { get; set; }
	public string PreisSchlIDPreisZuschlag3 { get; set; }
	public string LagerSchabIDPackmittel { get; set; }
	public int AufPreiseNeuBerechnen { get; set; }
	public int LLPreiseNeuBerechnen { get; set; }
	public int PrjRecTyp { get; set; }
	public int LeergutJe { get; set; }
	public string TransferDepotID { get; set; }
	public int LegDocArchTyp { get; set; }
	public bool StGrpAusRTVorschlagen { get; set; }
	public string OutlookAufgabBetref { get; set; }
	public string OutlookAufgabNotiz { get; set; }
	public int MwstEUAuslandUeber { get; set; }
	public string FakSchabAkontoArtID { get; set; }
	public string FakSchabAbzugAkontoArtID { get; set; }
	public string PreisvorschlProzMakro { get; set; }
	public string BuchSchabIDAusland { get; set; }
	public string FakSchabLegDocZFDefID4DocKey { get; set; }
	public string DocumentKind { get; set; }
	public string DocumentProperty { get; set; }
	public int XRecInvoiceType { get; set; }
	public string FakSchabIDGutschrift { get; set; }
	public string ZartIDGutschrift { get; set; }
	public bool NegBetGutschrift { get; set; }
	public bool KeineFidoKontrolle { get; set; }
	public string EKPreisVorschlagMakro { get; set; }
	public string EKPreisVorschlagProz { get; set; }
	public bool VerwaltungHonorarnote { get; set; }

	/// <summary>
	/// The navigations are virtual, which EF Core's lazy-loading and change-tracking proxies need
	/// so they can override them. Each one stays null until it is loaded eagerly, explicitly or
	/// through a proxy, so setting a key string does not fill it by itself.
	/// </summary>
	public virtual RegisterDb Register_VKLfsRegID { get; set; }
	public virtual RegisterDb Register_MwStRegID { get; set; }
	public virtual RegisterDb Register_AufRegID { get; set; }
	/// <summary>
	/// Depots carries no suffix, but three other DepotsDb navigations follow, so its name alone
	/// does not show whether it pairs with DepotID or another depot key; Kunden beside
	/// Kunden_KunRechnTraegerIDGratisware is in the same position.
	/// </summary>
	public virtual DepotsDb Depots { get; set; }
	public virtual DepotsDb Depots_GegenDepotID { get; set; }
	public virtual FraechterDb Fraechter { get; set; }
	public virtual VersandmittelDb Versandmittel { get; set; }
	public virtual VersandartenDb Versandarten { get; set; }
	public virtual LieferantenDb Lieferanten_LiefID { get; set; }
	public virtual KundenDb Kunden { get; set; }
	public virtual LieferbedingungenDb Lieferbedingungen { get; set; }
	public virtual RegisterDb Register_KassRegID { get; set; }
	public virtual LagerSchablonenDb LagerSchablonen_LadelisteLagerSchabID { get; set; }
	public virtual DepotsDb Depots_LadelisteGegenDepotID { get; set; }
	public virtual RegisterDb Register_LGRegID { get; set; }
	public virtual PreisSchluesselDb PreisSchluessel_EKPreisSchlID { get; set; }
	public virtual DokumenteZustaendeDb DokumenteZustaende { get; set; }
	public virtual SteuergruppenDb Steuergruppen { get; set; }
	public virtual KontenDb Konten_StornoEKKontoID { get; set; }
	public virtual KontenDb Konten_VerbrauchKontoID { get; set; }
	/// <summary>
	/// The Gratisware group has navigations for the MwSt, Koa, Koe, KunRechnTraeger and
	/// ZahlungKonto keys only, so KontoIDGratisware, VtsIDGratisware and ZktrIDGratisware can be
	/// read only as raw strings.
	/// </summary>
	public virtual MwStKodesDb MwStKodes_MwStIDGratisware { get; set; }
	public virtual KostenartenDb Kostenarten_KoaIDGratisware { get; set; }
	public virtual KostenebenenDb Kostenebenen_KoeIDGratisware { get; set; }
	public virtual KundenDb Kunden_KunRechnTraegerIDGratisware { get; set; }
	public virtual KontenDb Konten_ZahlungKontoIDGratisware { get; set; }
	public virtual KostenebenenDb Kostenebenen_VerbrauchKoeID { get; set; }
	public virtual PreisSchluesselDb PreisSchluessel_PreisSchlIDMontage { get; set; }
	public virtual PreisSchluesselDb PreisSchluessel_PreisSchlIDPreisZuschlag1 { get; set; }
	public virtual PreisSchluesselDb PreisSchluessel_PreisSchlIDPreisZuschlag2 { get; set; }
	public virtual PreisSchluesselDb PreisSchluessel_PreisSchlIDPreisZuschlag3 { get; set; }
	public virtual LagerSchablonenDb LagerSchablonen_LagerSchabIDPackmittel { get; set; }
	public virtual DepotsDb Depots_TransferDepotID { get; set; }
	public virtual ArtikelDb Artikel_FakSchabAkontoArtID { get; set; }
	public virtual ArtikelDb Artikel_FakSchabAbzugAkontoArtID { get; set; }
	public virtual ZusatzFelderDefDb ZusatzFelderDef_FakSchabLegDocZFDefID4DocKey { get; set; }
	/// <summary>
	/// This navigation points back to FakturierSchablonenDb, so a template can refer to another
	/// template or to itself, and code that follows it repeatedly can run in a loop.
	/// </summary>
	public virtual FakturierSchablonenDb FakturierSchablonen_FakSchabIDGutschrift { get; set; }
	public virtual ZahlungsartenDb Zahlungsarten_ZartIDGutschrift { get; set; }
}
