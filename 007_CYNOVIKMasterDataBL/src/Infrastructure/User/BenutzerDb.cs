/*
 * Plain entity row for one user, holding login data, validity dates, integer settings and key
 * material as stored strings. It has no logic, so this class hashes, checks and encrypts nothing.
 * Its only navigation is to the user group.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.User;

/// <summary>
/// User row of BENUTZER; the columns are mapped in BenutzerDbConfiguration.
/// </summary>
public class BenutzerDb :
    IEntityWithCreateUpdateModify,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string BenGrpID { get; set; }
    public string Kode { get; set; }
    public string Bezeichnung { get; set; }
    public string PruefNrPasswort { get; set; }
    public string PruefNrGruppe { get; set; }
    public string SprID { get; set; }
    public DateTime? DatumVon { get; set; }
    public DateTime? DatumBis { get; set; }
    public bool Gruppe { get; set; }
    /// <summary>
    /// Gesperrt is a nullable date, not a bool; its two states are null and a stored date.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    /// <summary>
    /// Inaktiv is the only nullable bool here, so code that reads it has three cases: true, false
    /// and null.
    /// </summary>
    public bool? Inaktiv { get; set; }
    public bool OSLogin { get; set; }
    public string EMail { get; set; }
    public string Passwort { get; set; }
    /// <summary>
    /// Starts at 0 on a new instance; the class itself never raises or resets it.
    /// </summary>
    public int PasswortFehlerAnzahl { get; set; }
    public DateTime? LoginZeit { get; set; }
    public DateTime? BenPasswortGueltigBis { get; set; }
    public string KodeAlias { get; set; }
    public string RegEinstID { get; set; }
    public string AnmeldLimitierungen { get; set; }
    public DateTime? PasswortModified { get; set; }
    public DateTime? PasswortModifiedExternal { get; set; }
    public DateTime? RadixLoginZeit { get; set; }
    public DateTime? KundenUserDatumBestaetigt { get; set; }
    /// <summary>
    /// These settings are non-nullable ints here, while the members with the same names on
    /// BenutzergruppenDb are int?, so copying them from a group needs a value for the null case.
    /// </summary>
    public int Einstellungenwaehlbar { get; set; }
    public int Jobsdefinierbar { get; set; }
    public int Spaltenwaehlbar { get; set; }
    public int Makrofunktionen { get; set; }
    public int ExportFelder { get; set; }
    public int AenderungsInfos { get; set; }
    public int EinstGlobalSpeichern { get; set; }
    public int EinstBenGrpSpeichern { get; set; }
    public int EinstBenutzerSpeichern { get; set; }
    public int EinstArbplatzSpeichern { get; set; }
    public string EinstSichtandBenBengrp { get; set; }
    public bool VaultPasswortAendern { get; set; }
    /// <summary>
    /// The key and salt columns are plain strings; the class stores whatever text it is given,
    /// without any transformation.
    /// </summary>
    public string PublicKey { get; set; }
    public string EncryptedPrivateKey { get; set; }
    public string EncryptedVaultMasterKey { get; set; }
    public string MasterPasswordKey { get; set; }
    public string MasterPasswordSalt { get; set; }
    public virtual BenutzergruppenDb Benutzergruppen { get; set; }
}
