/*
 * Static helpers for packing lists (Ladelisten) in sales and warehouse. They check document types,
 * build a per-user packing-list filter, rebook all rows of a collo number onto a stock position,
 * and read a user-property switch for VPK1 picking. They also turn a packing list into a sales
 * document, or create or update a packing list from picked movements. The methods share no state,
 * and each takes from the caller the EF Core contexts, IPack… interfaces and MediatR mediator it
 * needs. The longer methods run in this order: validate, call the package, log, then optionally
 * print; they log through ProtocollHelper or RadixSystemProtocolCommand and print through
 * JobexecparameterPostCommand.
 */
using CYNOVIK.MasterData.BL.Features.V0.Jobexecparameter;
using CYNOVIK.MasterData.BL.Features.V0.Packinglist;
using CYNOVIK.MasterData.BL.Features.V0.Radix;
using CYNOVIK.MasterData.BL.Features.V0.User;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Protocoll;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.MasterData.BL.Infrastructure.Warehouse;
using CYNOVIK.MasterData.BL.Resources;
using JalraRo.Core.Base.Common;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static class PackinglistHelper
{
    /// <summary>
    /// Document types available for packing list functionality
    /// 13 - Packing list
    /// 15 - Sales invoice
    /// </summary>
    public static readonly List<int> DocumentTypesPackingList = [13, 15];

    /// <summary>
    /// Document types available for packing list with "for production" option
    /// 13 - Packing list
    /// 15 - Sales invoice
    /// 16 - Work order
    /// </summary>
    public static readonly List<int> DocumentTypesPackingListWithForProduction = [13, 15, 16];

    public static bool CheckIsPackingList(int documentType)
    {
        // Only the two entries of DocumentTypesPackingList count here, so 16 from
        // DocumentTypesPackingListWithForProduction returns false.
        return DocumentTypesPackingList.Contains(documentType);
    }

    /// <summary>
    /// Returns null when the user has no PDA_FILTER_VK_LADELISTEN condition, so callers can tell
    /// "no filter configured" apart from a filter result. Otherwise it returns the VKLieferscheine
    /// IDs whose DokID appears in VIEWDOKUMENTE_VERKAUF under that condition.
    /// </summary>
    public static async Task<List<string>?> GetPackingslistIdsFromBenutzer(
        SalesContext context,
        ViewContext viewContext,
        IPackUty packUty,
        string companyId,
        string userId,
        CancellationToken cancellationToken)
    {
        // The fetched text is a SQL condition; if it is empty or whitespace, the method returns
        // null.
        var benpropwhere = await packUty.Getbenpropwhere1Async(context, companyId, userId, "PDA_FILTER_VK_LADELISTEN", "");
        if (!string.IsNullOrWhiteSpace(benpropwhere))
        {
            // The condition is concatenated after WHERE, so it must be valid SQL against this
            // view; the query then projects Dokid and removes repeats.
            var sql = "SELECT distinct dokid from VIEWDOKUMENTE_VERKAUF where " + benpropwhere;
            var dokIds = await viewContext.ViewDokumente_Verkauf
                .FromSqlRaw(sql)
                .Select(q => q.Dokid)
                .Distinct().ToListAsync(cancellationToken);
            if (dokIds.Count > 0)
            {
                // The second step maps the document IDs to packing-list IDs; Distinct drops
                // repeats when more than one row shares an ID.
                return await context.VKLieferscheine
                    .Where(q => dokIds.Contains(q.DokID))
                    .Select(q => q.ID)
                    .Distinct().ToListAsync(cancellationToken);
            }

            // When the filter matches no document, a one-element list holding a literal ID is
            // returned rather than an empty list or null.
            return ["FakeID"];
        }

        return null;
    }

    /// <summary>
    /// Rebooks every collo row of the company whose number matches colloNumber onto stockPositionId
    /// with stockTemplateId via UmbuchenkollonummerAsync. Returns the trimmed transfer ID, or ""
    /// when no collo row matches or the package gives none. Validation and package errors throw
    /// InvalidOperationException with text in the user's language.
    /// </summary>
    public static async Task<string> TransferColloNumber(WarehouseContext context,
        WarehouseContextReadOnly contextReadOnly,
        MasterDataContextReadOnly masterDataContextReadOnly,
        ProtokollContext protokollContext,
        IPackLadeliste packLadeliste,
        string companyId,
        string userId,
        UserLanguage language,
        string colloNumber,
        string stockTemplateId,
        string stockPositionId,
        string employeeId,
        CancellationToken cancellationToken)
    {
        // Stays empty unless the package returns a transfer ID; both the return value and the
        // follow-up updates depend on it.
        var transferId = "";

        // The checks run in this order: position ID given, position exists, template ID given,
        // template exists. The first failure throws before anything is logged or changed.
        if (string.IsNullOrWhiteSpace(stockPositionId))
        {
            throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Stellplatz nicht übergeben", "Ubicazione non specificata", "Stock position not set!"));
        }

        // The position's Kode is kept for the mismatch log entry written after the rebooking.
        var stockposition = await context.Stellplaetze.Where(q => q.ID == stockPositionId).Select(q => new {q.ID, q.Kode })
            .FirstOrDefaultAsync(cancellationToken);
        if (stockposition == null)
        {
            throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Stellplatz existiert nicht", "Ubicazione non esiste", "Stock position not exists"));
        }

        if (string.IsNullOrWhiteSpace(stockTemplateId))
        {
            throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Lagerschablone nicht übergeben", "Causale di magazzino non specificata", "Stock template not set!"));
        }

        var lagerSchablone = await context.LagerSchablonen.Where(q => q.ID == stockTemplateId).Select(q => new {q.ID, q.Kode })
            .FirstOrDefaultAsync(cancellationToken);
        if (lagerSchablone == null)
        {
            throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Lagerschablone existiert nicht", "Causale di magazzino non esiste", "Stock template not exists"));
        }

        // The Info entry is written before the collo lookup, so it appears even when no collo
        // matches and nothing is rebooked.
        await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "UmbuchenKollonummer", "Info",
            $"Call PACKLADELISTE.UMBUCHENKOLLONUMMER: p_firmaid={companyId} p_lagerschabid={stockTemplateId} p_kollonummer={colloNumber} p_stplid={stockPositionId} p_benid={userId}",
            cancellationToken);

        // Kollonummern der Firma ermitteln
        var stockitems = await contextReadOnly.KolloNummern.Where(q =>
                q.FirmaID == companyId &&
                q.KolloNr.Trim().ToUpper() == colloNumber.Trim().ToUpper())
            .Select(q => new
            {
                q.FirmaID,
                q.VKLfsID,
                q.KolloNr,
                q.ID,
                q.StplID,
                StplKode = q.Stellplaetze != null ? q.Stellplaetze.Kode.Trim() : ""
            })
            .ToListAsync(cancellationToken);

        // The collo rows are read before the rebooking, so each row's StplID and StplKode hold the
        // position it came from, and the remark below uses them. Matching trims and upper-cases
        // both sides, so " ab12 " finds "AB12".
        if (stockitems.Any())
        {
            // The last argument is an empty string; the call returns a tuple carrying error and
            // transferId.
            var result = await packLadeliste.UmbuchenkollonummerAsync(context, companyId, stockTemplateId,
                colloNumber, stockPositionId, userId, "");
            // Any non-blank error is logged as Error and replaced by a generic localized
            // exception, so the package text appears only in the protocol.
            if (result.error is {Length: > 0} && !string.IsNullOrWhiteSpace(result.error))
            {
                await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "UmbuchenKollonummer", "Error",
                    $"Call PACKLADELISTE.UMBUCHENKOLLONUMMER: Error={result.error}",
                    cancellationToken);

                throw new InvalidOperationException(CommonHelper.GetLanguageDescription(language, "Fehler bei der Umbuchung. Bitte Radix-Protokoll kontrollieren", "Errore durante il trasferimento. Controllare il protocollo Radix", "Error during rebooking. Please check the Radix protocol"));

            }

            if (result.transferId is {Length: > 0} && !string.IsNullOrWhiteSpace(result.transferId))
            {
                transferId = result.transferId.Trim();
            }

            // Re-reads the read-only context after the rebooking to count rows of this collo that
            // are still not on the target position.
            var items = await contextReadOnly.KolloNummern.Where(q =>
                    q.FirmaID == companyId &&
                    q.KolloNr.Trim().ToUpper() == colloNumber.Trim().ToUpper() &&
                    q.StplID != stockPositionId)
                .Select(q => new
                {
                    q.FirmaID,
                    q.VKLfsID,
                    q.KolloNr,
                    q.ID,
                }).ToListAsync(cancellationToken);

            if (items.Any())
            {
                // A mismatch is only logged with the count and the target Kode; it does not throw,
                // and the method carries on.
                await ProtocollHelper.CreateProtocoll(protokollContext, companyId, userId, "UmbuchenKollonummer", "Error", $"Kollonummer:{colloNumber} bei {items.Count} nicht auf Stellplatz {stockposition.Kode.Trim()} umgestellt!",
                    cancellationToken);
            }

            // The remarks and the document employee are updated only when a transfer ID came back;
            // without one, nothing is saved.
            if (!string.IsNullOrWhiteSpace(transferId))
            {
                foreach (var item in stockitems)
                {
                    // Each row is reloaded from the tracked WarehouseContext because the earlier
                    // anonymous projection is not tracked and cannot be saved.
                    var kollonummerDb = await context.KolloNummern.FirstOrDefaultAsync(q => q.ID == item.ID, cancellationToken);
                    if (kollonummerDb != null)
                    {
                        // Example: a row that was on position Kode "A-01" with StplID "X" gets the
                        // remark "Picked stockposition: A-01 (X)".
                        kollonummerDb.Bemerkung = $"Picked stockposition: {item.StplKode.Trim()} ({item.StplID})";
                    }
                }

                // Determine employee from user if not set
                if (!string.IsNullOrWhiteSpace(userId) && string.IsNullOrWhiteSpace(employeeId))
                {
                    // An explicit employeeId wins. Otherwise the first Mitarbeiter linked to the
                    // user is used, and if none is found the document step is skipped.
                    var mitarb = await masterDataContextReadOnly.Mitarbeiter.Where(q => q.BenID == userId)
                        .Select(q => new {q.ID, q.Kode })
                        .FirstOrDefaultAsync(cancellationToken);
                    if (mitarb != null)
                    {
                        employeeId = mitarb.ID;
                    }
                }

                if (!string.IsNullOrWhiteSpace(employeeId))
                {
                    // The Lager row whose ID equals transferId supplies the document of the
                    // rebooking.
                    var documentId = await context.Lager.Where(q => q.ID == transferId).Select(q => q.DokID)
                        .FirstOrDefaultAsync(cancellationToken);
                    if (!string.IsNullOrWhiteSpace(documentId))
                    {
                        var document =
                            await context.Dokumente.Where(q => q.ID == documentId).FirstOrDefaultAsync(cancellationToken);
                        if (document != null && string.IsNullOrEmpty(document.MitArbID))
                            // Set employeeId only if MitArbID not set
                        {
                            document.MitArbID = employeeId;
                        }
                    }
                }

                // A single save commits the remark changes and the document employee together.
                await context.SaveChangesAsync(cancellationToken);
            }
        }

        return transferId;
    }

    /// <summary>
    /// Reads the user property PDA_KOMMISSIONIERUNG_VPK1_AKTI through UserPropertyQuery with an
    /// empty IdField.
    /// </summary>
    public static async Task<bool> IsVpk1PickingActive(IMediator mediator, CancellationToken cancellationToken)
    {
        var isVpk1PickingActive = false;
        var vpk1PickingActiveString = await mediator.Send(
            new UserPropertyQuery()
            {
                UserDefCode = "PDA_KOMMISSIONIERUNG_VPK1_AKTI",
                IdField = ""
            }, cancellationToken);
        // Only "TRUE" in any letter case gives true; for example "True" gives true, while "1", ""
        // or null give false.
        if (!string.IsNullOrEmpty(vpk1PickingActiveString) && vpk1PickingActiveString.ToUpper() == "TRUE")
        {
            isVpk1PickingActive = true;
        }

        return isVpk1PickingActive;
    }

    // ReSharper disable once FunctionComplexityOverflow
    public static async Task<string> CreateSalesDocumentFromPackingList(IMediator mediator, SalesContext salesContext,
        SalesContextReadOnly salesContextReadOnly, UserContext userContext, IPack1678 pack1678, string companyId, string userId,
        string packingListId, string invoiceTypeIdDocument, int invoiceTypeDocument, int printerNumber, string additionalFieldDefId_PackingList_Printing_Created_SalesDocument, CancellationToken cancellationToken)
    {
        //Rechnungs Schablone des Lieferschein ermitteln
        if (string.IsNullOrWhiteSpace(invoiceTypeIdDocument))
        {
            // When no invoice template ID is passed, it is derived from the packing list's
            // FakSchabID. The candidates are that template's alternatives, limited to a matching
            // DokumentArt when one is requested.
            var invoiceTypeId = await salesContextReadOnly.VKLieferscheine
                .Where(q => q.ID == packingListId)
                .Select(q => q.FakSchabID).FirstOrDefaultAsync(cancellationToken);
            if (!string.IsNullOrWhiteSpace(invoiceTypeId))
            {
                var alternativeQuery = salesContextReadOnly.FakturierSchablonenAlternativ
                    .Where(q => q.FakSchabID == invoiceTypeId);
                // An invoiceTypeDocument of 0 or less means no DokumentArt filter, so all
                // alternatives of the template qualify.
                if (invoiceTypeDocument > 0)
                {
                    alternativeQuery = alternativeQuery
                        .Where(q => q.FakturierSchablonen_FakSchabAlternativFakSchabID.DokumentArt == invoiceTypeDocument);
                }

                // Taking the lowest alternative ID makes the choice repeatable when several
                // alternatives qualify.
                invoiceTypeIdDocument = await alternativeQuery
                    .OrderBy(q => q.FakSchabAlternativFakSchabID)
                    .Select(q => q.FakSchabAlternativFakSchabID).FirstOrDefaultAsync(cancellationToken);
            }
        }

        // The method reports its outcome as a string: a localized message or package error text on
        // failure, and string.Empty on success.
        if (string.IsNullOrWhiteSpace(invoiceTypeIdDocument))
        {
            return CYNOVIK.MasterData.BL.Resources.Localize.ID_FAKTURIERSCHABLONE_NICHT_VORHANDEN;
        }

        // Only the first packing list the query returns is used from here on.
        var packingLists = await mediator.Send(
            new PackingListQuery() {Id = packingListId}, cancellationToken);

        if (packingLists.Count == 0)
        {
            return CYNOVIK.MasterData.BL.Resources.Localize.ID_NO_PACKINGLISTS_FOUND;
        }

        // TransferladelisteAsync receives the packing list's DocumentId and the template ID; a
        // returned document ID of 0 means it failed.
        var (dokumentId, sFehler) =
            await pack1678.TransferladelisteAsync(salesContext, companyId, packingLists[0].DocumentId,
                invoiceTypeIdDocument, userId, "");
        if (dokumentId == 0)
        {
            // A blank error text is replaced by a fixed message, so this failure never reaches the
            // caller as string.Empty, which would read as success.
            return !string.IsNullOrWhiteSpace(sFehler) ? sFehler : "Empty error from pack1678.transferladeliste";
        }

        // Loads the customer and EKVKDokumentArt of the packing list document
        // packingLists[0].DocumentId; its ID is what gets printed below.
        var oDokument = await salesContext.Dokumente.Where(q => q.ID == packingLists[0].DocumentId)
            .Select(q => new {q.ID, q.KunID, q.EKVKDokumentArt}).FirstOrDefaultAsync(cancellationToken);

        if (oDokument != null)
        {
            int packingListPrintingMode;

            // EKVKDokumentArt selects the print mode sent as ARTDOKUMENT: 1, 6, 7 and 8 give 3; 2,
            // 3, 10, 11 and 12 give 4. Any other value gives 0, and nothing is printed.
            switch (oDokument.EKVKDokumentArt)
            {
                case 1:
                case 6:
                case 7:
                case 8:
                packingListPrintingMode = 3;
                break;
                case 2:
                case 3:
                case 10:
                case 11:
                case 12:
                    packingListPrintingMode = 4;
                    break;
                default:
                    packingListPrintingMode = 0;
                    break;
            }

            if (packingListPrintingMode > 0)
            {
                // Printing is on by default. When both an additional-field definition and a
                // customer are set, printing happens only if that customer's field for the
                // definition has Logisch true, so a missing field turns it off.
                var transferDocumentPrintingOn = true;
                if (!string.IsNullOrWhiteSpace(additionalFieldDefId_PackingList_Printing_Created_SalesDocument) &&
                    !string.IsNullOrWhiteSpace(oDokument.KunID))
                {
                    transferDocumentPrintingOn = false;
                    var zusatzfeld = await salesContextReadOnly.ZusatzFelder
                        .Where(q => q.KunID == oDokument.KunID && q.ZusFeldDefID == additionalFieldDefId_PackingList_Printing_Created_SalesDocument)
                        .Select(q => new {q.ID, q.Logisch })
                        .FirstOrDefaultAsync(cancellationToken);
                    if (zusatzfeld is {Logisch: true})
                    {
                        transferDocumentPrintingOn = true;
                    }
                }

                if (transferDocumentPrintingOn)
                {
                    // The user's Kode, trimmed, is sent as Benutzer; it is null when the user is
                    // not found.
                    var benID = await userContext.Benutzer
                        .Where(q => q.ID == userId)
                        .Select(q => q.Kode.Trim())
                        .FirstOrDefaultAsync(cancellationToken);

                    // The printer filter defaults to LFS; a positive printerNumber replaces it, so
                    // 2 gives "2".
                    var printer = "LFS";
                    if (printerNumber > 0)
                    {
                        printer = printerNumber.ToString();
                    }

                    // The print job is queued through JobexecparameterPostCommand, and success is
                    // returned whatever this command answers.
                    var result = await mediator.Send(
                        new JobexecparameterPostCommand()
                        {
                            Call = "CLSJOBEXECAPPDOKUMENTEDRUCKEN",
                            Code1 = "ARTDOKUMENT", Value1 = packingListPrintingMode.ToString(), Code2 = "FILTER", Value2 = printer,
                            Code3 = "DOKID", Value3 = oDokument.ID, Code4 = "Benutzer", Value4 = benID
                        },
                        cancellationToken);
                }
            }
        }

        return string.Empty;
    }

    // ReSharper disable once FunctionComplexityOverflow
    public static async Task<CreateUpdateLadelisteFromPickedMovementsResult> CreateUpdateLadelisteFromPickedMovements(IMediator mediator, SalesContext salesContext,
        SalesContextReadOnly salesContextReadOnly, UserContext userContext, IPackVerkauflfs2 packVerkauflfs2, IPackVerkauflfs packVerkauflfs, string companyId, string userId, string packingListId,
        string documentStateIdDelivered, string packingListIdNew, bool printPackingList, int modus, int packingListConcludeCheckAvailability, CancellationToken cancellationToken)
    {
        // PackingListIdNew starts as the passed value and Error as empty. Every failure sets Error
        // and returns at once, so PackingListIdNew keeps the input until the package returns an
        // ID.
        var result = new CreateUpdateLadelisteFromPickedMovementsResult()
        {
            PackingListIdNew = packingListIdNew,
            Error = ""
        };

        // START, the parameter line, the package results and Ende are logged through
        // RadixSystemProtocolCommand; Ende is logged only when no step failed.
        await mediator.Send(
            new RadixSystemProtocolCommand()
            {
                Command = "CreateUpdateLadeliste", Target = "FromPickedMovements", Text = "START"
            },
            cancellationToken);

        // The delivered document state must be given, must exist and must have Status 3. The
        // missing and not-found cases share one message, and any other Status gets a different
        // one.
        if (string.IsNullOrEmpty(documentStateIdDelivered))
        {
            result.Error = Localize.ID_DOKUMENTZUSTAND_FUER_LADELISTEAUSGELIEFERT_NICH;
            return result;
        }

        var protokollDokumenteZustaende = await salesContextReadOnly.DokumenteZustaende
            .Where(q => q.ID == documentStateIdDelivered)
            .Select(q => new {q.ID, q.Status})
            .FirstOrDefaultAsync(cancellationToken);

        if (protokollDokumenteZustaende == null)
        {
            await mediator.Send(
                new RadixSystemProtocolCommand()
                {
                    Command = "CreateUpdateLadeliste",
                    Target = "FromPickedMovements",
                    Text = "Dokumentzustand nicht gefunden " + documentStateIdDelivered
                },
                cancellationToken);

            result.Error = Localize.ID_DOKUMENTZUSTAND_FUER_LADELISTEAUSGELIEFERT_NICH;
            return result;
        }

        if (protokollDokumenteZustaende.Status != 3)
        {
            await mediator.Send(
                new RadixSystemProtocolCommand()
                {
                    Command = "CreateUpdateLadeliste",
                    Target = "FromPickedMovements",
                    Text = "Dokumentzustand ungültig " + documentStateIdDelivered
                },
                cancellationToken);

            result.Error = Localize.ID_DOKUMENTZUSTAND_FUER_LADELISTEAUSGELIEF_UNGUELT;
            return result;
        }

        // The employee must belong to companyId and be linked to userId; it goes to the package
        // call and, when printing, to the print job.
        var mitarbeiterID = await salesContext.Mitarbeiter
            .Where(q => q.FirmaID == companyId &&
                        q.BenID == userId)
            .Select(q => q.ID).FirstOrDefaultAsync(cancellationToken);

        if (string.IsNullOrEmpty(mitarbeiterID))
        {
            result.Error = Localize.ID_MITARBEITER_NICHT_VORHANDEN;
            return result;
        }

        // The company and ID for the package call come from the stored packing list, not from the
        // parameters.
        var vkLfsDoc = await salesContext.VKLieferscheine
            .Where(q => q.ID == packingListId)
            .Select(q => new
            {
                q.ID,
                q.FirmaID,
                q.DokID,
                q.Dokumente.DokZustandID
            })
            .FirstOrDefaultAsync(cancellationToken);

        if (vkLfsDoc == null)
        {
            result.Error = Localize.ID_NO_PACKINGLISTS_FOUND;
            return result;
        }

        await mediator.Send(
            new RadixSystemProtocolCommand()
            {
                Command = "CreateUpdateLadeliste",
                Target = "FromPickedMovements",
                Text = $"p_firmaid:{vkLfsDoc.FirmaID}, p_vklfsid:{vkLfsDoc.ID}, p_dokzustandid:{protokollDokumenteZustaende.ID}, p_mitarbid:{mitarbeiterID}, p_benid:{userId}, p_newvklfsid:{result.PackingListIdNew}, p_modus:{modus}"
            },
            cancellationToken);

        // The result of execution pl4ll
        var errorAsResult = "";
        // The result of execution ladeliste
        (string result, string exceptionError) resultCreateUpdateLadeliste = await packVerkauflfs2.CreateupdateladelisteAsync(salesContext,
            vkLfsDoc.FirmaID,
            vkLfsDoc.ID, protokollDokumenteZustaende.ID,
            mitarbeiterID, userId, "", 1, result.PackingListIdNew, modus);

        // The constants "" and 1 are passed as given. The call returns the new or updated
        // packing-list ID and an exception text, and the exception text is checked first.
        if (!string.IsNullOrWhiteSpace(resultCreateUpdateLadeliste.exceptionError))
        {
            await mediator.Send(
                new RadixSystemProtocolCommand()
                {
                    Command = "CreateUpdateLadeliste",
                    Target = "FromPickedMovements",
                    Text = "PACKVERKAUFLFS2.CREATEUPDATELADELISTE: p_vklfsid=" + vkLfsDoc.ID + " => ERROR:" + resultCreateUpdateLadeliste.exceptionError
                },
                cancellationToken);

            result.Error = resultCreateUpdateLadeliste.exceptionError;
            return result;
        }

        // An empty ID without an exception text is reported as no items picked.
        if (string.IsNullOrEmpty(resultCreateUpdateLadeliste.result))
        {
            await mediator.Send(
                new RadixSystemProtocolCommand()
                {
                    Command = "CreateUpdateLadeliste", Target = "FromPickedMovements",
                    Text = "PACKVERKAUFLFS2.CREATEUPDATELADELISTE: p_vklfsid=" + vkLfsDoc.ID + " => Exception:NULL from PackVerkaufLfs2.createladeliste"
                },
                cancellationToken);

            result.Error = Localize.ID_KEINE_ARTIKEL_KOMMISSIONIERT;
            return result;
        }

        await mediator.Send(
            new RadixSystemProtocolCommand()
            {
                Command = "CreateUpdateLadeliste",
                Target = "FromPickedMovements",
                Text = "PACKVERKAUFLFS2.CREATEUPDATELADELISTE: p_vklfsid=" + vkLfsDoc.ID + " => Neue Ladeliste:" +
                       resultCreateUpdateLadeliste.result
            },
            cancellationToken);

        // Muss immer gesetzt werden auch Ladelisten werden nicht geändert entsprechen wird dann nichte umbenannt.
        result.PackingListIdNew = resultCreateUpdateLadeliste.result != null ? resultCreateUpdateLadeliste.result.Trim() : null;

        // The transfer step works on the packing list named by the package result; if that row
        // cannot be found, the run ends with ID_NO_PACKINGLISTS_FOUND.
        var lfsDoc = await salesContext.VKLieferscheine.Where(q => q.ID == result.PackingListIdNew)
            .Select(q => new {q.ID, q.FirmaID, q.DokID})
            .FirstOrDefaultAsync(cancellationToken);

        if (lfsDoc == null)
        {
            result.Error = Localize.ID_NO_PACKINGLISTS_FOUND;
            return result;
        }

        await mediator.Send(
            new RadixSystemProtocolCommand()
            {
                Command = "CreateUpdateLadeliste", Target = "FromPickedMovements", Text = "Create transfer"
            },
            cancellationToken);

        // Createlager4ll1Async receives 1 and packingListConcludeCheckAvailability; any non-empty
        // text it returns counts as an error.
        errorAsResult = await packVerkauflfs.Createlager4ll1Async(salesContext, lfsDoc.ID, 1,
            packingListConcludeCheckAvailability);
        if (!string.IsNullOrEmpty(errorAsResult))
        {
            // Text longer than 3500 characters is cut, so a 5000-character message keeps its first
            // 3500 characters in both the protocol entry and result.Error.
            if (errorAsResult.Length > 3500)
            {
                errorAsResult = errorAsResult.Substring(0, 3500);    
            }

            await mediator.Send(
                new RadixSystemProtocolCommand()
                {
                    Command = "CreateUpdateLadeliste",
                    Target = "FromPickedMovements",
                    Text = $"Packverkauflfs.createlager4ll: p_vklfsid={lfsDoc.ID}, p_usekollonummern={1} => ERROR:{errorAsResult}"
                },
                cancellationToken);
            result.Error = errorAsResult;

            return result;
        }

        // Printing uses ARTDOKUMENT 3, an empty FILTER, the new packing list's DokID and the
        // employee ID under MITARBID.
        if (printPackingList)
        {
            await mediator.Send(
                new RadixSystemProtocolCommand()
                {
                    Command = "CreateUpdateLadeliste", Target = "FromPickedMovements",
                    Text = "Drucken Kommissionierschein"
                },
                cancellationToken);

            await mediator.Send(
                new JobexecparameterPostCommand()
                {
                    Call = "CLSJOBEXECAPPDOKUMENTEDRUCKEN",
                    Code1 = "ARTDOKUMENT",
                    Value1 = "3",
                    Code2 = "FILTER",
                    Value2 = "",
                    Code3 = "DOKID",
                    Value3 = lfsDoc.DokID,
                    Code4 = "MITARBID",
                    Value4 = mitarbeiterID
                },
                cancellationToken);
        }

        await mediator.Send(
            new RadixSystemProtocolCommand()
            {
                Command = "CreateUpdateLadeliste", Target = "FromPickedMovements", Text = "Ende"
            },
            cancellationToken);

        return result;
    }

    /// <summary>
    /// Returned by CreateUpdateLadelisteFromPickedMovements. Error holds the text of the first
    /// failure, and a run that reaches the end leaves it as the empty string set at the start.
    /// </summary>
    public class CreateUpdateLadelisteFromPickedMovementsResult
    {
        public string? PackingListIdNew { get; set; }

        public string? Error { get; set; }

        public string? Warning { get; set; }
    }
}
