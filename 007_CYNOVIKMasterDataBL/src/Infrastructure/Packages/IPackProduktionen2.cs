/*
 * Declares a second group of asynchronous production routines, each taking the caller's DbContext
 * first and returning a Task. They cover adding Prodstu records, creating and duplicating Stu
 * entries, setting, reading and resetting Stplsummensperren, and sending messages to users. Longer
 * members extend shorter ones by appending optional parameters. Named tuples hand back extra
 * outputs such as Taetigkeitid or error texts.
 */
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Devart.Data.Oracle;
using Serilog;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackProduktionen2
    {
        /// <summary>
        /// The Addprodsturecord family grows one step at a time: each later method repeats the
        /// earlier parameters and then appends p_Stplid, then p_Massidvpk1 and p_Mengevpk1, then
        /// p_Provisionalnewrows, then p_Keinekontrolleverf. Optional strings and nullable values
        /// default to null. p_Provisionalnewrows and p_Keinekontrolleverf are non-nullable Decimal
        /// and default to 0.
        /// </summary>
        Task<string> AddprodsturecordAsync(DbContext context, string p_Prodid, string p_Artid, System.Double p_Menge, string p_Mitarbzeitvorgangid, string p_Benid, System.Decimal? p_Commit = default);
        Task<string> AddprodsturecordwithstplidAsync(DbContext context, string p_Prodid, string p_Artid, System.Double p_Menge, string p_Mitarbzeitvorgangid, string p_Benid, System.Decimal? p_Commit = default, string p_Stplid = default);
        Task<string> Addprodsturecordwithvpk1Async(DbContext context, string p_Prodid, string p_Artid, System.Double p_Menge, string p_Mitarbzeitvorgangid, string p_Benid, System.Decimal? p_Commit = default, string p_Stplid = default, string p_Massidvpk1 = default, System.Double? p_Mengevpk1 = default);
        /// <summary>
        /// From func1 onward the result is a tuple that adds Taetigkeitid to the return value. The
        /// string-only overloads above offer no way to read it.
        /// </summary>
        Task<(string returnValue, string Taetigkeitid)> Addprodsturecordwithvpk1func1Async(DbContext context, string p_Prodid, string p_Artid, System.Double p_Menge, string p_Mitarbzeitvorgangid, string p_Benid, System.Decimal? p_Commit = default, string p_Stplid = default, string p_Massidvpk1 = default, System.Double? p_Mengevpk1 = default);
        Task<(string returnValue, string Taetigkeitid)> Addprodsturecordwithvpk1func2Async(DbContext context, string p_Prodid, string p_Artid, System.Double p_Menge, string p_Mitarbzeitvorgangid, string p_Benid, System.Decimal? p_Commit = default, string p_Stplid = default, string p_Massidvpk1 = default, System.Double? p_Mengevpk1 = default, System.Decimal p_Provisionalnewrows = default);
        Task<(string returnValue, string Taetigkeitid)> Addprodsturecordwithvpk1func3Async(DbContext context, string p_Prodid, string p_Artid, System.Double p_Menge, string p_Mitarbzeitvorgangid, string p_Benid, System.Decimal? p_Commit = default, string p_Stplid = default, string p_Massidvpk1 = default, System.Double? p_Mengevpk1 = default, System.Decimal p_Provisionalnewrows = default, System.Decimal p_Keinekontrolleverf = default);
        /// <summary>
        /// Takes Cbewid without the p_ prefix used elsewhere. The result is a nullable bool, so
        /// null must be handled separately from false.
        /// </summary>
        Task<System.Boolean?> CansetstplsumgesperrtbisAsync(DbContext context, string Cbewid);
        Task CheckstplsumgesperrtbisAsync(DbContext context, string p_Firmaid, string p_Benid, string p_Benidsender, string p_Textmeldung, string p_Sprid);
        /// <summary>
        /// Extends the CreatestuAsync of IPackProduktion with an English description and six
        /// required Decimal settings. Its tuple names the outputs p_Errorstring and p_Warningstring
        /// rather than Errorstring and Warningstring.
        /// </summary>
        Task<(string returnValue, string p_Errorstring, string p_Warningstring)> CreatestuAsync(DbContext context, string p_Firmaid, string p_Artid, string p_Massid, string p_Beschr_De, string p_Beschr_It, string p_Beschr_En, System.Decimal p_Stuexplosionsart, System.Decimal p_Stuexplosionsebene, System.Decimal p_Stuproduktionerstellen, System.Decimal p_Stureservierungart, System.Decimal p_Stupreisberechnen, System.Decimal p_Stupreiskalkulationfuer, string p_Errorstring = default, string p_Warningstring = default, System.Int32? p_Commit = default);
        Task<string> CreatestuanddetAsync(DbContext context, string p_Firmaid, string p_Artid, System.Int32? p_Commit = default);
        Task<(string returnValue, string p_Errorstring, string p_Warningstring)> DuplicatestuAsync(DbContext context, string p_Stuid, string p_Sprid, string p_Errorstring = default, string p_Warningstring = default, System.Int32? p_Commit = default);
        Task<System.Decimal?> GetmeldcounterAsync(DbContext context);
        Task<System.Decimal?> GetprodfertigprozentAsync(DbContext context, string p_Prodid);
        Task<System.String> GetstplsummensperrenbewidsAsync(DbContext context);
        Task<System.DateTime?> GetstplsummensperrenbisAsync(DbContext context);
        Task ResetstplsummensperrenAsync(DbContext context);
        /// <summary>
        /// Every trailing option here defaults to null. The 2 and 3 variants instead take a
        /// required p_Macro, and SendmessagetouserAsync takes p_Benids, plural, in place of a
        /// single p_Benid.
        /// </summary>
        Task SendmessagetosingleuserAsync(DbContext context, string p_Benid, string p_Benidsender, string p_Textmeldung, string p_Meldmacro = default, string p_Meldbefehl = default, string p_Meldziel = default, System.Decimal? p_Meldgelesen = default, System.Decimal? p_Meldtyp = default, System.Decimal? p_Meldemailnichtsenden = default, System.Decimal? p_Commit = default);
        Task Sendmessagetosingleuser2Async(DbContext context, string p_Benid, string p_Benidsender, string p_Textmeldung, string p_Macro);
        Task Sendmessagetosingleuser3Async(DbContext context, string p_Benid, string p_Benidsender, string p_Textmeldung, string p_Macro);
        Task SendmessagetouserAsync(DbContext context, string p_Benids, string p_Benidsender, string p_Textmeldung);
        Task SetstplsummensperrenAsync(DbContext context, string p_Bewids, System.Int32 p_Gesperrtanz);
    }
}
