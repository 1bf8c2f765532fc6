using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.System.BL.Radix.Infrastructure.Packages
{
    /// <summary>
    /// Declares the all methods from IPackAcslib interface.
    /// </summary>
    /// <remarks>
    /// <para>DataBase Type: ORACLE + MSSQL</para>
    /// </remarks>
    public interface IPackAcslib
    {
        /// <summary>
        /// Einstellungengetstring.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <param name="p_Firmaid"> p_Firmaid (VARCHAR2 IN). </param>
        /// <param name="p_Einstsection"> p_Einstsection (VARCHAR2 IN). </param>
        /// <param name="p_Einstlabel"> p_Einstlabel (VARCHAR2 IN). </param>
        /// <param name="p_Searchinfirma000whennotfound"> p_Searchinfirma000whennotfound (DECIMAL IN). </param>
        /// <param name="p_Uebertragin"> p_Uebertragin (DECIMAL IN). </param>
        /// <param name="p_Defaultwert"> p_Defaultwert (VARCHAR2 IN). </param>
        /// <returns>
        /// (DECIMAL p_Uebertrag#, VARCHAR2 p_Wert#).
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task<(int? p_Uebertrag, string p_Wert)> EinstellungengetstringAsync(DbContext context, string p_Firmaid, string p_Einstsection, string p_Einstlabel, decimal p_Searchinfirma000whennotfound, int p_Uebertragin, string p_Defaultwert);

        /// <summary>
        /// Einstellungenwritestring.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <param name="p_Firmaid"> p_Firmaid (VARCHAR2 IN). </param>
        /// <param name="p_Einstsection"> p_Einstsection (VARCHAR2 IN). </param>
        /// <param name="p_Einstlabel"> p_Einstlabel (VARCHAR2 IN). </param>
        /// <param name="p_Uebertrag"> p_Uebertrag (DECIMAL IN). </param>
        /// <param name="p_Wert"> p_Wert (VARCHAR2 IN). </param>
        /// <param name="p_Einstdefiniert"> p_Einstdefiniert (CHAR IN). </param>
        /// <returns>
        /// A <see cref="Task"/> representing the asynchronous operation.
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task EinstellungenwritestringAsync(DbContext context, string p_Firmaid, string p_Einstsection, string p_Einstlabel, int p_Uebertrag, string p_Wert, bool? p_Einstdefiniert);

        /// <summary>
        /// Getbengrpid.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <returns>
        /// (VARCHAR2 RESULT).
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task<string> GetbengrpidAsync(DbContext context);

        /// <summary>
        /// Getbenid.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <returns>
        /// (VARCHAR2 RESULT).
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task<string> GetbenidAsync(DbContext context);

        /// <summary>
        /// Getcompanyid.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <returns>
        /// (VARCHAR2 RESULT).
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task<string> GetcompanyidAsync(DbContext context);

        /// <summary>
        /// Getcomputername.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <returns>
        /// (VARCHAR2 RESULT).
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task<string> GetcomputernameAsync(DbContext context);

        /// <summary>
        /// Eisntellungengetdata.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <param name="p_Firmaid"> p_Firmaid (VARCHAR2 IN). </param>
        /// <param name="p_Einstsection"> p_Einstsection (VARCHAR2 IN). </param>
        /// <param name="p_Einstlabel"> p_Einstlabel (VARCHAR2 IN). </param>
        /// <param name="p_Default"> p_Default (VARCHAR2 IN). </param>
        /// <returns>
        /// (VARCHAR2 EINST#).
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task<string> GeteinstellungendataAsync(
            DbContext context,
            string p_Firmaid,
            string p_Einstsection,
            string p_Einstlabel,
            string p_Default);

        /// <summary>
        /// Eisntellungengetnumber.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <param name="p_Firmaid"> p_Firmaid (VARCHAR2 IN). </param>
        /// <param name="p_Einstsection"> p_Einstsection (VARCHAR2 IN). </param>
        /// <param name="p_Einstlabel"> p_Einstlabel (VARCHAR2 IN). </param>
        /// <param name="p_Range"> p_Range (VARCHAR2 IN). </param>
        /// <param name="p_Default"> p_Default (DECIMAL IN). </param>
        /// <returns>
        /// (DECIMAL EINST#).
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task<decimal?> GeteinstellungennumberAsync(
            DbContext context,
            string p_Firmaid,
            string p_Einstsection,
            string p_Einstlabel,
            string p_Range,
            decimal p_Default);

        /// <summary>
        /// Eisntellungengetstring, override.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <param name="p_Firmaid"> p_Firmaid (VARCHAR2 IN). </param>
        /// <param name="p_Einstsection"> p_Einstsection (VARCHAR2 IN). </param>
        /// <param name="p_Einstlabel"> p_Einstlabel (VARCHAR2 IN). </param>
        /// <param name="p_Range"> p_Range (VARCHAR2 IN). </param>
        /// <param name="p_Default"> p_Default (VARCHAR2 IN). </param>
        /// <returns>
        /// (VARCHAR2 EINST#).
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task<string> GeteinstellungenstringAsync(
            DbContext context,
            string p_Firmaid,
            string p_Einstsection,
            string p_Einstlabel,
            string p_Range,
            string p_Default);

        /// <summary>
        /// Getioskundenkode.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <returns>
        /// (VARCHAR2 RESULT).
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task<string> GetioskundenkodeAsync(DbContext context);

        /// <summary>
        /// Getnextval.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <param name="p_Sequence"> p_Sequence (CHAR IN). </param>
        /// <param name="p_Startwith"> p_Startwith (DECIMAL IN/OUT). </param>
        /// <returns>
        /// (DECIMAL p_Nextval#, DECIMAL p_Startwith#).
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task<(decimal? p_Nextval, decimal? p_Startwith)> GetnextvalAsync(DbContext context, string p_Sequence, decimal? p_Startwith);

        /// <summary>
        /// Getsequenceid.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <returns>
        /// (VARCHAR2 RESULT).
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task<string> GetsequenceidAsync(DbContext context);

        /// <summary>
        /// Getsprid.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <returns>
        /// (VARCHAR2 RESULT).
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task<string> GetspridAsync(DbContext context);

        /// <summary>
        /// Setadditionaluserinfo.
        /// </summary>
        /// <param name="context"> Db-Context. </param>
        /// <param name="Pcomputername"> Pcomputername (VARCHAR2 IN). </param>
        /// <param name="Pbengrpid"> Pbengrpid (VARCHAR2 IN). </param>
        /// <param name="Pioskundenkode"> Pioskundenkode (VARCHAR2 IN). </param>
        /// <returns>
        /// A <see cref="Task"/> representing the asynchronous operation.
        /// </returns>
        /// <remarks>
        /// Database Type: ORACLE + MSSQL.
        /// </remarks>
        Task SetadditionaluserinfoAsync(DbContext context, string Pcomputername, string Pbengrpid, string Pioskundenkode);
    }
}
