/*
 * Record of one document state with code, three labels, status, blocking and inactivity markers,
 * audit fields and a set of independent boolean switches, plus an int sort position. No logic is
 * present, so every combination of values can be stored.
 */
using System;
using System.Security;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.Production;

public class DokumenteZustaendeDb: IEntityWithID, IEntityWithFirmaID, IEntityWithCreateUpdateModify, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt, IEntityWithBezeichnung123
{
	public string ID { get; set; }

public string FirmaID { get; set; }

public string Kode { get; set; }

public string Bezeichnung1 { get; set; }

public string Bezeichnung2 { get; set; }

public string Bezeichnung3 { get; set; }

/// <summary>
/// A plain int with no enum; any value is accepted.
/// </summary>
public int Status { get; set; }

public string Bemerkung { get; set; }

/// <summary>
/// Gesperrt is a nullable timestamp and Inaktiv a separate bool; nothing here derives one from the
/// other.
/// </summary>
public DateTime? Gesperrt { get; set; }

public bool Inaktiv { get; set; }

public DateTime? CreateDate { get; set; }

public DateTime? UpdateDate { get; set; }

public DateTime? ModifyDate { get; set; }

public long? UpdateCnt { get; set; }

public string CreateUser { get; set; }

public string UpdateUser { get; set; }

/// <summary>
/// Independent flags from here down to Vertrag; several or none may be true at once.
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

public int Farbe { get; set; }

public bool TourenPlanung { get; set; }

public bool Anfrage { get; set; }

public bool AnfrageBewegung { get; set; }

public string OutTKatID { get; set; }

public bool Vertrag { get; set; }

/// <summary>
/// Defaults to 0, so new rows tie unless a value is assigned; nothing here breaks ties.
/// </summary>
public int Reihenfolge { get; set; }


}
