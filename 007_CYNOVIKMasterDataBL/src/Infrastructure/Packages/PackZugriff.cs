using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;
using System;
using System.Threading.Tasks;
using Devart.Data.Oracle;

namespace CYNOVIK.MasterData.BL.Infrastructure.Packages
{
    /// <summary>
    /// Thin wrapper over the database package PackZugriff: each method names one package function
    /// and passes its arguments through unchanged, so parameter names and Oracle types must match
    /// the package signature.
    /// </summary>
    public class PackZugriff : IPackZugriff
    {
        protected readonly ICurrentUserResolverService _CurrentUserResolverService;

        public PackZugriff(ICurrentUserResolverService currentUserResolverService)
        {
            _CurrentUserResolverService = currentUserResolverService;
        }

        /// <summary>
        /// Every call carries the package name, the function name, the caller's context and the
        /// current user's ID resolved from that same context, so the database runs under the acting
        /// user.
        /// </summary>
        private EfCoreOraclePackageCall PackageCall(string name, DbContext context) => new EfCoreOraclePackageCall("PackZugriff", name, context, _CurrentUserResolverService.GetUserID(context));


        /// <summary>
        /// Generates a new random password
        /// Generiert ein neues Zufalls Passwort
        /// </summary>
        public async Task<string> GeneratepasswordAsync(DbContext context,int? p_Len)
        {
            // Receives the function's return value; it is filled only after ExecuteAsync has
            // completed.
            var p_Password = new OracleParameter();
            await PackageCall("Generatepassword", context)
                .AddReturnParam(OracleDbType.VarChar, out p_Password)
                .AddInParam("p_Len", OracleDbType.Number, p_Len)
                .ExecuteAsync();

            // A null database result comes back as a null string rather than an empty one.
            return p_Password.AsNullableString();
        }

        /// <summary>
        /// Berechnet den Zugriffslevel eines Benutzer oder Benutzergruppe auf eine Kunde
        /// Wenn P_Benid leer ist dann nur die BenutzerGruppe P_Bengrpid oder der VK Chef
        /// Computes the access level of a user or user group to a customer
        /// </summary>
        /// <param name="p_Firmaid"> Firma  </param>
        /// <param name="p_Benid"> Benutzer  </param>
        /// <param name="p_Bengrpid"> Benutzergruppe  </param>
        /// <param name="p_Kunid"> Kunde </param>
        public async Task<decimal?> GetzugriffslevelAsync(DbContext context,string p_Firmaid,string p_Benid,string p_Bengrpid,string p_Kunid)
        {
            var retval = new OracleParameter();
            // The return parameter is added before the in-parameters, matching the order used by
            // every call in this class.
            await PackageCall("Getzugriffslevel", context)
                .AddReturnParam(OracleDbType.Number, out retval)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
                .AddInParam("p_Bengrpid", OracleDbType.Char, p_Bengrpid)
                .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
                .ExecuteAsync();

            // Null when the database returns no level, so callers must handle a missing level
            // separately from a level of zero.
            return retval.AsNullableDecimal();
        }

        /// <summary>
        /// Berechnet den Zugriffslevel eines Benutzer oder Benutzergruppe auf eine Kunde
        /// Wenn P_Benid leer ist dann nur die BenutzerGruppe P_Bengrpid oder der VK Chef
        /// WICHTIG:Kunden/Interessenten von einem Anderen FirmaID sind komplett gesperrt
        /// </summary>
        /// <param name="p_Benid"> Benutzer  </param>
        /// <param name="p_Kunid"> Kunde </param>
        /// <param name="p_Kzdgrpid"> Kundengruppe  </param>
        /// <param name="p_Firmaid"> Firma  </param>
        /// <param name="p_Liefid"> Lieferant  </param>
        public async Task<decimal?> GetzugriffslevelerweitertAsync(DbContext context,string p_Benid,string p_Kunid,string p_Kzdgrpid,string p_Firmaid,string p_Liefid)
        {
            // Unlike GetzugriffslevelAsync this takes no user group but adds customer group and
            // supplier IDs; the parameter order here differs from the other overloads, so
            // arguments must be passed by the names shown.
            var retval = new OracleParameter();
            await PackageCall("Getzugriffslevelerweitert", context)
                .AddReturnParam(OracleDbType.Number, out retval)
                .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
                .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
                .AddInParam("p_Kzdgrpid", OracleDbType.Char, p_Kzdgrpid)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Liefid", OracleDbType.Char, p_Liefid)
                .ExecuteAsync();

            return retval.AsNullableDecimal();
        }

        /// <summary>
        /// Alte SW nicht entfernen!!!!
        /// still here for compatibility with old applications
        /// </summary>
        /// <param name="p_Benid"> Benutzer  </param>
        /// <param name="p_Kunid"> Kunde  </param>
        /// <param name="p_Kzdgrpid"> Kundengruppe  </param>
        /// <param name="p_Klaid"> Klassifizierung  </param>
        /// <param name="p_Bengrpid"> Benutzergruppe  </param>
        /// <param name="p_Firmaid"> Firma  </param>
        /// <param name="p_Liefid"> Lieferant  </param>
        /// <param name="p_Klaidlieferant"> Klassifizierung Lieferant </param>
        public async Task<decimal?> Getzugriffslevel_SelectAsync(DbContext context, decimal? p_Zuglvlart,string p_Benid,string p_Kunid,string p_Kzdgrpid,string p_Klaid,string p_Bengrpid,string p_Firmaid,string p_Liefid,string p_Klaidlieferant)
        {
            // Nine in-parameters are passed positionally through the builder; adding or reordering
            // them without matching the package function will break existing callers.
            var retval = new OracleParameter();
            await PackageCall("Getzugriffslevel_Select", context)
                .AddReturnParam(OracleDbType.Number, out retval)
                .AddInParam("p_Zuglvlart", OracleDbType.Number, p_Zuglvlart)
                .AddInParam("p_Benid", OracleDbType.Char, p_Benid)
                .AddInParam("p_Kunid", OracleDbType.Char, p_Kunid)
                .AddInParam("p_Kzdgrpid", OracleDbType.Char, p_Kzdgrpid)
                .AddInParam("p_Klaid", OracleDbType.Char, p_Klaid)
                .AddInParam("p_Bengrpid", OracleDbType.Char, p_Bengrpid)
                .AddInParam("p_Firmaid", OracleDbType.Char, p_Firmaid)
                .AddInParam("p_Liefid", OracleDbType.Char, p_Liefid)
                .AddInParam("p_Klaidlieferant", OracleDbType.Char, p_Klaidlieferant)
                .ExecuteAsync();

            return retval.AsNullableDecimal();
        }

        /// <summary>
        /// In Die Tabelle Zugriffslevel werden die Infos für den Filter auf den Kunden Zugriff eingetragen
        /// </summary>
        /// <param name="p_Kzdid"> nullable - Kundengruppe - eine dieser drei Felder (kzdid, kunid, zugriffsdatengruppe) muss angegeben werden </param>
        /// <param name="p_Kunid"> nullable - Kunde  </param>
        /// <param name="p_Zugriffsdatengruppe"> nullable </param>
        /// <param name="p_Benutzername"> nullable - ?  </param>
        /// <param name="p_Passwort"> nullable - ?  </param>
        /// <param name="p_Email"> nullable - ?  </param>
        /// <param name="p_Zugriffueberinternet"> nullable </param>
        /// <param name="p_Bemerkung1"> nullable </param>
        /// <param name="p_Bemerkung2"> nullable </param>
        /// <param name="p_Benutzerletzeaenderung"> nullable - Benutzer der zuletzt verändert hat  </param>
        /// <param name="p_Firmaid"> nullable - Firma  </param>
        public async Task<string> InsertupdatezugriffslevelAsync(DbContext context, string p_Kzdid, string p_Kunid, string p_Zugriffsdatengruppe, string p_Benutzername, string p_Passwort, string p_Email, string p_Zugriffueberinternet, decimal p_Zugriffslevel, string p_Bemerkung1, string p_Bemerkung2, string p_Benutzerletzeaenderung, string p_Firmaid)
        {
            // The returned access entry ID is read as fixed-length Char, so any trailing blank
            // padding is kept unless the caller trims it.
            var p_Zugriff = new OracleParameter();
            await PackageCall("Insertupdatezugriffslevel", context)
                .AddReturnParam(OracleDbType.Char, out p_Zugriff)
                .AddInParam("p_Kzdid", OracleDbType.Char, 14, p_Kzdid)
                .AddInParam("p_Kunid", OracleDbType.Char, 14, p_Kunid)
                .AddInParam("p_Zugriffsdatengruppe", OracleDbType.Char, 14, p_Zugriffsdatengruppe)
                .AddInParam("p_Benutzername", OracleDbType.VarChar, 500, p_Benutzername)
                .AddInParam("p_Passwort", OracleDbType.VarChar, 400, p_Passwort)
                .AddInParam("p_Email", OracleDbType.VarChar, 100, p_Email)
                .AddInParam("p_Zugriffueberinternet", OracleDbType.VarChar, 500, p_Zugriffueberinternet)
                .AddInParam("p_Zugriffslevel", OracleDbType.Number, p_Zugriffslevel)
                .AddInParam("p_Bemerkung1", OracleDbType.VarChar, 4000, p_Bemerkung1)
                .AddInParam("p_Bemerkung2", OracleDbType.VarChar, 4000, p_Bemerkung2)
                .AddInParam("p_Benutzerletzeaenderung", OracleDbType.Char, 14, p_Benutzerletzeaenderung)
                .AddInParam("p_Firmaid", OracleDbType.Char, 3, p_Firmaid)
                .ExecuteAsync();

            return p_Zugriff.AsNullableString();
        }
    }
}
