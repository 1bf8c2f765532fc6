/*
 * Authenticates a login request and works out which companies the user may act for. It finds the
 * user by code, alias or e-mail on a read-only context and rejects inactive, blocked,
 * out-of-period or over-counted accounts. It then compares the transformed password and updates
 * the failure counter through a separate writable context. Allowed companies come from a
 * configured fixed id, else the user's company links, else the group's links, narrowed to active
 * companies. The requested company is validated against that list, or the first by order is
 * chosen, and a LoginDto is returned.
 */
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Attributes;
using CYNOVIK.MasterData.BL.Infrastructure.BLs;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using MediatR;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using Microsoft.Extensions.Configuration;

namespace CYNOVIK.MasterData.BL.Features.Login
{
    public class LoginQueryHandler : IRequestHandler<LoginQuery, LoginDto>
    {
        /// <summary>
        /// Reads go through the read-only context; only failure-counter changes use the writable
        /// one, which loads a tracked copy of the user row.
        /// </summary>
        private readonly UserContextReadOnly _Context;
        private readonly UserContext _ContextWritable;
        private readonly ProtokollContext _ProtokollContext;
        private readonly IConfiguration _Config;
        public LoginQueryHandler(UserContextReadOnly context, UserContext contextWritable, ProtokollContext protokollContext, IConfiguration config)
        {
            _Context = context;
            _ContextWritable = contextWritable;
            _ProtokollContext = protokollContext;
            _Config = config;
        }

        public async Task<LoginDto> Handle(LoginQuery request, CancellationToken cancellationToken)
        {
            // Both sides are trimmed and upper-cased, so input " abc " matches stored "ABC" in any
            // of the three columns.
            string userCode = request.username.Trim().ToUpper();
            var benutzer = await
                    _Context
                    .Benutzer
                    .Where(q =>
                        q.Kode.ToUpper().Trim() == userCode
                        || q.KodeAlias.ToUpper().Trim() == userCode
                        || q.EMail.ToUpper().Trim() == userCode)
                    .Select(q => new { q.ID, q.Kode, q.EMail,
                            q.Bezeichnung, q.Passwort, q.PasswortFehlerAnzahl, q.Inaktiv, q.Gesperrt, q.BenGrpID, q.SprID, q.DatumVon, q.DatumBis })
                    .ToListAsync(cancellationToken);
            // Zero matches and more than one match (e.g. one user's alias equal to another's code)
            // are both rejected, so exactly one user continues.
            if (benutzer == null || benutzer?.Count == 0)
            {
                throw new InvalidOperationException("user not found");
            }
            else if (benutzer.Count > 1)
            {
                throw new InvalidOperationException("user not unique");
            }
            var ben = benutzer.FirstOrDefault();
            if(ben.Inaktiv == true) throw new InvalidOperationException("users is inactiv");
            // Gesperrt holds a block date: MinValue means unset, and a date of today or earlier
            // blocks, while a future date does not yet.
            if(ben.Gesperrt > DateTime.MinValue && ben.Gesperrt <= DateTime.Today) throw new InvalidOperationException("users is blocked");
            // DatumVon and DatumBis are each compared only when set (not MinValue).
            if ((ben.DatumVon != DateTime.MinValue && DateTime.Now < ben.DatumVon)
                || (ben.DatumBis != DateTime.MinValue && DateTime.Now > ben.DatumBis)) 
                throw new InvalidOperationException("users not allowed: time limit");
            // The count must exceed 3, so with 3 recorded failures another attempt is still
            // checked.
            if(ben.PasswortFehlerAnzahl > 3) throw new InvalidOperationException("users is blocked (errorcount > 3)");

            string password = "";
            password = null;
            // The request password is Base64 of UTF-8 text; it is decoded and passed through
            // RadixHelper.EncryptPassword before comparing with the stored value, and an empty or
            // whitespace input leaves password null.
            if (!string.IsNullOrWhiteSpace(request.password))
            {
                byte[] out3 = System.Convert.FromBase64String(request.password);
                password = RadixHelper.EncryptPassword(System.Text.Encoding.UTF8.GetString(out3));
            }
            if (ben.Passwort != password)
            {
                // The user is re-read on the writable context because the row above is an
                // anonymous projection that the context does not track.
                BenutzerDb? bendb = await _ContextWritable
                    .Benutzer
                    .Where(q => q.ID == ben.ID).FirstOrDefaultAsync(cancellationToken);
                if(bendb != null) 
                {
                    bendb.PasswortFehlerAnzahl++;
                    await _ContextWritable.SaveChangesAsync(cancellationToken);
                }
                throw new InvalidOperationException("incorrect password");
            }
            if (ben.PasswortFehlerAnzahl > 0)
            {
                // A successful login clears the failure counter, so only failures in a row block
                // the user.
                BenutzerDb? bendb = await _ContextWritable
                    .Benutzer
                    .Where(q => q.ID == ben.ID).FirstOrDefaultAsync(cancellationToken);
                if(bendb != null) 
                {
                    bendb.PasswortFehlerAnzahl = 0;
                    await _ContextWritable.SaveChangesAsync(cancellationToken);
                }
            }

            List<string> firmaIds = new List<string>();
            // prüfe ob in der appsettings ein feste firmaId hinerlegt worden ist
            if(_Config != null)
            {
                // A non-empty Security:CompanyId setting replaces all database links and limits
                // the user to that one company.
                string? fId = _Config.GetSection("Security:CompanyId").Get<string>();
                if(!string.IsNullOrWhiteSpace(fId)) firmaIds.Add(fId);
            }
            // prüfe ob rollen mit firmen verknüpft sind
            if(!firmaIds.Any())
            {
                var benFirm = await _Context.BenutzerFirmen.Where(q => q.BenID == ben.ID)
                    .Select(q => new { q.FirmaID })
                    .ToListAsync(cancellationToken);
                // Group links are used only when the user has no direct company links.
                if(benFirm?.Count == 0)
                {
                    benFirm = await _Context.BenutzergruppenFirmen.Where(q => q.BenGrpID == ben.BenGrpID)
                    .Select(q => new { q.FirmaID })
                    .ToListAsync(cancellationToken);
                }
                
                if(benFirm?.Count > 0) firmaIds.AddRange(benFirm.Select(q => q.FirmaID).ToList());
            }
            // alle firmen die nicht inaktiv sind laden

            IQueryable<FirmenDb> firmaQuery = _Context.Firmen
                .Where(q => !q.Inaktiv);
            // With no ids found the filter is skipped, so every active company is allowed.
            if(firmaIds.Count > 0) firmaQuery = firmaQuery.Where(q => firmaIds.Contains(q.FirmaID));
           
            // Sorted by Reihenfolge, then FirmaID; this list becomes codes in the result.
            List<string> firmaIdsFromDb = await firmaQuery.OrderBy(q => q.Reihenfolge).ThenBy(q => q.FirmaID).Select(q => q.FirmaID)
                .ToListAsync(cancellationToken);

            string fId2 = request.firmaId;
            // Compared trimmed and case-insensitively, so a requested "fa01 " matches "FA01".
            if(!string.IsNullOrWhiteSpace(fId2)
                && !firmaIdsFromDb.Any(f => string.Equals(f?.Trim(), fId2.Trim(), StringComparison.OrdinalIgnoreCase)))
            {
                throw new InvalidOperationException("company not allowed for this user");
            }
            // With checkEmployee set, an employee row must link this user to the requested
            // company.
            if(!string.IsNullOrWhiteSpace(request.firmaId) && request.checkEmployee == true)
            {
                var m = await _Context.Mitarbeiter
                    .Where(q => q.BenID == ben.ID && q.FirmaID == request.firmaId)
                    .Select(q => new { q.ID, q.Kode }).FirstOrDefaultAsync();
                if(m == null) throw new InvalidOperationException("No employee connected to this user");
            }
            // Without a requested company, the first allowed active company in the same order is
            // picked, or null if there is none.
            if(string.IsNullOrWhiteSpace(fId2))
            {
                string fId = await firmaQuery.OrderBy(q => q.Reihenfolge).ThenBy(q => q.FirmaID).Select(q => q.FirmaID)
                .FirstOrDefaultAsync(cancellationToken);
                fId2 = fId;
            }
            // lastname is always empty, Bezeichnung fills firstname, and code carries the selected
            // company id.
            LoginDto l = new LoginDto()
            {
                id = ben.ID,
                groupid = ben.BenGrpID,
                code = fId2,
                codes = firmaIdsFromDb,
                email = ben.EMail,
                firstname = ben.Bezeichnung,
                lastname = "",
                languageid = ben.SprID?.Trim()
            };


            return l;
        }
    }
}
