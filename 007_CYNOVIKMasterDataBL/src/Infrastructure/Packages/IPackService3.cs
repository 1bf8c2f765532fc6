/*
 * Declares asynchronous operations over an Entity Framework Core DbContext. Every member takes the
 * context as its first argument instead of the implementation holding one, so the caller chooses
 * the context and owns its lifetime. Results come back as a bare Task, a nullable scalar, a string
 * or a named tuple. Several operations come in numbered pairs whose parameter lists differ by only
 * one or two arguments.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    public interface IPackService3
    {
        /// <summary>
        /// -- puts Text into the prot table
        /// </summary>
        Task AddtoprotokollAsync(DbContext context, string p_Text, string p_Firmaid, string p_Protbefehl);
        Task CheckcallzustandAsync(DbContext context, string p_Firmaid);
        Task<decimal?> Create_Int_Best_MessageAsync(DbContext context, string p_Firmaid, string p_Bestid, string p_Benid, string p_Bengrpid);
        /// <summary>
        /// The date goes in as a string here rather than a DateTime, so its text format is whatever
        /// the implementation parses. Create_Zaehlerstaende2Async takes the same arguments without
        /// p_Tckid and p_Aktid.
        /// </summary>
        Task<string> Create_Zaehlerstaende1Async(DbContext context, string p_Firmaid, string p_Snzaehlid, string p_Datum, int p_Typ, decimal p_Zaehlerstand, int p_Ungueltig, int p_Fehlerhaft, string p_Bemerkung, string p_Tckid, string p_Aktid, int? p_Commit);
        Task<string> Create_Zaehlerstaende2Async(DbContext context, string p_Firmaid, string p_Snzaehlid, string p_Datum, int p_Typ, decimal p_Zaehlerstand, int p_Ungueltig, int p_Fehlerhaft, string p_Bemerkung, int? p_Commit);
        /// <summary>
        /// Only the context and p_Commit are passed, so the caller cannot choose which rows the
        /// call works on.
        /// </summary>
        Task Dok_Updatenichtzufakt_AsyncAsync(DbContext context, int? p_Commit);
        /// <summary>
        /// Gettimetoignore_CdtAsync, Gettimetoignore_CrtAsync and Gettimetoignore_CstAsync share
        /// one parameter list, so a call can move between them without changing its arguments.
        /// </summary>
        Task<decimal?> Gettimetoignore_CdtAsync(DbContext context, string p_Tckid, DateTime p_Datefrom, DateTime p_Dateuntil, int p_Suntil, int p_Laststateflag, string p_Firmaid);
        Task<decimal?> Gettimetoignore_CrtAsync(DbContext context, string p_Tckid, DateTime p_Datefrom, DateTime p_Dateuntil, int p_Suntil, int p_Laststateflag, string p_Firmaid);
        Task<decimal?> Gettimetoignore_CstAsync(DbContext context, string p_Tckid, DateTime p_Datefrom, DateTime p_Dateuntil, int p_Suntil, int p_Laststateflag, string p_Firmaid);
        Task<decimal?> GettotunitconsumptionAsync(DbContext context, string p_Snid, DateTime p_From_Date, DateTime p_Until_Date);
        /// <summary>
        /// Returns three nullable doubles and two strings in one tuple. The range is given as
        /// strings, whereas GettotunitconsumptionAsync takes DateTime values and returns a decimal.
        /// </summary>
        Task<(double? result, double? negresult, double? difresult, string minres, string maxres)> Get_Counter_ConsumptionAsync(DbContext context, string p_Snzaehlid, string p_From_Date, string p_Until_Date);
        /// <summary>
        /// Both variants return a pair of nullable decimals. Get_Einsatzpauschale2Async drops
        /// p_Firmaid and moves p_Kzusadrid to the end, so positional arguments cannot be carried
        /// over unchanged from one variant to the other.
        /// </summary>
        Task<(decimal? result1, decimal? result2)> Get_Einsatzpauschale1Async(DbContext context, string p_Firmaid, string p_Kunid, string p_Kzusadrid, string p_Mitarbid, string p_Aktartid);
        Task<(decimal? result1, decimal? result2)> Get_Einsatzpauschale2Async(DbContext context, string p_Kunid, string p_Mitarbid, string p_Aktartid, string p_Kzusadrid);
        Task<string> Get_KladefartikeltypAsync(DbContext context, string p_Firmaid);
        /// <summary>
        /// -- returns type of artikel for sndets, where man can change the artikel itself<br />(type is settet in infores)
        /// </summary>
        Task<decimal?> Get_SndetartikeltypAsync(DbContext context, string p_Firmaid, string p_Artid);
        /// <summary>
        /// -- get last update date of ticket table of given ticket
        /// </summary>
        Task<DateTime?> Get_Ticket_Last_Activity_DateAsync(DbContext context, string p_Tckid);
        /// <summary>
        /// p_Maxabweichung and p_Benids reappear on both Kennzahlenberechnen_Acv_For_Sn variants,
        /// which take p_Snid in place of the ticket, document and firm ids.
        /// </summary>
        Task Kennzahlenberechnen_AcvAsync(DbContext context, string p_Tckid, string p_Dokid, string p_Firmaid, decimal p_Maxabweichung, string p_Benids);
        /// <summary>
        /// -- merges kennzahlen 2 for SN in P_Sn-Table for last year
        /// </summary>
        Task Kennzahlenberechnen_Acv_For_Sn1Async(DbContext context, string p_Snid, decimal p_Maxabweichung, string p_Benids);
        /// <summary>
        /// merges kennzahlen 2 for SN in P_Sn-Table for minimum amount of months ago
        /// </summary>
        Task Kennzahlenberechnen_Acv_For_Sn2Async(DbContext context, string p_Snid, decimal p_Maxabweichung, string p_Benids, decimal p_Minmonths);
        /// <summary>
        /// All six Kennzahlenberechnen_C members return the same tuple, whose first element is
        /// named Cst even for the Cdt and Crt variants. Each variant numbered 2 adds only
        /// p_Laststateflag. Both tuple elements are nullable, so callers must check them before
        /// use.
        /// </summary>
        Task<(decimal? Cst, bool? Mustrun)> Kennzahlenberechnen_Cdt1Async(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit);
        Task<(decimal? Cst, bool? Mustrun)> Kennzahlenberechnen_Cdt2Async(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit, int p_Laststateflag);
        Task<(decimal? Cst, bool? Mustrun)> Kennzahlenberechnen_Crt1Async(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit);
        Task<(decimal? Cst, bool? Mustrun)> Kennzahlenberechnen_Crt2Async(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit, int p_Laststateflag);
        Task<(decimal? Cst, bool? Mustrun)> Kennzahlenberechnen_Cst1Async(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit);
        Task<(decimal? Cst, bool? Mustrun)> Kennzahlenberechnen_Cst2Async(DbContext context, string p_Tckid, string p_Dokid, decimal p_Tckdokzeit, int p_Laststateflag);
        /// <summary>
        /// Sndet_DeletecompleteAsync takes the same three origin arguments but no p_Snid or
        /// p_Snidmehrfach. In these Sndet members p_Commit is decimal?, while the Sndet_Updateall
        /// members use int?.
        /// </summary>
        Task Sndet_DeleteAsync(DbContext context, string p_Snid, string p_Snidmehrfach, decimal p_Herkunfttyp, string p_Herkunftid, decimal p_Artikeltyp_Dl, decimal? p_Commit);
        Task Sndet_DeletecompleteAsync(DbContext context, decimal p_Herkunfttyp, string p_Herkunftid, decimal p_Artikeltyp_Dl, decimal? p_Commit);
        Task Sndet_DeletenotupdatedAsync(DbContext context, string p_Oldsndetids, string p_Newsndetids, decimal? p_Commit);
        Task<string> Sndet_GetbyherkunftAsync(DbContext context, decimal p_Herkunft, string p_Herkunftid, decimal p_Artikeltyp_Dl);
        Task<string> Sndet_MergevatersnidsAsync(DbContext context, string p_Snbewvatersnid, string p_Snbewvatersnids);
        /// <summary>
        /// Sndet_Update2Async adds p_Aktersatzid before p_Smvertragidsnstatistik. The Chklager pair
        /// repeats both shapes with p_Lagervorh inserted after p_Sndetartikeltyp. A misplaced
        /// string or decimal argument still compiles, so named arguments keep these apart.
        /// </summary>
        Task<string> Sndet_Update1Async(DbContext context, string p_Firmaid, string p_Snid, string p_Snidmehrfach, string p_Artid, string p_Massid, decimal p_Menge, DateTime p_Einbaudatum, decimal p_Betragvk, decimal p_Betragek, decimal p_Herkunfttyp, string p_Herkunftid, decimal p_Sndetartikeltyp, string p_Smvertragidsnstatistik, decimal? p_Commit);
        Task<string> Sndet_Update2Async(DbContext context, string p_Firmaid, string p_Snid, string p_Snidmehrfach, string p_Artid, string p_Massid, decimal p_Menge, DateTime p_Einbaudatum, decimal p_Betragvk, decimal p_Betragek, decimal p_Herkunfttyp, string p_Herkunftid, decimal p_Sndetartikeltyp, string p_Aktersatzid, string p_Smvertragidsnstatistik, decimal? p_Commit);
        /// <summary>
        /// Only the kass, vklfs and vkrec members of this group add int? p_Mehrfachvatersn; the
        /// klfs, krec and tckkalk ones take just the firm id, the parent id and p_Commit.
        /// </summary>
        Task Sndet_UpdatealleklfsbewAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit);
        Task Sndet_UpdatealleklfsstuAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit);
        Task Sndet_UpdateallekrecbewAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit);
        Task Sndet_UpdateallekrecstuAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit);
        Task Sndet_UpdateallkassbewAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit, int? p_Mehrfachvatersn);
        Task Sndet_UpdateallkassstuAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit, int? p_Mehrfachvatersn);
        Task Sndet_UpdatealltckkalkAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit);
        Task Sndet_UpdateallvklfsbewAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit, int? p_Mehrfachvatersn);
        Task Sndet_UpdateallvklfsstuAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit, int? p_Mehrfachvatersn);
        Task Sndet_UpdateallvkrecbewAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit, int? p_Mehrfachvatersn);
        Task Sndet_UpdateallvkrecstuAsync(DbContext context, string p_Firmaid, string p_Vatersnid, int? p_Commit, int? p_Mehrfachvatersn);
        Task Sndet_Updatevkpreis_AsyncAsync(DbContext context, int? p_Commit);
        Task<string> Sndet_Update_Chklager1Async(DbContext context, string p_Firmaid, string p_Snid, string p_Snidmehrfach, string p_Artid, string p_Massid, decimal p_Menge, DateTime p_Einbaudatum, decimal p_Betragvk, decimal p_Betragek, decimal p_Herkunfttyp, string p_Herkunftid, decimal p_Sndetartikeltyp, decimal p_Lagervorh, string p_Smvertragidsnstatistik, decimal? p_Commit);
        Task<string> Sndet_Update_Chklager2Async(DbContext context, string p_Firmaid, string p_Snid, string p_Snidmehrfach, string p_Artid, string p_Massid, decimal p_Menge, DateTime p_Einbaudatum, decimal p_Betragvk, decimal p_Betragek, decimal p_Herkunfttyp, string p_Herkunftid, decimal p_Sndetartikeltyp, decimal p_Lagervorh, string p_Aktersatzid, string p_Smvertragidsnstatistik, decimal? p_Commit);
        Task<decimal?> UsesndetcalcAsync(DbContext context, string p_Firmaid);
    }
}
