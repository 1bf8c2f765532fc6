/*
 * Runs the write commands on customer access data for the current user's company: create, partial
 * change, full change, password change and delete. Each command follows the same order: resolve
 * the vault state for the request's session, validate the id, load the row by id and company,
 * apply the change, save, then write a history entry through ServicemanagementHelper. SetPassword
 * chooses between encrypted and plain password storage. MayEditRestricted decides whether the
 * e-mail, URL and access-level note may be changed. Errors inside the write step are rethrown as
 * InvalidOperationException, which carries only the text of the original error.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.Customer;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Accessdata
{
    /// <summary>
    /// Creates, changes and deletes customer access data of the current user's company. A closed
    /// vault session stops every command before the database is touched; with the vault active,
    /// passwords are stored encrypted under the record id, as the OTP handler reads them back.
    /// </summary>
    public class AccessdataCommandHandler :
        IRequestHandler<AccessdataPostCommand, AccessdataWriteResult>,
        IRequestHandler<AccessdataPatchCommand, AccessdataWriteResult>,
        IRequestHandler<AccessdataPutCommand, AccessdataWriteResult>,
        IRequestHandler<AccessdataPasswordPutCommand, AccessdataWriteResult>,
        IRequestHandler<AccessdataDeleteCommand, bool>
    {
        /// <summary>
        /// The writable servicemanagement context holds the access-data rows and is also handed to
        /// the history helper; the customer and user contexts are only passed on to the vault and
        /// history helpers.
        /// </summary>
        private readonly ServicemanagementContext _Context;
        private readonly CustomerContextReadOnly _CustomerContextReadOnly;
        private readonly UserContext _UserContext;
        /// <summary>
        /// _PackAcslib goes to the vault helper and to the level lookup, while _PackZugriff is used
        /// only by the level lookup in MayEditRestricted.
        /// </summary>
        private readonly IPackAcslib _PackAcslib;
        private readonly IPackZugriff _PackZugriff;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public AccessdataCommandHandler(
            ServicemanagementContext context,
            CustomerContextReadOnly customerContextReadOnly,
            UserContext userContext,
            IPackAcslib packAcslib,
            IPackZugriff packZugriff,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CustomerContextReadOnly = customerContextReadOnly;
            _UserContext = userContext;
            _PackAcslib = packAcslib;
            _PackZugriff = packZugriff;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<AccessdataWriteResult> Handle(AccessdataPostCommand request, CancellationToken cancellationToken)
        {
            // The company id becomes the owner of the new row and the user id its last editor;
            // both are also written to the history entry.
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();

            // VaultState is filled on every path, so the caller learns the session state even when
            // nothing was written.
            AccessdataWriteResult result = new()
            {
                VaultState = await VaultHelper.GetVaultState(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken)
            };

            // A closed session returns only the vault state, so nothing is written or logged.
            if (result.VaultState == VaultState.SessionClosed)
            {
                return result;
            }

            // Checked only after the vault test, so a closed session returns without complaint
            // even when CustomerId is missing; it sits outside the try, so its ArgumentException
            // reaches the caller unwrapped.
            Guard.Against.NullOrWhiteSpace(request.CustomerId, nameof(request.CustomerId));

            try
            {
                // A missing access level is stored as 0, which MayEditRestricted lets any user
                // with a level of 0 or more pass.
                var zugriffsdaten = new KundenZugriffsdatenDb
                {
                    FirmaID = companyId,
                    KunID = request.CustomerId,
                    KzdGrpID = request.AccessdatagroupId,
                    Snid = request.SerialnumberId,
                    Bemerkung = request.Note,
                    Bemerkung2 = request.Note2,
                    BemerkungZugLvl = request.NoteWithAccesslevel,
                    Email = request.Email,
                    Url = request.Url,
                    User = request.User,
                    Zugriffslevel = request.Accesslevel.GetValueOrDefault(),
                    AenderungBenID = userId,
                    Aenderung = DateTime.Now
                };

                // The id is set when the row is added; the password is encrypted under it.
                _Context.KundenZugriffsdaten.Add(zugriffsdaten);

                // A blank password leaves Pwd and VaultPwdVerschluesselt untouched on the new row.
                if (!string.IsNullOrWhiteSpace(request.Password))
                {
                    await SetPassword(zugriffsdaten, request.Password, request.VaultSessionId, cancellationToken);
                }

                // One save writes the row together with its password, so the history entry below
                // can reference a stored record.
                await _Context.SaveChangesAsync(cancellationToken);

                // The history is written after the save, so if this call fails the row stays
                // stored and the caller still gets an error.
                await ServicemanagementHelper.WriteAccessdataProtocoll(_Context, _CustomerContextReadOnly, _UserContext, companyId, userId, zugriffsdaten.KunID, zugriffsdaten.ID, HistoricalAccessdataType.Edit, "", cancellationToken);

                result.Data = zugriffsdaten.ID;
                return result;
            }
            catch (Exception ex)
            {
                // Only the message and the inner exception's text survive; the original exception
                // is not attached as InnerException, so callers cannot catch its specific type.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// Partial change: only values the request carries are written.
        /// </summary>
        public async Task<AccessdataWriteResult> Handle(AccessdataPatchCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();

            AccessdataWriteResult result = new()
            {
                VaultState = await VaultHelper.GetVaultState(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken)
            };

            if (result.VaultState == VaultState.SessionClosed)
            {
                return result;
            }

            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            // The company filter makes an id of another company look like an unknown one; the null
            // guard then throws outside the try, so a missing row reaches the caller unwrapped.
            var zugriffsdaten = await _Context.KundenZugriffsdaten.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
            Guard.Against.Null(zugriffsdaten, nameof(zugriffsdaten));

            try
            {
                // The list shows e-mail, URL and the access-level note masked to a user below the
                // record's level, so such a user cannot change them either.
                var mayEditRestricted = await MayEditRestricted(zugriffsdaten, companyId, userId);

                // The right to edit was decided against the stored group, before KzdGrpID may
                // change here. Null means the value was not sent, so a patch can set a text to
                // empty but never back to null.
                if (request.AccessdatagroupId != null) zugriffsdaten.KzdGrpID = request.AccessdatagroupId;
                if (request.SerialnumberId != null) zugriffsdaten.Snid = request.SerialnumberId;
                if (request.Note != null) zugriffsdaten.Bemerkung = request.Note;
                if (request.Note2 != null) zugriffsdaten.Bemerkung2 = request.Note2;
                if (request.User != null) zugriffsdaten.User = request.User;
                if (request.Inactive.HasValue) zugriffsdaten.Inaktiv = request.Inactive.Value;

                // Without the right, the three values are skipped silently; the request still
                // succeeds and returns the id.
                if (mayEditRestricted)
                {
                    if (request.NoteWithAccesslevel != null) zugriffsdaten.BemerkungZugLvl = request.NoteWithAccesslevel;
                    if (request.Email != null) zugriffsdaten.Email = request.Email;
                    if (request.Url != null) zugriffsdaten.Url = request.Url;
                }

                // Stamped on every patch, even when the request carried no value at all.
                zugriffsdaten.AenderungBenID = userId;
                zugriffsdaten.Aenderung = DateTime.Now;

                await _Context.SaveChangesAsync(cancellationToken);

                await ServicemanagementHelper.WriteAccessdataProtocoll(_Context, _CustomerContextReadOnly, _UserContext, companyId, userId, zugriffsdaten.KunID, zugriffsdaten.ID, HistoricalAccessdataType.Edit, "", cancellationToken);

                result.Data = zugriffsdaten.ID;
                return result;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// Full change: every value of the request is written, a missing one clears the column.
        /// </summary>
        public async Task<AccessdataWriteResult> Handle(AccessdataPutCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();

            AccessdataWriteResult result = new()
            {
                VaultState = await VaultHelper.GetVaultState(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken)
            };

            if (result.VaultState == VaultState.SessionClosed)
            {
                return result;
            }

            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var zugriffsdaten = await _Context.KundenZugriffsdaten.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
            Guard.Against.Null(zugriffsdaten, nameof(zugriffsdaten));

            try
            {
                // Evaluated before the group is overwritten, so the user's level comes from the
                // record's current group and not from the one being sent.
                var mayEditRestricted = await MayEditRestricted(zugriffsdaten, companyId, userId);

                // Unlike the patch, a missing value becomes null here. Neither patch nor put
                // writes Zugriffslevel, so a record keeps the level it was created with.
                zugriffsdaten.KzdGrpID = request.AccessdatagroupId;
                zugriffsdaten.Snid = request.SerialnumberId;
                zugriffsdaten.Bemerkung = request.Note;
                zugriffsdaten.Bemerkung2 = request.Note2;
                zugriffsdaten.User = request.User;
                zugriffsdaten.Inaktiv = request.Inactive;

                // A user below the record's level keeps the stored e-mail, URL and note; they are
                // neither changed nor cleared.
                if (mayEditRestricted)
                {
                    zugriffsdaten.BemerkungZugLvl = request.NoteWithAccesslevel;
                    zugriffsdaten.Email = request.Email;
                    zugriffsdaten.Url = request.Url;
                }

                zugriffsdaten.AenderungBenID = userId;
                zugriffsdaten.Aenderung = DateTime.Now;

                await _Context.SaveChangesAsync(cancellationToken);

                await ServicemanagementHelper.WriteAccessdataProtocoll(_Context, _CustomerContextReadOnly, _UserContext, companyId, userId, zugriffsdaten.KunID, zugriffsdaten.ID, HistoricalAccessdataType.Edit, "", cancellationToken);

                result.Data = zugriffsdaten.ID;
                return result;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// Replaces the stored password; the history entry keeps the value stored before, as it was
        /// stored.
        /// </summary>
        public async Task<AccessdataWriteResult> Handle(AccessdataPasswordPutCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();

            AccessdataWriteResult result = new()
            {
                VaultState = await VaultHelper.GetVaultState(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken)
            };

            if (result.VaultState == VaultState.SessionClosed)
            {
                return result;
            }

            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var zugriffsdaten = await _Context.KundenZugriffsdaten.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
            Guard.Against.Null(zugriffsdaten, nameof(zugriffsdaten));

            try
            {
                // Must be captured before SetPassword overwrites Pwd on the tracked entity,
                // because afterwards only the new value is left.
                var oldPassword = zugriffsdaten.Pwd;

                // Request.Password is not validated: a null or empty value skips encryption and is
                // stored as given with the flag cleared. Errors from the vault are rethrown by the
                // catch as InvalidOperationException.
                await SetPassword(zugriffsdaten, request.Password, request.VaultSessionId, cancellationToken);

                zugriffsdaten.AenderungBenID = userId;
                zugriffsdaten.Aenderung = DateTime.Now;

                await _Context.SaveChangesAsync(cancellationToken);

                // Logged as a password change with the earlier value as extra text, where the
                // other commands pass an empty string.
                await ServicemanagementHelper.WriteAccessdataProtocoll(_Context, _CustomerContextReadOnly, _UserContext, companyId, userId, zugriffsdaten.KunID, zugriffsdaten.ID, HistoricalAccessdataType.EditPassword, oldPassword, cancellationToken);

                result.Data = zugriffsdaten.ID;
                return result;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// False when the vault session is closed; otherwise true once the row is removed.
        /// </summary>
        public async Task<bool> Handle(AccessdataDeleteCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();

            // Delete has no result object, so a closed session is reported only as false.
            var vaultState = await VaultHelper.GetVaultState(_UserContext, _PackAcslib, _CurrentUserResolverService, request.VaultSessionId, cancellationToken);
            if (vaultState == VaultState.SessionClosed)
            {
                return false;
            }

            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            var zugriffsdaten = await _Context.KundenZugriffsdaten.FirstOrDefaultAsync(q => q.ID == request.Id && q.FirmaID == companyId, cancellationToken);
            Guard.Against.Null(zugriffsdaten, nameof(zugriffsdaten));

            try
            {
                _Context.KundenZugriffsdaten.Remove(zugriffsdaten);

                await _Context.SaveChangesAsync(cancellationToken);

                // After Remove and the save, the entity object still holds ID and KunID, which
                // this history entry reads.
                await ServicemanagementHelper.WriteAccessdataProtocoll(_Context, _CustomerContextReadOnly, _UserContext, companyId, userId, zugriffsdaten.KunID, zugriffsdaten.ID, HistoricalAccessdataType.Edit, "", cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// With the vault active the password is encrypted under the record id (a session that is
        /// not open throws VaultClosedException); with the vault off it is stored as given.
        /// </summary>
        private async Task SetPassword(KundenZugriffsdatenDb zugriffsdaten, string password, string vaultSessionId, CancellationToken cancellationToken)
        {
            // Called only after the row has its ID, because Encrypt takes that ID together with
            // the password and the decrypt query passes the same ID back.
            var vault = await VaultHelper.IfActiveGetOpen(_UserContext, _PackAcslib, _CurrentUserResolverService, vaultSessionId, cancellationToken);

            if (vault != null && !string.IsNullOrEmpty(password))
            {
                zugriffsdaten.Pwd = vault.Encrypt(zugriffsdaten.ID, password);
                // The flag tells AccessdataPasswordDecryptQueryHandler whether Pwd must go through
                // the vault before it is returned.
                zugriffsdaten.VaultPwdVerschluesselt = true;
            }
            else
            {
                // Also reached with the vault active when the password is empty, so an empty value
                // is never encrypted and the flag is reset.
                zugriffsdaten.Pwd = password;
                zugriffsdaten.VaultPwdVerschluesselt = false;
            }
        }

        /// <summary>
        /// Same rule as the masking in the list: a user whose level is below the record's level
        /// sees e-mail, URL and the access-level note only as "*****".
        /// </summary>
        private async Task<bool> MayEditRestricted(KundenZugriffsdatenDb zugriffsdaten, string companyId, string userId)
        {
            // The user's level is derived from company, user, user group, customer and the
            // record's group.
            var userLevel = await ServicemanagementHelper.GetZugriffslevel(_Context, _PackAcslib, _PackZugriff, companyId, userId, _CurrentUserResolverService.GetUserGroup(), zugriffsdaten.KunID, zugriffsdaten.KzdGrpID);
            // Example: user level 2 against record level 3 gives false; 3 against 3 gives true.
            return userLevel >= zugriffsdaten.Zugriffslevel;
        }
    }
}
