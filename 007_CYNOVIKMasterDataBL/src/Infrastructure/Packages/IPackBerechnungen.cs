/*
 * Declares the IPackBerechnungen calculation and lookup operations, all asynchronous and all
 * taking a caller-supplied DbContext. Most return nullable values, so a missing result arrives as
 * null rather than as an exception. Paired members take the same inputs in different types, for
 * example a bool flag in one and a decimal flag in its int-suffixed twin.
 */
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Has no members for state, so repeated calls depend only on their arguments and the database
    /// behind the context.
    /// </summary>
    public interface IPackBerechnungen
    {
        Task<bool?> AbsrabattposzeilenAsync(DbContext context, string p_Firmaid);
        /// <summary>
        /// The discount inputs mix double? for the rates and decimal? for p_Rabatt6 and
        /// p_Rabattabs, so callers convert each to its declared type. The result is a nullable
        /// decimal.
        /// </summary>
        Task<decimal?> BerechnepreisskontiertAsync(DbContext context, decimal p_Preis, double? p_Rabatt1, double? p_Rabatt2, double? p_Rabatt3, double? p_Rabatt4, double? p_Rabatt5, decimal? p_Rabatt6, decimal? p_Rabattabs, double? p_Mengeabs, double? p_Preisgrprabatt1, double? p_Preisgrprabatt2, double? p_Preisgrprabatt3, double? p_Zuszeilenrabatt1, double? p_Zuszeilenrabatt2, double? p_Zuszeilenrabatt3, double? p_Zuszeilenrabatt4, double? p_Zuszeilenrabatt5, string p_Dokid, int? p_Summenfeld);
        /// <summary>
        /// Same parameters as the method above plus p_Firmaid first and p_Rundungsart near the end.
        /// </summary>
        Task<decimal?> BerechnepreisskontiertrundungAsync(DbContext context, string p_Firmaid, decimal p_Preis, double? p_Rabatt1, double? p_Rabatt2, double? p_Rabatt3, double? p_Rabatt4, double? p_Rabatt5, decimal? p_Rabatt6, decimal? p_Rabattabs, double? p_Mengeabs, double? p_Preisgrprabatt1, double? p_Preisgrprabatt2, double? p_Preisgrprabatt3, double? p_Zuszeilenrabatt1, double? p_Zuszeilenrabatt2, double? p_Zuszeilenrabatt3, double? p_Zuszeilenrabatt4, double? p_Zuszeilenrabatt5, int? p_Rundungsart, string p_Dokid, int? p_Summenfeld);
        /// <summary>
        /// Takes a nullable bool p_Commit, while BerechnungwithoutcommitAsync below takes only the
        /// firm and document ids.
        /// </summary>
        Task BerechnungAsync(DbContext context, string p_Firmaid, string p_Dokid, bool? p_Commit, string p_Bewid, decimal? p_Lagerautomatisch);
        Task<decimal?> BerechnungpreisabsoluterrabattAsync(DbContext context, decimal p_Preis, string p_Dokid, int p_Summenfeld, decimal p_Gesamtpreis);
        Task BerechnungwithoutcommitAsync(DbContext context, string p_Firmaid, string p_Dokid);
        Task<decimal?> GetabsoluterrechnungsrabattAsync(DbContext context, string p_Dokid);
        Task<decimal?> GetdokrechnungsbetragowAsync(DbContext context, string p_Dokid);
        Task<decimal?> GetekpreisbasisAsync(DbContext context, decimal p_Bewgesamtpreisow, decimal p_Bewekpreisow, decimal p_Gutschrift, decimal p_Bewmenge, decimal p_Bewpreiseinheit);
        /// <summary>
        /// Nmodus and Nwaehrung are non-nullable ints without the p_ prefix the other parameters
        /// use.
        /// </summary>
        Task<decimal?> GetekpreisgesamtAsync(DbContext context, string p_Dokid, int Nmodus, int Nwaehrung);
        Task<string> GetfirmaidbydokidAsync(DbContext context, string p_Dokid);
        Task<decimal?> GetgewichtAsync(DbContext context, double p_Gewicht, double p_Menge, double p_Mengevpk1, string p_Massid, string p_Massidvpk1, bool p_Berechnettogewueberhauptme);
        /// <summary>
        /// Matches GetgewichtAsync except that the last flag is a decimal instead of a bool.
        /// GetvolumenAsync and GetvolumenintAsync pair the same way.
        /// </summary>
        Task<decimal?> GetgewichtintAsync(DbContext context, double p_Gewicht, double p_Menge, double p_Mengevpk1, string p_Massid, string p_Massidvpk1, decimal p_Berechnettogewueberhauptme);
        Task<decimal?> GetgrundlageohnemwstAsync(DbContext context, string p_Dokid);
        /// <summary>
        /// Variant 1 takes no measure ids, while variant 2 places p_Massidvpk1 and p_Massidvpk2
        /// after their matching quantities.
        /// </summary>
        Task<decimal?> Getmenge4berechnung1Async(DbContext context, decimal p_Menge, decimal p_Mengevpk1, decimal p_Mengevpk2, int p_Preismass, int p_Preisistgesamtpreis);
        Task<decimal?> Getmenge4berechnung2Async(DbContext context, decimal p_Menge, decimal p_Mengevpk1, string p_Massidvpk1, decimal p_Mengevpk2, string p_Massidvpk2, int p_Preismass, int p_Preisistgesamtpreis);
        Task<decimal?> GetpreisinklmwstAsync(DbContext context, string p_Firmaid, decimal p_Betrag, string p_Mwstid, string p_Waehrid, string p_Kjahr, decimal p_Typ);
        Task<decimal?> GetsumofvalidabsolutepricesAsync(DbContext context, string p_Dokid);
        Task<decimal?> GetvolumenAsync(DbContext context, double p_Volumen, double p_Menge, double p_Mengevpk1, string p_Massid, string p_Massidvpk1, bool p_Berechvolumenueberhauptme);
        Task<decimal?> GetvolumenintAsync(DbContext context, double p_Volumen, double p_Menge, double p_Mengevpk1, string p_Massid, string p_Massidvpk1, decimal p_Berechvolumenueberhauptme);
        /// <summary>
        /// Returns int? while the Is methods below return bool?, so its result needs a different
        /// test.
        /// </summary>
        Task<int?> IslagerartikelAsync(DbContext context, string p_Firmaid, string p_Artid);
        Task<bool?> IspurchasedocumentAsync(DbContext context, string p_Dokid);
        Task<bool?> IssalesdocumentAsync(DbContext context, string p_Dokid);
        Task<decimal?> KundenbonusabziehenAsync(DbContext context, decimal p_Betraghw, string p_Kunid, string p_Zusfelddefid);
        Task<bool?> LverwaltungvkspeseninklmwstAsync(DbContext context, string p_Firmaid);
        Task<decimal?> RabattbissummenfeldAsync(DbContext context, string p_Firmaid, string p_Dokid);
    }
}
