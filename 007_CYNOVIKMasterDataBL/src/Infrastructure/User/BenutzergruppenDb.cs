/*
 * Plain entity row for one user group, with a code, three descriptions, password rules, end dates,
 * integer settings and flags. Every value-type member is nullable, so a row read from the database
 * may leave any of them unset. No navigation leads back to the users.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.User;

/// <summary>
/// User group row of BENUTZERGRUPPEN; the columns are mapped in BenutzergruppenDbConfiguration.
/// </summary>
public class BenutzergruppenDb :
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string Kode { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public int? Typ { get; set; }
    /// <summary>
    /// Passwort is a nullable bool here, while Passwort on BenutzerDb is a string, so the two are
    /// not interchangeable.
    /// </summary>
    public bool? Passwort { get; set; }
    public int? PasswortZeit { get; set; }
    public DateTime? EndeZeit { get; set; }
    public string Pruefnr { get; set; }
    public string PruefnrProgramme { get; set; }
    public string PruefnrOption { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    /// <summary>
    /// These int? settings share names with the non-nullable ints on BenutzerDb; a null must be
    /// replaced, for example with ?? 0, before it is assigned to a user.
    /// </summary>
    public int? Spaltenwaehlbar { get; set; }
    public int? Makrofunktionen { get; set; }
    public int? AenderungsInfos { get; set; }
    public int? EinstGlobalSpeichern { get; set; }
    public int? EinstBenGrpSpeichern { get; set; }
    public int? EinstBenutzerSpeichern { get; set; }
    public int? EinstArbplatzSpeichern { get; set; }
    public bool? Protokoll { get; set; }
    public string EMail { get; set; }
    public int? Einstellungenwaehlbar { get; set; }
    public int? Jobsdefinierbar { get; set; }
    public bool? ProgammStarten { get; set; }
    public bool? Internet { get; set; }
    public bool? Terminalserver { get; set; }
    public int? PasswortLaenge { get; set; }
    public int? PasswortGueltigkeit { get; set; }
    public int? ExportFelder { get; set; }
    public string PasswortText1 { get; set; }
    public string PasswortText2 { get; set; }
    public string PasswortText3 { get; set; }
    public string EMailAlternativ { get; set; }
    /// <summary>
    /// EndeZeit2 is a second nullable date that is independent of EndeZeit.
    /// </summary>
    public DateTime? EndeZeit2 { get; set; }
    public string EinstSichtandBenBengrp { get; set; }
}
