using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

/// <summary>
/// Entity model representing users in the Radix/CYNOVIK system.
/// Contains user authentication, personal information, permissions, and security settings.
/// Maps to BENUTZER table in Oracle database.
/// </summary>
[DbTable("BENUTZER")]
public class BenutzerDb : 
    IEntityWithCreateUpdateModify,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    #region interface IEntityWithID

    /// <summary>
    /// Primary key of BENUTZER, which BenutzerGruppe and other tables reference through BEN_ID.
    /// </summary>
    [DbColumn("BEN_ID")]
    public string ID { get; set; } = null!;

    #endregion interface IEntityWithID
    
    #region interface IEntityWithCreateUpdateUser

    /// <summary>
    /// The create, update and modify columns follow one naming scheme per table prefix, so each
    /// mapping must name its own BEN_ column.
    /// </summary>
    [DbColumn("BEN_CRDATE")]
    public DateTime? CreateDate { get; set; }

    [DbColumn("BEN_CRUSER")]
    public string? CreateUser { get; set; }

    /// <summary>
    /// UpdateDate and ModifyDate are separate columns; ModifyDate is mapped on its own and is not
    /// an alias for UpdateDate.
    /// </summary>
    [DbColumn("BEN_UPDATE")]
    public DateTime? UpdateDate { get; set; }

    [DbColumn("BEN_UPUSER")]
    public string? UpdateUser { get; set; }

    [DbColumn("BEN_MODIFY")]
    public DateTime? ModifyDate { get; set; }
    #endregion interface IEntityWithCreateUpdateUser

    #region interface IEntityWithCreateUpdateModify

    /// <summary>
    /// Update counter kept as a nullable long, so rows written before the counter existed may hold
    /// null.
    /// </summary>
    [DbColumn("BEN_UPDCNT")]
    public long? UpdateCnt { get; set; }

    #endregion interface IEntityWithCreateUpdateModify
    
    #region core identification fields
    
    /// <summary>
    /// Foreign key to benutzer group (BenutzerGruppe).
    /// </summary>
    [DbColumn("BEN_BEGR")]
    public string BenGrpID { get; set; } = null!;
    
    /// <summary>
    /// User code - unique login identifier.
    /// </summary>
    [DbColumn("BEN_KODE")]
    public string Kode { get; set; } = null!;
    
    /// <summary>
    /// User full name or description.
    /// </summary>
    [DbColumn("BEN_BEZEICHNUNG")]
    public string Bezeichnung { get; set; } = null!;
    
    #endregion core identification fields
    
    #region password and security fields
    
    /// <summary>
    /// Password test number for password validation.
    /// </summary>
    [DbColumn("BEN_PRUEFNR_PASSWORT")]
    public string PruefNrPasswort { get; set; } = null!;
    
    /// <summary>
    /// Group test number for group validation.
    /// </summary>
    [DbColumn("BEN_PRUEFNR_GRUPPE")]
    public string PruefNrGruppe { get; set; } = null!;
    
    /// <summary>
    /// Encrypted user password.
    /// </summary>
    [DbColumn("BEN_PASSWORT")]
    public string Passwort { get; set; } = null!;
    
    /// <summary>
    /// Count of consecutive password failures.
    /// </summary>
    [DbColumn("BEN_PASSWORT_FEHLER_ANZ")]
    public int PasswortFehlerAnzahl { get; set; }

    /// <summary>
    /// Password expiration date. Null = password never expires.
    /// </summary>
    [DbColumn("BEN_PASSWORT_GUELTIG_BIS")]
    public DateTime? BenPasswortGueltigBis { get; set; }
    
    /// <summary>
    /// Date when password was last modified.
    /// </summary>
    [DbColumn("BEN_PASSWORT_MOD")]
    public DateTime? PasswortModified { get; set; }

    /// <summary>
    /// Date when external password was last modified.
    /// </summary>
    [DbColumn("BEN_PASSWORT_MOD_EXTERNAL")]
    public DateTime? PasswortModifiedExternal { get; set; }
    
    #endregion password and security fields
    
    #region login and access control fields
    
    /// <summary>
    /// Gruppe für den einloggenden Benutzer muß an der Prüfnummer erkennbar sein.
    /// </summary>
    [DbColumn("BEN_GRUPPE")]
    public bool Gruppe { get; set; }

    /// <summary>
    /// Timestamp when user was locked (blocked).
    /// </summary>
    [DbColumn("BEN_GESPERRT")]
    public DateTime? Gesperrt { get; set; }
    
    /// <summary>
    /// Indicates whether user is disabled/inactive.
    /// </summary>
    [DbColumn("BEN_NICHT_AKTIV")]
    public bool? Inaktiv { get; set; }

    /// <summary>
    /// Indicates if user should use OS-level login via authentication.
    /// </summary>
    [DbColumn("BEN_OSLOGIN")]
    public bool OSLogin { get; set; }

    /// <summary>
    /// User's email address.
    /// </summary>
    [DbColumn("BEN_EMAIL")]
    public string? EMail { get; set; }

    /// <summary>
    /// Last login time for validity checking.
    /// </summary>
    [DbColumn("BEN_LOGIN_ZEIT")]
    public DateTime? LoginZeit { get; set; }
    
    /// <summary>
    /// JSON string defining login limitations or access methods.
    /// </summary>
    [DbColumn("BEN_ANMELD_LIMITIERUNGEN")]
    public string? AnmeldLimitierungen { get; set; }

    /// <summary>
    /// Last login timestamp for this specific user.
    /// </summary>
    [DbColumn("RADIX_LOGIN_ZEIT")]
    public DateTime? RadixLoginZeit { get; set; }

    /// <summary>
    /// Date when customer user was confirmed by supplier. Null = customer workflow not applicable.
    /// </summary>
    [DbColumn("BEN_KUNDENUSER_DATUM_BESTAETIGT")]
    public DateTime? KundenUserDatumBestaetigt { get; set; }
    
    #endregion login and access control fields
    
    #region user preferences and alias fields
    
    /// <summary>
    /// Short alias or abbreviated code for faster UI entry.
    /// </summary>
    [DbColumn("BEN_KODE_ALIAS")]
    public string? KodeAlias { get; set; }

    /// <summary>
    /// Reference to registration settings configuration.
    /// </summary>
    [DbColumn("BEN_REGEINST_ID")]
    public string? RegEinstID { get; set; }
    
    /// <summary>
    /// Language ID or code used by this user.
    /// </summary>
    [DbColumn("BEN_SPR")]
    public string? SprID { get; set; }

    /// <summary>
    /// Note the crossed names: DatumVon maps to BEN_NACH_BEGRENZUNG and DatumBis to
    /// BEN_VOR_BEGRENZUNG; keep the pairing when renaming either side.
    /// </summary>
    [DbColumn("BEN_NACH_BEGRENZUNG")]
    public DateTime? DatumVon { get; set; }

    /// <summary>
    /// Both limits are nullable, so a null value leaves that end of the period unbounded in this
    /// model.
    /// </summary>
    [DbColumn("BEN_VOR_BEGRENZUNG")]
    public DateTime? DatumBis { get; set; }

    #endregion user preferences and alias fields

    #region settings and permissions fields

    /// <summary>
    /// User settings selection permission flags.
    /// </summary>
    [DbColumn("BEN_EINSTWAEHLBAR")]
    public int Einstellungenwaehlbar { get; set; }

    /// <summary>
    /// Job definition permission flags.
    /// </summary>
    [DbColumn("BEN_JOBSDEFINIERBAR")]
    public int Jobsdefinierbar { get; set; }

    /// <summary>
    /// Column selection permission flags.
    /// </summary>
    [DbColumn("BEN_SPALTENWAEHLBAR")]
    public int Spaltenwaehlbar { get; set; }

    /// <summary>
    /// Macro function permission flags.
    /// </summary>
    [DbColumn("BEN_MAKROFUNKTIONEN")]
    public int Makrofunktionen { get; set; }

    /// <summary>
    /// Export field permission flags.
    /// </summary>
    [DbColumn("BEN_EXPORT_FELDER")]
    public int ExportFelder { get; set; }

    /// <summary>
    /// Change information display flags.
    /// </summary>
    [DbColumn("BEN_AENDERUNGSINFOS")]
    public int AenderungsInfos { get; set; }

    /// <summary>
    /// Global settings save permission to BENGRP_EINST.
    /// </summary>
    [DbColumn("BEN_EINSTGLOBALSPEICHERN")]
    public int EinstGlobalSpeichern { get; set; }

    /// <summary>
    /// Benutzergruppe settings save permission to BENGRP_EINST.
    /// </summary>
    [DbColumn("BEN_EINSTBENGRPSPEICHERN")]
    public int EinstBenGrpSpeichern { get; set; }

    /// <summary>
    /// User settings save permission to BENUTZER_EINST.
    /// </summary>
    [DbColumn("BEN_EINSTBENUTZERSPEICHERN")]
    public int EinstBenutzerSpeichern { get; set; }

    /// <summary>
    /// Workstation settings save permission to ARBPLATZ_EINST.
    /// </summary>
    [DbColumn("BEN_EINSTARBPLATZSPEICHERN")]
    public int EinstArbplatzSpeichern { get; set; }

    /// <summary>
    /// User permission for view configuration authority.
    /// </summary>
    [DbColumn("BEN_EINST_SICHTANDBEN_BENGRP")]
    public string? EinstSichtandBenBengrp { get; set; }
    
    #endregion settings and permissions fields

    #region vault password and encryption fields

    /// <summary>
    /// This flag sits beside the key columns below; the key, salt and encrypted values are stored
    /// as strings and must keep their stored encoding when copied between rows.
    /// </summary>
    [DbColumn("RADIX_VAULT_PASSWORTAENDERN")]
    public bool VaultPasswortAendern { get; set; }

    /// <summary>
    /// RSA public key for vault encryption.
    /// </summary>
    [DbColumn("PUBLIC_KEY")]
    public string? PublicKey { get; set; }

    /// <summary>
    /// Encrypted RSA private key for vault operations.
    /// </summary>
    [DbColumn("ENCRYPTED_PRIVATE_KEY")]
    public string? EncryptedPrivateKey { get; set; }

    /// <summary>
    /// Encrypted master key for vault access.
    /// </summary>
    [DbColumn("ENCRYPTED_VAULT_MASTER_KEY")]
    public string? EncryptedVaultMasterKey { get; set; }

    /// <summary>
    /// Master password key hash.
    /// </summary>
    [DbColumn("MASTER_PASSWORD_KEY")]
    public string? MasterPasswordKey { get; set; }

    /// <summary>
    /// Salt for master password key derivation.
    /// </summary>
    [DbColumn("MASTER_PASSWORD_SALT")]
    public string? MasterPasswordSalt { get; set; }
    #endregion vault password and encryption fields
}
