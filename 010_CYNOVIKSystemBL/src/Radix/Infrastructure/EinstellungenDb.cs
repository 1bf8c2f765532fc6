using JalraRo.Core.BL.EntityFrameworkCore.Attributes;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.System.BL.Radix.Infrastructure;

/// <summary>
/// Entity model representing session-specific settings for new application sessions
/// and global settings for the entire company.
/// Maps to EINSTELLUNGEN table in Oracle database.
/// 
/// Purpose: Store individual default settings that should take effect with each login.
/// Examples: Extended menus, window size after login, filter settings, relevant users/workstations
/// </summary>
[DbTable("EINSTELLUNGEN")]
public class EinstellungenDb : 
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithUpdateCnt
{
    #region core identification fields
    
    /// <summary>
    /// Company identifier (FirmaID).
    /// </summary>
    [DbColumn("FIR_ID")]
    public string FirmaID { get; set; } = null!;

    /// <summary>
    /// Settings section identifier from BENGRP_EINST.EBEG_SECTION for inheritance.
    /// Examples: Toolbar, view configurations, menu structures.
    /// </summary>
    [DbColumn("EINST_SECTION")]
    public string EinstSection { get; set; } = null!;

    /// <summary>
    /// Settings label identifier from BENGRP_EINST.EBEG_LABEL for inheritance.
    /// Indicates the specific configuration setting.
    /// </summary>
    [DbColumn("EINST_LABEL")]
    public string EinstLabel { get; set; } = null!;
    #endregion core identification fields
    
    #region settings data fields
    
    /// <summary>
    /// Settings value - can be character data or numeric value.
    /// The value can be true/false if the program relies on Bengrp.Einst values.
    /// </summary>
    [DbColumn("EINST_WERT")]
    public string EinstWert { get; set; } = null!;
    #endregion settings data fields
    
    #region configuration and control fields
    
    /// <summary>
    /// Transfer control flag for BENGRP_EINST settings.
    /// Value 0 means no transfer to BENGRP_EINST settings.
    /// </summary>
    [DbColumn("EINST_UEBERTRAG")]
    public int EinstUebertrag { get; set; }

    /// <summary>
    /// Indicates whether the settings entry is defined and can inherit from BENGRP_EINST.
    /// </summary>
    [DbColumn("EINST_DEFINIERT")]
    public bool? EinstDefiniert { get; set; }
    #endregion configuration and control fields
    
    #region interface IEntityWithCreateUpdateUser
    
    /// <summary>
    /// Unlike the other entities, the audit columns here list the creating user before the creation
    /// date; only the column names matter for mapping, not the order.
    /// </summary>
    [DbColumn("EINST_CRUSER")]
    public string? CreateUser { get; set; }

    /// <summary>
    /// Create and update dates are nullable, so existing rows may carry no audit data.
    /// </summary>
    [DbColumn("EINST_CRDATE")]
    public DateTime? CreateDate { get; set; }

    /// <summary>
    /// The audit columns use the EINST_ prefix, while the company key keeps the shared FIR_ID name.
    /// </summary>
    [DbColumn("EINST_UPUSER")]
    public string? UpdateUser { get; set; }

    /// <summary>
    /// The modify column follows directly below without a blank line and maps to a separate column.
    /// </summary>
    [DbColumn("EINST_UPDATE")]
    public DateTime? UpdateDate { get; set; }
    /// <summary>
    /// Separate modification timestamp, distinct from EINST_UPDATE.
    /// </summary>
    [DbColumn("EINST_MODIFY")]
    public DateTime? ModifyDate { get; set; }
    #endregion interface IEntityWithCreateUpdateUser

    #region interface IEntityWithCreateUpdateModify
    
    /// <summary>
    /// Nullable counter; code reading it must treat null as a row never counted.
    /// </summary>
    [DbColumn("EINST_UPDCNT")]
    public long? UpdateCnt { get; set; }

    #endregion interface IEntityWithCreateUpdateModify
}
