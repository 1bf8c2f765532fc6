/*
 * Declares async calls that send a text from a sender (p_Benidsender) either to one user (p_Benid)
 * or to several (p_Benids). GetnextmeldcounterAsync takes only the context and returns a decimal?.
 * The numbered variants differ only in their extra fields. Sendmessage2user1Async adds macro,
 * command, read and e-mail flags, all defaulting to null. Sendmessage2user2Async requires its
 * macro and e-mail flag. Sendmessage2user3Async and Sendmessage2users2Async carry p_Dta and a key
 * name/value pair.
 */
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// p_Commit is decimal? in every send member except Sendmessage2user2Async, which requires a
    /// plain decimal; the other package interfaces use int? or bool instead. p_Typ is int in most
    /// variants but int? in Sendmessage2user4Async and Sendmessage2users1Async, so only those two
    /// accept a null type.
    /// </summary>
    public interface IPackMessages
    {
        /// <summary>
        /// Function: GetNextMeldCounter
        /// </summary>
        Task<decimal?> GetnextmeldcounterAsync(DbContext context);

        /// <summary>
        /// Procedure: SendMessage2User1
        /// </summary>
        Task Sendmessage2user1Async(
            DbContext context,
            string p_Benid,
            string p_Benidsender,
            string p_Textmeldung,
            int p_Typ,
            string p_Ziel,
            string? p_Macro = null,
            string? p_Befehl = null,
            decimal? p_Gelesen = null,
            decimal? p_Emailnichtsenden = null,
            decimal? p_Commit = null);

        /// <summary>
        /// Procedure: SendMessage2User2
        /// </summary>
        Task Sendmessage2user2Async(
            DbContext context,
            string p_Benid,
            string p_Benidsender,
            string p_Textmeldung,
            int p_Typ,
            string p_Ziel,
            string? p_Macro,
            decimal p_Emailnichtsenden,
            decimal p_Commit);

        /// <summary>
        /// Procedure: SendMessage2User3
        /// </summary>
        Task Sendmessage2user3Async(
            DbContext context,
            string p_Benid,
            string p_Benidsender,
            string p_Textmeldung,
            int p_Typ,
            string p_Ziel,
            string? p_Dta,
            string? p_Keyname,
            string? p_Keyvalue,
            decimal? p_Commit);

        /// <summary>
        /// Procedure: SendMessage2User4
        /// </summary>
        Task Sendmessage2user4Async(
            DbContext context,
            string p_Benid,
            string p_Benidsender,
            string p_Textmeldung,
            int? p_Typ,
            string p_Ziel,
            decimal? p_Commit);

        /// <summary>
        /// Procedure: SendMessage2Users1
        /// </summary>
        Task Sendmessage2users1Async(
            DbContext context,
            string p_Benids,
            string p_Benidsender,
            string p_Textmeldung,
            int? p_Typ,
            string p_Ziel,
            decimal? p_Commit);

        /// <summary>
        /// Procedure: SendMessage2Users2
        /// </summary>
        Task Sendmessage2users2Async(
            DbContext context,
            string p_Benids,
            string p_Benidsender,
            string p_Textmeldung,
            int p_Typ,
            string p_Ziel,
            string? p_Dta,
            string? p_Keyname,
            string? p_Keyvalue,
            decimal? p_Commit);
    }
}
