/*
 * Holds one text row tied by string keys to customer, supplier, article, address, document and
 * other records. Many bool flags, such as Angebot, Lager, Anzeigen and Drucken, sit beside it, and
 * it has no methods or logic. Eight virtual navigations at the end point to related entities,
 * including DokumenteDb from this namespace, and only Artikel is declared non-nullable. It
 * implements the same four JalraRo interfaces as DokumenteDb, so code written against them handles
 * its ID, company, audit fields and UpdateCnt the same way.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class HinweiseDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify, 
	JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID, 
	JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt
{
	public string ID { get; set; } 

	public string KunID { get; set; } 

	public string LiefID { get; set; } 

	public string? LzusAdrID { get; set; } 

	public string ArtID { get; set; } 

	public int Position { get; set; } 

	public string? KzusAdrID { get; set; } 

	public string FirmaID { get; set; } 

	public string Text { get; set; } 

	public bool Angebot { get; set; } 

	/// <summary>
	/// Auftrag is bool? while the other flags are bool, so it has three states. A test like if
	/// (h.Auftrag) does not compile; h.Auftrag == true treats null as false.
	/// </summary>
	public bool? Auftrag { get; set; } 

	public bool Ladeliste { get; set; } 

	public bool Fakturierung { get; set; } 

	public bool Buchhaltung { get; set; } 

	public bool Bestellung { get; set; } 

	public bool Einkauf { get; set; } 

	public bool Lager { get; set; } 

	public bool Produktion { get; set; } 

	public bool Arbeitsauftrag { get; set; } 

	public bool Tourenplanung { get; set; } 

	public DateTime? CreateDate { get; set; } 

	public DateTime? UpdateDate { get; set; } 

	public DateTime? ModifyDate { get; set; } 

	public long? UpdateCnt { get; set; } 

	public string? CreateUser { get; set; } 

	public string? UpdateUser { get; set; } 

	public bool Info { get; set; } 

	public bool ServiceManagment { get; set; } 

	public string? KontoID { get; set; } 

	public bool Internet { get; set; } 

	public string? DokID { get; set; } 

	public string? AngBewID { get; set; } 

	/// <summary>
	/// AufBewID and KassBewID are non-nullable strings, while the other BewID fields are string?.
	/// Without initializers, all of them still start as null on a new instance.
	/// </summary>
	public string AufBewID { get; set; } 

	public string? VKLfsBewID { get; set; } 

	public string? VKRecBewID { get; set; } 

	public string KassBewID { get; set; } 

	public bool VKLieferscheine { get; set; } 

	public bool VKRechnungen { get; set; } 

	public bool Kassenbelege { get; set; } 

	public bool Anzeigen { get; set; } 

	public bool Drucken { get; set; } 

	public string? BestBewID { get; set; } 

	public string? EKLfsBewID { get; set; } 

	public string? EKRecBewID { get; set; } 

	public bool EKLieferscheine { get; set; } 

	public bool EKRechnungen { get; set; } 

	public string? Snid { get; set; } 

	public bool Vertrag { get; set; } 

	public bool PackStueck { get; set; } 

	public string? AnfBewID { get; set; } 

	public bool Anfrage { get; set; } 

	public bool Bestellvorschlag { get; set; } 

	public string? PrjID { get; set; } 

	public string? ProdID { get; set; } 

	public bool Projekt { get; set; } 

	public string? PSPVorlDetID { get; set; } 

	public string? PSPDetID { get; set; } 

	public string? VertrKunPrID { get; set; } 

	public bool VertrKunpr { get; set; } 

	public bool NurInRadix { get; set; } 

	public bool ProtectedIcp { get; set; } 

	public string? SMVertrID { get; set; } 

	public string? KlaDefID { get; set; } 

	public string? KlaID { get; set; } 

	public bool MobileWarehouse { get; set; } 

	/// <summary>
	/// Each navigation is null until the related row is loaded or assigned, and EF Core
	/// lazy-loading proxies can override these virtual members when they are enabled.
	/// </summary>
	public virtual KundenDb? Kunden { get; set; } 

	/// <summary>
	/// Artikel is the only navigation declared without ?, alongside a non-nullable ArtID. Having no
	/// initializer, it is still null on a new instance until EF Core loads it or code assigns it.
	/// </summary>
	public virtual ArtikelDb Artikel { get; set; } 

	public virtual KundenZusatzAdressenDb? KundenZusatzAdressen { get; set; } 

	public virtual DokumenteDb? Dokumente { get; set; } 

	public virtual SeriennummernDb? Seriennummern { get; set; } 

	public virtual SMVertraegeDb? SMVertraege { get; set; } 

	public virtual KlassifizierungsDefDb? KlassifizierungsDef { get; set; } 

	public virtual KlassifizierungenDb? Klassifizierungen { get; set; } 
}
