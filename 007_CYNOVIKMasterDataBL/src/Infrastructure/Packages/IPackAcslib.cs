using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;


/// <summary>
/// Wrappers for the settings and session routines of one library package. Settings are addressed by
/// company id, section and label. The getters accept a default value that is passed to the routine.
/// The getters with no parameters return session values such as user, user group, company, computer
/// and language ids.
/// </summary>
public interface IPackAcslib 
{
     /// <summary>
    /// Overload 0 : Function "EINSTELLUNGENGETSTRING1" of package "PACKAGE_ACSLIB". (Object ID 39837)
    /// </summary>
    Task<(int? Result, string P_Einstwert)> EinstellungengetstringAsync(
        DbContext context, 
        string? p_Firmaid, 
        string p_Einstsection, 
        string p_Einstlabel, 
        decimal p_Searchinfirma000whennotfound, 
        int p_Uebertragin, 
        string? p_Defaultwert
    );

    /// <summary>
    /// Overload 1 : Function "EINSTELLUNGENWRITESTRING" of package "PACKAGE_ACSLIB". (Object ID 51294)
    /// </summary>
     Task EinstellungenwritestringAsync(
        DbContext context, 
        string p_Firmaid, 
        string p_Einstsection, 
        string p_Einstlabel, 
        int p_Uebertrag, 
        string p_Wert, 
        bool? p_Einstdefiniert
    );

     /// <summary>
    /// Overload 0 : Function "GETBENGRPID" of package "PACKAGE_ACSLIB". (Object ID 107307)
    /// </summary>
    Task<string> GetbengrpidAsync(DbContext context);

     /// <summary>
    /// Overload 0 : Function "GETBENID" of package "PACKAGE_ACSLIB". (Object ID 38919)
    /// </summary>
    Task<string> GetbenidAsync(DbContext context);

     /// <summary>
    /// Overload 0 : Function "GETCOMPANYID" of package "PACKAGE_ACSLIB". (Object ID 107305)
    /// </summary>
    Task<string> GetcompanyidAsync(DbContext context);

     /// <summary>
    /// Overload 0 : Function "GETCOMPUTERNAME" of package "PACKAGE_ACSLIB". (Object ID 107309)
    /// </summary>
    Task<string> GetcomputernameAsync(DbContext context);

    /// <summary>
    /// Overload 0 : Function "GETEINSTELLUNGENDATA" of package "PACKAGE_ACSLIB". (Object ID 55089)
    /// </summary>
    Task<string> GeteinstellungendataAsync(
        DbContext context, 
        string p_Firmaid, 
        string p_Einstsection, 
        string p_Einstlabel, 
        string p_Default
    );

    /// <summary>
    /// Overload 0 : Function "GETEINSTELLUNGENNUMBER" of package "PACKAGE_ACSLIB". (Object ID 55091)
    /// </summary>
    Task<decimal?> GeteinstellungennumberAsync(
        DbContext context, 
        string p_Firmaid, 
        string p_Einstsection, 
        string p_Einstlabel, 
        string p_Range, 
        decimal p_Default
    );

    /// <summary>
    /// Overload 0 : Function "GETEINSTELLUNGENSTRING" of package "PACKAGE_ACSLIB". (Object ID 48473)
    /// </summary>
    Task<string> GeteinstellungenstringAsync(
        DbContext context, 
        string p_Firmaid, 
        string p_Einstsection, 
        string p_Einstlabel, 
        string p_Range, 
        string p_Default
    );

    /// <summary>
    /// Overload 0 : Function "GETIOSKUNDENKODE" of package "PACKAGE_ACSLIB". (Object ID 107311)
    /// </summary>
    Task<string> GetioskundenkodeAsync(DbContext context);

    /// <summary>
    /// Overload 0 : Function "GETNEXTVAL" of package "PACKAGE_ACSLIB". (Object ID 55092)
    /// </summary>
     Task<(decimal? Result, decimal? P_Number)> GetnextvalAsync(
        DbContext context, 
        string p_Sequence, 
        decimal? p_Startwith
    );

     /// <summary>
    /// Overload 0 : Function "GETSEQUENCEID" of package "PACKAGE_ACSLIB". (Object ID 107312)
    /// </summary>
    Task<string> GetsequenceidAsync(DbContext context);

      /// <summary>
    /// Overload 0 : Function "GETSPRID" of package "PACKAGE_ACSLIB". (Object ID 107313)
    /// </summary>
    Task<string> GetspridAsync(DbContext context);

     /// <summary>
    /// Overload 0 : Procedure "SETADDITIONALUSERINFO" of package "PACKAGE_ACSLIB". (Object ID 92414)
    /// </summary>
    Task SetadditionaluserinfoAsync(DbContext context, string Pcomputername, string Pbengrpid, string Pioskundenkode);
}
