/*
 * Creates, patches and deletes quality-control records and their characteristic values for the
 * current user's company, as MediatR handlers. A create reserves the next number from the register
 * for the current fiscal year, builds three descriptions and then adds a value row for each known
 * characteristic. It saves, confirms the number with the register and then releases the register
 * lock. Patch and delete load the record scoped to the company first. Any failure inside their try
 * blocks is rethrown as an InvalidOperationException whose message joins the original message and
 * inner exception.
 */
using CYNOVIK.MasterData.BL.Features.Serialnumber;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.QualityControl;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;
using System.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using Ardalis.GuardClauses;

namespace CYNOVIK.MasterData.BL.Features.QualityControl
{
    /// <summary>
    /// One handler serves three request types, and all three share the same injected contexts and
    /// services.
    /// </summary>
    public class QualityControlCommandHandler :
        IRequestHandler<QualityControlPostCommand, string>,
        IRequestHandler<QualityControlPatchCommand, string>,
        IRequestHandler<QualityControlDeleteCommand, bool>
    {
        /// <summary>
        /// The EF context for registers, fiscal years, quality controls, characteristics, their
        /// per-article settings and the value rows. Every SaveChangesAsync call goes through it.
        /// </summary>
        private readonly QualityControlContext _Context;
        /// <summary>
        /// Used here only to read the production and article views when building descriptions.
        /// </summary>
        private readonly ViewContext _ViewContext;
        /// <summary>
        /// Hands out register numbers: a next number with a lock, a confirmation of the final
        /// number, and the unlock.
        /// </summary>
        private readonly IPackRegisternummern _PackRegisternummern;
        /// <summary>
        /// Used only to send the serial number query when a description falls back to the serial
        /// number.
        /// </summary>
        private readonly IMediator _Mediator;
        /// <summary>
        /// Supplies the company ID that scopes lookups and is stamped on every new row.
        /// </summary>
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public QualityControlCommandHandler(
            QualityControlContext context,
            ViewContext viewContext,
            IPackRegisternummern packRegisternummern,
            IMediator mediator,
            ICurrentUserResolverService currentUserResolverService
            )
        {
            _Context = context;
            _ViewContext = viewContext;
            _PackRegisternummern = packRegisternummern;
            _CurrentUserResolverService = currentUserResolverService;
            _Mediator = mediator;
        }

        /// <summary>
        /// The Guard calls run before the try block, so their exceptions reach the caller unwrapped
        /// and no register lock is held yet.
        /// </summary>
        public async Task<string> Handle(QualityControlPostCommand request, CancellationToken cancellationToken)
        {
            string? companyId = _CurrentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.NullOrWhiteSpace(request.ArticleId);
            Guard.Against.NullOrWhiteSpace(request.EmployeeId);
            Guard.Against.NullOrWhiteSpace(request.RegisterId);

            // The register is matched by ID alone, with no company filter. Its Art is passed later
            // when the number is confirmed.
            var register = await _Context.Register
                .Where(q => q.ID == request.RegisterId)
                .Select(q => new { q.ID, q.Art, q.Kode })
                .FirstOrDefaultAsync(cancellationToken: cancellationToken);

            Guard.Against.Null(register, nameof(register));

            // The document date is today's date with no time part. It picks the fiscal year and is
            // stored as Datum.
            DateTime documentDate = DateTime.Today;

            // The fiscal year is the company's type-1 year whose begin and end dates both include
            // today. If none exists, the guard below throws.
            var juahr = await _Context.Jahre
                .Where(q => q.FirmaID == companyId
                         && q.Typ == 1
                         && q.DatumBeginn <= documentDate
                         && q.DatumEnde >= documentDate)
                .Select(q => new { q.Kode, q.ID })
                .FirstOrDefaultAsync(cancellationToken: cancellationToken);

            Guard.Against.Null(juahr, "Kalenderjahr", "Kalenderjahr nicht vorhanden");

            string id;
            string? lockedRegisterId = null;

            // From here on, a failure must release any register lock, so the catch checks
            // lockedRegisterId.
            try
            {
                (decimal? nummer, string register_ID, string message) = await _PackRegisternummern.GetnaechstenummerAsync(_Context, companyId, request.RegisterId, juahr.Kode, String.Empty);

                // A non-empty message means no number was handed out. Throwing before
                // lockedRegisterId is set means the catch does not unlock.
                if (!String.IsNullOrWhiteSpace(message))
                {
                    throw new Exception(message);
                }

                // Set only once a number has been granted, so that the catch knows the lock is
                // held and which register to release.
                lockedRegisterId = register_ID;

                // All three descriptions start as the request's Denomination, and the cast of
                // nummer to long assumes a number was returned.
                QualitaetskontrollenDb qualityControl = new()
                {
                    FirmaID = companyId,
                    Nummer = (long)nummer,
                    ArtID = request.ArticleId,
                    Snid = request.SerialnumberId,
                    ProdID = request.ProductionId,
                    AktID = request.ActivityId,
                    KJahr = juahr.Kode,
                    Datum = documentDate,
                    QKRegID = request.RegisterId,
                    MitarbID = request.EmployeeId,
                    Bezeichnung1 = request.Denomination,
                    Bezeichnung2 = request.Denomination,
                    Bezeichnung3 = request.Denomination,
                };

                _Context.Qualitaetskontrollen.Add(qualityControl);

                // Only when no denomination was supplied is a description built. Otherwise the
                // denomination is kept as given, truncated to 200 characters.
                if (String.IsNullOrWhiteSpace(qualityControl.Bezeichnung1))
                {
                    // The production key wins over the serial number. The serial number is tried
                    // only when ProductionId is blank.
                    if (!string.IsNullOrWhiteSpace(request.ProductionId))
                    {
                        var produktion = await _ViewContext.ViewProduktionen
                            .Where(q => q.Prodid == request.ProductionId)
                            .Select(q => new { q.Prodid, q.Prodkey })
                            .ToListAsync(cancellationToken: cancellationToken);

                        if (produktion != null && produktion.Count > 0)
                        {
                            qualityControl.Bezeichnung1 = produktion.FirstOrDefault()!.Prodkey;
                            qualityControl.Bezeichnung2 = produktion.FirstOrDefault()!.Prodkey;
                            qualityControl.Bezeichnung3 = produktion.FirstOrDefault()!.Prodkey;
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
                    {
                        // The serial number query is sent through the mediator, and the first
                        // result's Number is used.
                        List<SerialnumberDto>? serialnumber = await _Mediator.Send(new SerialnumberQuery
                        {
                            Id = request.SerialnumberId,
                        }, cancellationToken);

                        if (serialnumber != null && serialnumber.Count > 0)
                        {
                            qualityControl.Bezeichnung1 = serialnumber.FirstOrDefault()!.Number;
                            qualityControl.Bezeichnung2 = serialnumber.FirstOrDefault()!.Number;
                            qualityControl.Bezeichnung3 = serialnumber.FirstOrDefault()!.Number;
                        }
                    }

                    // Article texts are appended per language: DE to Bezeichnung1, IT to
                    // Bezeichnung2, EN to Bezeichnung3. A language with no row leaves its
                    // description unchanged.
                    if (!string.IsNullOrWhiteSpace(request.ArticleId))
                    {
                        var texte = await _ViewContext.ViewArtikel
                            .Where(q => q.Artid == request.ArticleId)
                            .Select(q => new { q.Artid, q.Sprid, q.Artkode, q.Artbezeichnungnohtml })
                            .ToListAsync(cancellationToken: cancellationToken);

                        if (texte != null && texte.Count > 0)
                        {
                            // Language codes are trimmed and upper-cased, so " de" matches. For
                            // example, production key "P-17" with a DE row of code "A1 " and text
                            // "Widget" gives "P-17: A1 - Widget". With no production or serial
                            // number found, the prefix is empty and gives ": A1 - Widget".
                            if (texte.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "DE") != null)
                            {
                                qualityControl.Bezeichnung1 = $"{qualityControl.Bezeichnung1}: {texte.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "DE")!.Artkode.Trim()} - {texte.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "DE")!.Artbezeichnungnohtml.Trim()}";
                            }

                            if (texte.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "IT") != null)
                            {
                                qualityControl.Bezeichnung2 = $"{qualityControl.Bezeichnung2}: {texte.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "IT")!.Artkode.Trim()} - {texte.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "IT")!.Artbezeichnungnohtml.Trim()}";
                            }

                            if (texte.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "EN") != null)
                            {
                                qualityControl.Bezeichnung3 = $"{qualityControl.Bezeichnung3}: {texte.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "EN")!.Artkode.Trim()} - {texte.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "EN")!.Artbezeichnungnohtml.Trim()}";
                            }
                        }
                    }
                }

                // Each description is cut to its first 200 characters. A null description is left
                // alone because the null-conditional comparison is false.
                if (qualityControl.Bezeichnung1?.Length > 200)
                {
                    qualityControl.Bezeichnung1 = qualityControl.Bezeichnung1[..200];
                }

                if (qualityControl.Bezeichnung2?.Length > 200)
                {
                    qualityControl.Bezeichnung2 = qualityControl.Bezeichnung2[..200];
                }

                if (qualityControl.Bezeichnung3?.Length > 200)
                {
                    qualityControl.Bezeichnung3 = qualityControl.Bezeichnung3[..200];
                }

                // Each requested value is stored only if its characteristic ID exists. Unknown IDs
                // are skipped with no error.
                foreach (QualityControlValue requestValue in request.Values)
                {
                    var qualityCharacteristic = await _Context.Qualitaetsmerkmale
                        .Where(q => q.ID == requestValue.QualityCharacteristicId)
                        .Select(q => new { q.ID, q.FeldTyp, q.FeldDezimal, q.FeldLaenge })
                        .FirstOrDefaultAsync(cancellationToken: cancellationToken);

                    if (qualityCharacteristic != null)
                    {
                        // The value row takes the record's ID as it stands at this point, and an
                        // absent Order is stored as 0.
                        QualitaetskWerteDb? qualityCharacteristicValue = new QualitaetskWerteDb
                        {
                            FirmaID = companyId,
                            QkID = qualityControl.ID,
                            QualMerkID = requestValue.QualityCharacteristicId,
                            Bemerkung = requestValue.Note,
                            Folge = requestValue.Order ?? 0,
                        };

                        _Context.QualitaetskWerte.Add(qualityCharacteristicValue);

                        // FeldTyp decides the column. Type 2 is a decimal, type 3 is a boolean,
                        // and every other type, 4 included, stores the raw text in IstZeichen.
                        if (qualityCharacteristic.FeldTyp == 2)
                        {
                            // A blank value for a numeric characteristic becomes 0.
                            // Convert.ChangeType parses with the current culture, and text it
                            // cannot parse throws, which aborts the whole create and releases the
                            // lock.
                            qualityCharacteristicValue.IstZahl = decimal.Zero;

                            if (!String.IsNullOrWhiteSpace(requestValue.Value))
                            {
                                qualityCharacteristicValue.IstZahl =
                                    (decimal)Convert.ChangeType(requestValue.Value, typeof(decimal));
                            }
                        }
                        else if (qualityCharacteristic.FeldTyp == 3)
                        {
                            // Convert.ToBoolean accepts "true" or "false" in any case and turns
                            // null into false. Any other text throws a FormatException.
                            qualityCharacteristicValue.IstLogisch =
                                Convert.ToBoolean(requestValue.Value);
                        }
                        else if (qualityCharacteristic.FeldTyp == 4)
                        {
                            qualityCharacteristicValue.IstZeichen = requestValue.Value;
                        }
                        else
                        {
                            qualityCharacteristicValue.IstZeichen = requestValue.Value;
                        }

                        // The target settings come from this characteristic's configuration for
                        // the requested article. With no such row, the value has no target fields
                        // set.
                        var qualityCharacteristicArtikel = await _Context.QualitaetsmerkmaleArtikel
                            .Where(q => q.QualMerkID == qualityCharacteristic.ID
                                     && q.ArtID == request.ArticleId)
                            .Select(q => new { q.Pflicht, q.SollLogisch, q.SollVergleich, q.SollZahlVon, q.SollZahlBis, q.SollZeichen })
                            .FirstOrDefaultAsync(cancellationToken: cancellationToken);

                        if (qualityCharacteristicArtikel != null)
                        {
                            qualityCharacteristicValue.Vergleich = qualityCharacteristicArtikel.SollVergleich;
                            qualityCharacteristicValue.SollLogisch = qualityCharacteristicArtikel.SollLogisch;
                            qualityCharacteristicValue.SollZahlVon = qualityCharacteristicArtikel.SollZahlVon;
                            qualityCharacteristicValue.SollZahlBis = qualityCharacteristicArtikel.SollZahlBis;
                            qualityCharacteristicValue.SollZeichen = qualityCharacteristicArtikel.SollZeichen;
                        }
                    }
                }

                // The record and all value rows are written in one save, before the number is
                // confirmed with the register.
                await _Context.SaveChangesAsync(cancellationToken);

                // The register may confirm a different number than was reserved. If it does, the
                // tracked entity's Nummer is overwritten with it.
                long? nummer1 = await _PackRegisternummern.SetregnumnummerAsync(_Context, companyId, request.RegisterId, juahr.Kode, String.Empty, register_ID, qualityControl.Nummer, register.Art);

                if (nummer1 != null && nummer1 != qualityControl.Nummer)
                {
                    qualityControl.Nummer = (long)nummer1;
                }

                // Releases the register number lock taken by GetnaechstenummerAsync. On failure
                // the catch below releases it.
                lockedRegisterId = null;
                // Clearing lockedRegisterId before this call means that if the unlock itself
                // throws, the catch does not try a second unlock.
                await _PackRegisternummern.UnlocknummerAsync(_Context, register_ID);

                id = qualityControl.ID;
            }
            catch (Exception exception)
            {
                // The lock is released only if a number was granted and not yet unlocked. The
                // failure is then rethrown with the original message and the inner exception's
                // text.
                if (lockedRegisterId != null)
                {
                    await _PackRegisternummern.UnlocknummerAsync(_Context, lockedRegisterId);
                }

                throw new InvalidOperationException($"{exception.Message} - {exception.InnerException}");
            }

            return id;
        }

        /// <summary>
        /// Only characteristic values are patched. The record's own fields, number and descriptions
        /// stay as they are.
        /// </summary>
        public async Task<string> Handle(QualityControlPatchCommand request, CancellationToken cancellationToken)
        {
            string? companyId = _CurrentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.NullOrWhiteSpace(request.Id);

            // The company filter means a record belonging to another company is treated as not
            // found, and the guard throws.
            QualitaetskontrollenDb? qualityControl = await _Context.Qualitaetskontrollen
                .Where(q => q.ID == request.Id
                         && q.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken: cancellationToken);

            Guard.Against.Null(qualityControl, nameof(qualityControl));

            string id;

            try
            {
                foreach (QualityControlValue requestValue in request.Values)
                {
                    var qualityCharacteristic = await _Context.Qualitaetsmerkmale
                        .Where(q => q.ID == requestValue.QualityCharacteristicId)
                        .Select(q => new { q.ID, q.FeldTyp, q.FeldDezimal, q.FeldLaenge })
                        .FirstOrDefaultAsync(cancellationToken: cancellationToken);

                    if (qualityCharacteristic != null)
                    {
                        // Each characteristic has at most one row that is updated per record: the
                        // first match by record and characteristic, or a new row if none exists.
                        QualitaetskWerteDb? qualityCharacteristicValue = await _Context.QualitaetskWerte
                            .Where(q => q.QkID == qualityControl.ID
                                     && q.QualMerkID == requestValue.QualityCharacteristicId)
                            .FirstOrDefaultAsync(cancellationToken: cancellationToken);

                        if (qualityCharacteristicValue == null)
                        {
                            qualityCharacteristicValue = new QualitaetskWerteDb
                            {
                                FirmaID = companyId,
                                QkID = qualityControl.ID,
                                QualMerkID = requestValue.QualityCharacteristicId,
                            };

                            _Context.QualitaetskWerte.Add(qualityCharacteristicValue);
                        }

                        // Note and Order are overwritten only when sent. The value itself is
                        // always overwritten, so an omitted value resets a numeric characteristic
                        // to 0 and a boolean one to false.
                        if (requestValue.Note != null)
                        {
                            qualityCharacteristicValue.Bemerkung = requestValue.Note;
                        }

                        if (requestValue.Order != null)
                        {
                            qualityCharacteristicValue.Folge = (int)requestValue.Order;
                        }

                        // This uses the same FeldTyp mapping and parsing rules as on create. One
                        // bad value fails the whole patch before anything is saved.
                        if (qualityCharacteristic.FeldTyp == 2)
                        {
                            qualityCharacteristicValue.IstZahl = decimal.Zero;

                            if (!String.IsNullOrWhiteSpace(requestValue.Value))
                            {
                                qualityCharacteristicValue.IstZahl =
                                    (decimal)Convert.ChangeType(requestValue.Value, typeof(decimal));
                            }
                        }
                        else if (qualityCharacteristic.FeldTyp == 3)
                        {
                            qualityCharacteristicValue.IstLogisch =
                                Convert.ToBoolean(requestValue.Value);
                        }
                        else if (qualityCharacteristic.FeldTyp == 4)
                        {
                            qualityCharacteristicValue.IstZeichen = requestValue.Value;
                        }
                        else
                        {
                            qualityCharacteristicValue.IstZeichen = requestValue.Value;
                        }
                    }
                }

                // All updated and new value rows are saved together.
                await _Context.SaveChangesAsync(cancellationToken);

                id = qualityControl.ID;
            }
            catch (Exception exception)
            {
                throw new InvalidOperationException($"{exception.Message} - {exception.InnerException}");
            }

            return id;
        }

        /// <summary>
        /// Returns true on success. A failed delete always throws rather than returning false.
        /// </summary>
        public async Task<bool> Handle(QualityControlDeleteCommand request, CancellationToken cancellationToken)
        {
            string? companyId = _CurrentUserResolverService.GetCompanyID();
            Guard.Against.NullOrWhiteSpace(companyId);
            Guard.Against.NullOrWhiteSpace(request.Id);

            // Scoped to the current company, the same as patch, so an ID from another company
            // cannot be deleted.
            QualitaetskontrollenDb? qualityControl = await _Context.Qualitaetskontrollen
                .Where(q => q.ID == request.Id
                         && q.FirmaID == companyId)
                .FirstOrDefaultAsync(cancellationToken: cancellationToken);

            Guard.Against.Null(qualityControl, nameof(qualityControl));

            bool isSuccess;

            try
            {
                // Only the quality-control record is removed here. What happens to its value rows
                // is left to the data model.
                _Context.Qualitaetskontrollen.Remove(qualityControl);
                await _Context.SaveChangesAsync(cancellationToken);
                isSuccess = true;
            }
            catch (Exception exception)
            {
                throw new InvalidOperationException($"{exception.Message} - {exception.InnerException}");
            }

            return isSuccess;
        }
    }
}
