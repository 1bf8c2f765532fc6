/*
 * Declares asynchronous operations over a DbContext supplied by the caller: one that produces a
 * password string, three that return a nullable decimal, and one that takes p_Passwort, p_Email
 * and p_Zugriffslevel among its arguments and returns a string.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages;

public interface IPackZugriff
{
    /// <summary>
    /// p_Len defaults to null, so callers may omit it.
    /// </summary>
    public Task<string> GeneratepasswordAsync(DbContext context, int? p_Len = null);
    public Task<decimal?> GetzugriffslevelAsync(DbContext context, string p_Firmaid, string p_Benid, string p_Bengrpid, string p_Kunid);
    public Task<decimal?> GetzugriffslevelerweitertAsync(DbContext context, string p_Benid, string p_Kunid, string p_Kzdgrpid, string p_Firmaid, string p_Liefid);
    /// <summary>
    /// Takes every identifier that the two methods above use, plus p_Zuglvlart, p_Klaid and
    /// p_Klaidlieferant.
    /// </summary>
    public Task<decimal?> Getzugriffslevel_SelectAsync(DbContext context, decimal? p_Zuglvlart, string p_Benid, string p_Kunid, string p_Kzdgrpid, string p_Klaid, string p_Bengrpid, string p_Firmaid, string p_Liefid, string p_Klaidlieferant);
    public Task<string> InsertupdatezugriffslevelAsync(DbContext context, string p_Kzdid, string p_Kunid, string p_Zugriffsdatengruppe, string p_Benutzername, string p_Passwort, string p_Email, string p_Zugriffueberinternet, decimal p_Zugriffslevel, string p_Bemerkung1, string p_Bemerkung2, string p_Benutzerletzeaenderung, string p_Firmaid);
}
