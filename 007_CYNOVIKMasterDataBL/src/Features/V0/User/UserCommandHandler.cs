/*
 * Creates and updates user records through MediatR and returns the stored user ID. A create first
 * checks the inputs. It then resolves an optional group code to its ID, rejects an email that is
 * already in use, derives a code that is not taken yet, and inserts the record. An update loads
 * the record by ID and overwrites only the fields that were supplied. In both paths, when a
 * password is given, the record is saved first and then saved a second time with a checksum from
 * the package check.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using JalraRo.Core.Base.Common;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using System.Text;

namespace CYNOVIK.MasterData.BL.Features.V0.User
{
    public class UserCommandHandler : IRequestHandler<UserPostCommand, string>,
        IRequestHandler<UserPatchCommand, string>
    {
        private readonly UserContext _Context;
        /// <summary>
        /// Supplies the checksum written to PruefNrGruppe after a password is set.
        /// </summary>
        private readonly IPackCheck _PackCheck;
        private readonly UserContextReadOnly _ContextReadOnly;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;


        public UserCommandHandler(
            UserContext context,
            UserContextReadOnly contextReadOnly,
            IPackCheck packCheck,
            ICurrentUserResolverService currentUserResolverService

            )
        {
            _Context = context;
            _PackCheck = packCheck;
            _ContextReadOnly = contextReadOnly;
            _CurrentUserResolverService = currentUserResolverService;
        }
        public async Task<string> Handle(UserPostCommand request, CancellationToken cancellationToken)
        {
            // A missing or whitespace-only code fails here, before any database access. A missing
            // language falls back to German.
            Guard.Against.NullOrWhiteSpace(request.Code, nameof(request.Code));
            if(request.Language == null)
            {
                request.Language = UserLanguage.German;
            }

            string gruppe = string.Empty;
            if (!string.IsNullOrWhiteSpace(request.Group))
            {
                // The lookup compares the stored code, trimmed, with the request's group trimmed
                // and upper-cased. If no row matches, the guard below throws, so an unknown group
                // stops the request before anything is written.
                gruppe = await _Context.Benutzergruppen
                    .Where(q => q.Kode.Trim() == request.Group.Trim().ToUpper())
                    .Select(q => q.ID)
                    .FirstOrDefaultAsync(cancellationToken);
                Guard.Against.NullOrWhiteSpace(gruppe, "Group", $"Group not found with code:{request.Group}");
            }

            BenutzerDb? benutzer = null;
            if (!string.IsNullOrWhiteSpace(request.Email))
            {
                // The email comparison upper-cases both sides, so "a@x" and "A@X" count as the
                // same user. A blank email skips the duplicate check entirely.
                benutzer = await _Context.Benutzer.FirstOrDefaultAsync(q => q.EMail.Trim().ToUpper() == request.Email.ToUpper(), cancellationToken);
                if (benutzer != null)
                {
                    throw new InvalidOperationException("User exists");
                }
            }

            //letzter user code holen
            var items = await _Context.Benutzer.Where(q => q.Kode.Trim() == request.Code.ToUpper() || q.Kode.StartsWith(request.Code.ToUpper() + "-")).ToListAsync(cancellationToken);
            // Derives a free code from existing codes that equal the requested prefix or start
            // with it followed by a dash. For
            // example, with "ABC" requested and "ABC-03" the highest match, the result is
            // "ABC-04". If only "ABC" exists, the result is "ABC-01". If nothing matches, the
            // requested code is used as given.
            if (items?.Count > 0)
            {
                // Takes the highest code by numeric suffix, then by string ordering.
                var letzter = items.MaxBy(q => (SuffixNr(q.Kode), q.Kode));
                //letzter code splitten - suffix rausschneiden und um 1 erhöhen
                var teile = letzter.Kode.Split("-");
                // If the highest code has a dash but its suffix is not numeric, the code is left
                // as requested.
                if (teile.Length == 2)
                {
                    if (int.TryParse(teile[1], out var nr))
                    {
                        // The "#00" format pads to at least two digits: 2 becomes "03", 9 becomes
                        // "10" and 99 becomes "100".
                        request.Code = $"{teile[0]}-{(nr + 1).ToString("#00")}";
                    }
                }
                else
                {
                    // This branch is reached when the highest match has no dash, such as only
                    // "ABC" existing.
                    request.Code = $"{letzter.Kode}-01";
                }
            }

            try
            {
                // The code is stored upper-cased. New users start active and with OSLogin switched
                // off.
                benutzer = new BenutzerDb()
                {
                    Kode = request.Code.ToUpper(),
                    Bezeichnung = request.Name,
                    EMail = request.Email,
                    Inaktiv = false,
                    OSLogin = false,
                    SprID = CommonHelper.GetRadixSprId(request.Language.Value),
                };
                if (!string.IsNullOrWhiteSpace(request.Password))
                {
                    UserCommandHandler.SetPasswort(request.Password, benutzer);
                }
                if (!string.IsNullOrWhiteSpace(gruppe))
                {
                    benutzer.BenGrpID = gruppe;
                }
                _Context.Benutzer.Add(benutzer);
                // The first save has to come before the checksum step, because that step reads the
                // user by its ID through the same context.
                await _Context.SaveChangesAsync(cancellationToken);

                if (!string.IsNullOrWhiteSpace(request.Password))
                {
                    //PruefNrGruppe in Benutzer-Table abfüllen
                    var benutzer2 = await _Context.Benutzer.FirstOrDefaultAsync(q => q.ID == benutzer.ID);
                    // The checksum is computed from the saved row, so it reflects the password set
                    // above. The second save stores it in PruefNrGruppe.
                    var checksum = await _PackCheck.Benutzer_GetchecksumAsync(_Context, benutzer2.ID);
                    benutzer2.PruefNrGruppe = checksum;
                    // Clearing the local variable does not detach the entity, so the following
                    // save still writes the checksum.
                    benutzer2 = null;
                    await _Context.SaveChangesAsync(cancellationToken);
                }
                return benutzer.ID;
            }
            catch (Exception ex)
            {
                // Any failure inside the try block, including invalid Base64 in the password,
                // reaches the caller as an InvalidOperationException. Its message carries the
                // original message and the inner exception's message.
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }

        public async Task<string> Handle(UserPatchCommand request, CancellationToken cancellationToken)
        {
            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            // The lookup uses the ID exactly as given. A missing record throws before the group
            // check runs.
            BenutzerDb? benutzer = await _Context.Benutzer
                .FirstOrDefaultAsync(q => q.ID == request.Id);
            if (benutzer == null)
            {
                throw new InvalidOperationException("User not found");
            }

            string gruppe = string.Empty;
            if (!string.IsNullOrWhiteSpace(request.Group))
            {
                gruppe = await _Context.Benutzergruppen
                    .Where(q => q.Kode.Trim() == request.Group.Trim().ToUpper())
                    .Select(q => q.ID)
                    .FirstOrDefaultAsync();
                Guard.Against.NullOrWhiteSpace(gruppe, "Group", $"Group not found with code:{request.Group}");
            }

            try
            {
                // Blank fields and a null language leave the stored values unchanged, so a patch
                // touches only what was supplied.
                if (!string.IsNullOrWhiteSpace(request.Name))
                {
                    benutzer.Bezeichnung = request.Name;
                }
                if (!string.IsNullOrWhiteSpace(request.Email))
                {
                    benutzer.EMail = request.Email;
                }
                if (!string.IsNullOrWhiteSpace(request.Password))
                {
                    UserCommandHandler.SetPasswort(request.Password, benutzer);
                }
                if (!string.IsNullOrWhiteSpace(gruppe))
                {
                    benutzer.BenGrpID = gruppe;
                }

                if (request.Language != null)
                {
                    benutzer.SprID = CommonHelper.GetRadixSprId(request.Language.Value);
                }


                await _Context.SaveChangesAsync(cancellationToken);
                // The checksum is recomputed only when a new password was set in this request.
                if (!string.IsNullOrWhiteSpace(request.Password))
                {
                    //PruefNrGruppe in Benutzer-Table abfüllen
                    var benutzer2 = await _Context.Benutzer.FirstOrDefaultAsync(q => q.ID == benutzer.ID);
                    var checksum = await _PackCheck.Benutzer_GetchecksumAsync(_Context, benutzer2.ID);
                    benutzer2.PruefNrGruppe = checksum;
                    benutzer2 = null;
                    await _Context.SaveChangesAsync(cancellationToken);
                }
                return benutzer.ID;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }


        /// <summary>
        /// Ranks codes for the highest-code search. "ABC-07" gives 7, while "ABC" and "ABC-X" give
        /// -1, so codes without a numeric suffix sort below numbered ones.
        /// </summary>
        private static int SuffixNr(string kode)
        {
            var teile = kode.Split("-");
            return teile.Length == 2 && int.TryParse(teile[1], out var nr) ? nr : -1;
        }

        /// <summary>
        /// The password arrives as Base64-encoded UTF-8 text. It is decoded to plain text and then
        /// passed to RadixHelper.EncryptPassword. Malformed Base64 makes Convert.FromBase64String
        /// throw a FormatException.
        /// </summary>
        private static void SetPasswort(string password, BenutzerDb benutzer)
        {
            var mybyte = Convert.FromBase64String(password);
            var txt = Encoding.UTF8.GetString(mybyte);
            benutzer.Passwort = RadixHelper.EncryptPassword(txt);
        }
    }
}
