/*
 * Creates, updates and deletes quality-control records for the current user's company, one MediatR
 * request type per operation. Creating validates the input, finds the register and the calendar
 * year that covers today, and reserves the next number for that register. It then builds the
 * record, fills in its descriptions, adds one value row per known characteristic and saves
 * everything in one call. Finally it confirms the number and releases the reservation. Updating
 * finds the record by id and company and then changes or adds its value rows, while deleting
 * removes the record. Update and delete rewrap any failure as an InvalidOperationException.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using CYNOVIK.MasterData.BL.Features.V0.Serialnumber;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.QualityControl;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Features.V0.QualityControl
{
    /// <summary>
    /// Handles all three commands with the same injected context, so every read, add and save in
    /// one handler call goes through one change tracker.
    /// </summary>
    public class QualityControlCommandHandler : IRequestHandler<QualityControlPostCommand, string>,
                                                IRequestHandler<QualityControlPatchCommand, string>,
                                                IRequestHandler<QualityControlDeleteCommand, bool>

    {
        /// <summary>
        /// Used for every read and write, and passed into the numbering calls so that reserving,
        /// confirming and releasing numbers work on the same context.
        /// </summary>
        private QualityControlContext _context;
        /// <summary>
        /// Read-only source for the production and article lookups that build descriptions when a
        /// record is created.
        /// </summary>
        private ViewContext _viewContext;
        private IPackRegisternummern _packRegisternummern;
        /// <summary>
        /// Used only to send a SerialnumberQuery when a description has to come from a serial
        /// number.
        /// </summary>
        private IMediator _mediator;
        /// <summary>
        /// Supplies the company id that is written to new rows and that limits updates and deletes
        /// to the caller's company.
        /// </summary>
        private ICurrentUserResolverService _currentUserResolverService;

        public QualityControlCommandHandler(QualityControlContext context, ViewContext viewContext, IPackRegisternummern packRegisternummern, IMediator mediator, ICurrentUserResolverService currentUserResolverService)
        {
            _context = context;
            _viewContext = viewContext;
            _packRegisternummern = packRegisternummern;
            _mediator = mediator;
            _currentUserResolverService = currentUserResolverService;
        }
        /// <summary>
        /// Returns the ID of the new record. Any guard failure, missing register or missing year
        /// throws before a number is reserved.
        /// </summary>
        public async Task<string> Handle(QualityControlPostCommand request, CancellationToken cancellationToken)
        {
            // Check if params are valid
            var companyId = _currentUserResolverService.GetCompanyID();
            // Throws if the current user has no company id, because every lookup and new row
            // depends on it.
            Guard.Against.NullOrWhiteSpace(companyId);

            // Only the article, employee and register ids are required; the serial number,
            // production and activity ids may be null.
            Guard.Against.NullOrWhiteSpace(request.ArticleId, nameof(request.ArticleId));
            Guard.Against.NullOrWhiteSpace(request.EmployeeId, nameof(request.EmployeeId));
            Guard.Against.NullOrWhiteSpace(request.RegisterId, nameof(request.RegisterId));

            // Check register
            var register = await _context.Register
            .Where(q => q.ID == request.RegisterId)
            .Select(q => new
            {
                ID = q.ID,
                q.Art,
                q.Kode
            })
            .FirstOrDefaultAsync(cancellationToken); 

            // An unknown register id throws here; the register's Art is needed later to confirm
            // the number.
            Guard.Against.Null(register);

            // One date is used both to choose the calendar year and as the record's Datum, so the
            // two always agree.
            var documentDate = DateTime.Today;

            // Check Jahr
            var Kalenderjahr = await _context.Jahre
                .Where(q => q.FirmaID == companyId && q.Typ == 1 && q.DatumBeginn <= documentDate && q.DatumEnde >= documentDate)
                .Select(q => new
                {
                    q.Kode,
                    q.ID
                })
                .FirstOrDefaultAsync(cancellationToken);

            // Needs a year of Typ 1 for this company whose range includes today; its Kode becomes
            // KJahr and keys the numbering.
            Guard.Against.Null(Kalenderjahr, nameof(Kalenderjahr), "Kalenderjahr nicht vorhanden");

            (decimal? Nummer, string externId, string ErrorText) = await _packRegisternummern.GetnaechstenummerAsync(_context, companyId, request.RegisterId, Kalenderjahr.Kode, "");

            // A numbering error throws before the try block, so no release is attempted for this
            // call.
            if (!string.IsNullOrWhiteSpace(ErrorText))
            {
                throw new Exception(ErrorText);
            }

            // Once a number has been reserved under externId, the finally block releases it
            // whether creation succeeds or throws.
            try
            {

            // The explicit cast from decimal? throws InvalidOperationException if no number came
            // back; that happens inside the try, so the release still runs. The one Denomination
            // fills all three description slots.
            QualitaetskontrollenDb qualityControl = new QualitaetskontrollenDb
            {
                FirmaID = companyId,
                Nummer = (long)Nummer,
                ArtID = request.ArticleId,
                Snid = request.SerialnumberId,
                ProdID = request.ProductionId,
                AktID = request.ActivityId,
                KJahr = Kalenderjahr.Kode,
                Datum = documentDate,
                QKRegID = request.RegisterId,
                MitarbID = request.EmployeeId,
                Bezeichnung1 = request.Denomination,
                Bezeichnung2 = request.Denomination,
                Bezeichnung3 = request.Denomination
            };

            // The entity is tracked from here, so the description and value changes below reach
            // the database through the single save later on.
            _context.Qualitaetskontrollen.Add(qualityControl);

            // Descriptions are built only when no Denomination was given; an empty or
            // whitespace-only Denomination counts as none.
            if (string.IsNullOrWhiteSpace(qualityControl.Bezeichnung1))
            {
                // A production id takes precedence over a serial number id; only one of the two
                // supplies the description prefix.
                if (!string.IsNullOrWhiteSpace(request.ProductionId))
                {
                    var produktionData = await _viewContext.ViewProduktionen
                        .Where(q => q.Prodid == request.ProductionId)
                        .Select(q => new
                        {
                            q.Prodid,
                            q.Prodkey
                        })
                        .ToListAsync(cancellationToken);

                    if (produktionData.Count > 0)
                    {
                        // The first matching production's Prodkey goes into all three slots as a
                        // shared prefix.
                        qualityControl.Bezeichnung1 = produktionData.FirstOrDefault()?.Prodkey;
                        qualityControl.Bezeichnung2 = produktionData.FirstOrDefault()?.Prodkey;
                        qualityControl.Bezeichnung3 = produktionData.FirstOrDefault()?.Prodkey;
                    }

                }
                else if (!string.IsNullOrWhiteSpace(request.SerialnumberId))
                {
                    // Serial number data comes through the mediator; a null or empty result leaves
                    // the slots unchanged.
                    List<SerialnumberDto>? serialnumberData = await _mediator.Send(new SerialnumberQuery { Id = request.SerialnumberId }, cancellationToken);

                    if (serialnumberData != null && serialnumberData.Count > 0)
                    {
                        qualityControl.Bezeichnung1 = serialnumberData.FirstOrDefault()?.Number;
                        qualityControl.Bezeichnung2 = serialnumberData.FirstOrDefault()?.Number;
                        qualityControl.Bezeichnung3 = serialnumberData.FirstOrDefault()?.Number;
                    }
                }

                // Appends article text per language: DE into slot 1, IT into slot 2 and EN into
                // slot 3. Example: prefix "P100", German code "A1 " and text "Bolt " give "P100:
                // A1 - Bolt". With no prefix the slot is null and becomes ": A1 - Bolt".
                if (!string.IsNullOrWhiteSpace(request.ArticleId))
                {
                    var artikelData = await _viewContext.ViewArtikel
                        .Where(q => q.Artid == request.ArticleId)
                        .Select(q => new
                        {
                            q.Artid,
                            q.Sprid,
                            q.Artkode,
                            q.Artbezeichnungnohtml
                        })
                        .ToListAsync(cancellationToken);

                    if (artikelData.Count > 0)
                    {
                        // The rows are already in memory, so Sprid is trimmed and upper-cased
                        // before comparing, which makes "de " match "DE". A language with no row
                        // leaves its slot unchanged.
                        if (artikelData.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "DE") != null)
                        {
                            qualityControl.Bezeichnung1 = $"{qualityControl.Bezeichnung1}: {artikelData.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "DE")?.Artkode.Trim()} - {artikelData.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "DE")?.Artbezeichnungnohtml?.Trim()}";
                        }

                        if (artikelData.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "IT") != null)
                        {
                            qualityControl.Bezeichnung2 = $"{qualityControl.Bezeichnung2}: {artikelData.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "IT")?.Artkode.Trim()} - {artikelData.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "IT")?.Artbezeichnungnohtml?.Trim()}";
                        }

                        if (artikelData.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "EN") != null)
                        {
                            qualityControl.Bezeichnung3 = $"{qualityControl.Bezeichnung3}: {artikelData.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "EN")?.Artkode.Trim()} - {artikelData.FirstOrDefault(q => q.Sprid.Trim().ToUpper() == "EN")?.Artbezeichnungnohtml?.Trim()}";
                        }
                    }
                }

            }

            // Descriptions are Strings with a length of 200 characters. Shorten if longer.
            if (qualityControl.Bezeichnung1?.Length > 200)
                qualityControl.Bezeichnung1 = qualityControl.Bezeichnung1.Substring(0, 200);
            // A null description stays null, because a null length never compares greater than
            // 200.
            if (qualityControl.Bezeichnung2?.Length > 200)
                qualityControl.Bezeichnung2 = qualityControl.Bezeichnung2.Substring(0, 200);
            if (qualityControl.Bezeichnung3?.Length > 200)
                qualityControl.Bezeichnung3 = qualityControl.Bezeichnung3.Substring(0, 200);

            // A null Values list is treated as empty. A value whose characteristic id is not found
            // is skipped without error.
            foreach (var requestValue in request.Values ?? [])
            {
                var qualityCharacteristic = await _context.Qualitaetsmerkmale
                .Where(q => q.ID == requestValue.QualityCharacteristicId)
                .Select(q => new
                {
                    q.ID,
                    q.FeldTyp,
                    q.FeldDezimal,
                    q.FeldLaenge
                }).FirstOrDefaultAsync(cancellationToken);


                if (qualityCharacteristic != null)
                {
                    // Links the value to the new record through its ID; a missing Order is stored
                    // as 0.
                    QualitaetskWerteDb? qualityControlValue = new QualitaetskWerteDb()
                    {
                        FirmaID = companyId,
                        QkID = qualityControl.ID,
                        QualMerkID = requestValue.QualityCharacteristicId,
                        Bemerkung = requestValue.Note,
                        Folge = requestValue.Order ?? 0,
                    };
                    _context.QualitaetskWerte.Add(qualityControlValue);

                    // FeldTyp chooses the actual-value column: 2 is a decimal in IstZahl, 3 a
                    // boolean in IstLogisch, 4 a code from the detail list in IstZeichen, and any
                    // other type is stored as plain text in IstZeichen.
                    if (qualityCharacteristic.FeldTyp == 2)
                    {
                        // Starts at 0, so an empty or unparseable input is stored as 0 rather than
                        // left unset.
                        qualityControlValue.IstZahl = 0m;
                        if (!string.IsNullOrWhiteSpace(requestValue.Value))
                        {
                            // Parses with en-US conventions, so "12.5" is stored as 12.5.
                            if (decimal.TryParse(requestValue.Value, new CultureInfo("en-US"), out var validatedValue))
                            {
                                qualityControlValue.IstZahl = validatedValue;
                            }
                        }
                    }
                    else if (qualityCharacteristic.FeldTyp == 3)
                    {
                        // Convert.ToBoolean gives false for null, accepts "true" or "false" in any
                        // case, and throws FormatException for other text such as "1". That aborts
                        // creation, and the number is still released.
                        qualityControlValue.IstLogisch = Convert.ToBoolean(requestValue.Value);
                    }
                    else if (qualityCharacteristic.FeldTyp == 4)
                    {
                        if (!string.IsNullOrWhiteSpace(requestValue.Value))
                        {
                            // Matches a detail of this characteristic either by its ID or by its
                            // code, ignoring case and surrounding spaces, and stores the code
                            // rather than the ID. With no match, IstZeichen stays unset.
                            var qualityCharacteristicDetailData = await _context.QualitaetsmerkmaleDetail
                            .Where(q => q.QualMerkID == qualityCharacteristic!.ID && (q.ID == requestValue.Value || q.Kode.ToUpper().Trim() == requestValue.Value.ToUpper().Trim()))
                            .Select(q => new
                            {
                                q.ID,
                                q.Kode,
                            })
                            .FirstOrDefaultAsync(cancellationToken);

                            if (qualityCharacteristicDetailData != null)
                            {
                                qualityControlValue.IstZeichen = qualityCharacteristicDetailData.Kode;
                            }

                        }

                    }
                    else
                    {
                        qualityControlValue.IstZeichen = requestValue.Value;
                    }

                    // Copies the target settings for this characteristic and article onto the
                    // value; if there are none, the target fields stay unset.
                    var qualityCharacteristicItem = await _context.QualitaetsmerkmaleArtikel
                        .Where(q => q.QualMerkID == qualityCharacteristic.ID && q.ArtID == request.ArticleId)
                        .Select(q => new
                        {
                            q.Pflicht,
                            q.SollLogisch,
                            q.SollVergleich,
                            q.SollZahlVon,
                            q.SollZahlBis,
                            q.SollZeichen
                        })
                        .FirstOrDefaultAsync(cancellationToken);

                    if (qualityCharacteristicItem != null)
                    {
                        qualityControlValue.Vergleich = qualityCharacteristicItem.SollVergleich;
                        qualityControlValue.SollLogisch = qualityCharacteristicItem.SollLogisch;
                        qualityControlValue.SollZahlVon = qualityCharacteristicItem.SollZahlVon;
                        qualityControlValue.SollZahlBis = qualityCharacteristicItem.SollZahlBis;
                        qualityControlValue.SollZeichen = qualityCharacteristicItem.SollZeichen;
                    }
                }
            }

            // Persists the record and all of its value rows together; this has to happen before
            // the number is confirmed.
            await _context.SaveChangesAsync(cancellationToken);

            // Confirms the used number with the register, which may return a different number.
            long? newNumber = await _packRegisternummern.SetregnumnummerAsync(_context, companyId, request.RegisterId, Kalenderjahr.Kode, "", externId, qualityControl.Nummer, register.Art);

            // A null result, or the same number, leaves Nummer as it was reserved.
            if (newNumber.HasValue && newNumber.Value != qualityControl.Nummer)
            {
                qualityControl.Nummer = newNumber.Value;
            }

            // Runs the finally block, which releases the reservation, before the ID reaches the
            // caller.
            return qualityControl.ID;
            }
            finally
            {
            // Releases the number reserved under externId, whether or not the earlier steps
            // succeeded.
            await _packRegisternummern.UnlocknummerAsync(_context, externId);
            }
        }

        /// <summary>
        /// Returns the record's ID. A blank id or a record that is not in the caller's company
        /// throws before the try, so that failure is not rewrapped.
        /// </summary>
        public async Task<string> Handle(QualityControlPatchCommand request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            QualitaetskontrollenDb qualityControl = await _context.Qualitaetskontrollen.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(qualityControl);

            try
            {
                // For each known characteristic, updates this record's existing value row or adds
                // a new one; unknown characteristic ids are skipped.
                foreach (var requestValue in request.Values ?? [])
                {
                    var qualityCharacteristic = await _context.Qualitaetsmerkmale
                    .Where(q => q.ID == requestValue.QualityCharacteristicId)
                    .Select(q => new
                    {
                        q.ID,
                        q.FeldTyp,
                        q.FeldDezimal,
                        q.FeldLaenge
                    })
                    .FirstOrDefaultAsync(cancellationToken);

                    if (qualityCharacteristic != null)
                    {
                        QualitaetskWerteDb? qualityControlValue = await _context.QualitaetskWerte
                        .Where(q => q.QkID == qualityControl.ID && q.QualMerkID == requestValue.QualityCharacteristicId)
                        .FirstOrDefaultAsync(cancellationToken);

                        if (qualityControlValue == null)
                        {
                            qualityControlValue = new QualitaetskWerteDb()
                            {
                                FirmaID = companyId,
                                QkID = qualityControl.ID,
                                QualMerkID = requestValue.QualityCharacteristicId
                            };

                            _context.QualitaetskWerte.Add(qualityControlValue);
                        }

                        // A null Note or Order keeps the stored value, which allows partial
                        // updates, unlike creation, where a missing Order becomes 0.
                        if (requestValue.Note != null)
                        {
                            qualityControlValue.Bemerkung = requestValue.Note;
                        }

                        if (requestValue.Order != null)
                        {
                            qualityControlValue.Folge = (int)requestValue.Order;
                        }

                        // The actual value is always rewritten by type: a missing Value gives 0
                        // for type 2, false for type 3, "" for type 4 and null for other types.
                        // Target fields are not touched here.
                        if (qualityCharacteristic.FeldTyp == 2)
                        {
                            qualityControlValue.IstZahl = 0;
                            if (!string.IsNullOrWhiteSpace(requestValue.Value))
                            {
                                if (decimal.TryParse(requestValue.Value, new CultureInfo("en-US"), out var validatedValue))
                                {
                                    qualityControlValue.IstZahl = validatedValue;
                                }
                            }
                        }
                        else if (qualityCharacteristic.FeldTyp == 3)
                        {
                            qualityControlValue.IstLogisch = Convert.ToBoolean(requestValue.Value);
                        }
                        else if (qualityCharacteristic.FeldTyp == 4)
                        {
                            // Cleared first so that an unknown code empties the field instead of
                            // keeping the old code.
                            qualityControlValue.IstZeichen = "";
                            if (!string.IsNullOrWhiteSpace(requestValue.Value))
                            {
                                var qualityCharacteristicDetailData = await _context.QualitaetsmerkmaleDetail
                                .Where(q => q.QualMerkID == qualityCharacteristic!.ID && (q.ID == requestValue.Value || q.Kode.ToUpper().Trim() == requestValue.Value.ToUpper().Trim()))
                                .Select(q => new
                                {
                                    q.ID,
                                    q.Kode,
                                })
                                .FirstOrDefaultAsync(cancellationToken);

                                if (qualityCharacteristicDetailData != null)
                                {
                                    qualityControlValue.IstZeichen = qualityCharacteristicDetailData.Kode;
                                }

                            }

                        }
                        else
                        {
                            qualityControlValue.IstZeichen = requestValue.Value;
                        }

                    }
                }

                // Saves every value change and new row in one call.
                await _context.SaveChangesAsync(cancellationToken);

                return qualityControl.ID;
            }
            catch (Exception ex)
            {
                // Interpolating the inner exception inserts its full ToString text; the original
                // exception is not attached as InnerException.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }

        /// <summary>
        /// Returns true after a successful delete; any failure throws instead of returning false.
        /// </summary>
        public async Task<bool> Handle(QualityControlDeleteCommand request, CancellationToken cancellationToken)
        {
            var companyId = _currentUserResolverService.GetCompanyID();

            Guard.Against.NullOrWhiteSpace(request.Id, nameof(request.Id));

            QualitaetskontrollenDb qualityControl = await _context.Qualitaetskontrollen.Where(q => q.ID == request.Id && q.FirmaID == companyId).FirstOrDefaultAsync(cancellationToken);

            Guard.Against.Null(qualityControl);

            try
            {
                // The removal is only tracked here and reaches the database at the following save.
                _context.Qualitaetskontrollen.Remove(qualityControl);

                await _context.SaveChangesAsync(cancellationToken);

                return true;
            }
            catch (Exception ex)
            {
                // Rewrapped the same way as in the update handler, so callers see an
                // InvalidOperationException for any save failure.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }
    }
}
