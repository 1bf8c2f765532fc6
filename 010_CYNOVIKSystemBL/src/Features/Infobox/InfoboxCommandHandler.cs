/*
 * Handles the MediatR create, update and delete commands for infobox files, which are stored as
 * three linked rows: a text document, its property row and its file rows. Create validates the
 * request, builds the file bytes either from Base64 or from a generated Internet shortcut, and
 * checks the folder's right. It then finds or adds the document, property and file rows and passes
 * the bytes to InfoboxHelper.SetInfoboxdata before saving. Update and delete first require
 * GetInfoboxfilesWithDataByIds to return exactly one file for the id, then change or remove the
 * matching rows. Every change is written through dr in a single SaveChangesAsync per command.
 */
using System.IO.Compression;
using Ardalis.GuardClauses;
using CYNOVIK.System.BL.Common.Dtos;
using CYNOVIK.System.BL.Common.Helpers;
using CYNOVIK.System.BL.Radix.Infrastructure;
using CYNOVIK.System.BL.Radix.Infrastructure.Packages;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.System.BL.Features.Infobox;

public class InfoboxCommandHandler : IRequestHandler<InfoboxPostCommand, InfoboxfileResult>,
    IRequestHandler<InfoboxPatchCommand, bool>,
    IRequestHandler<InfoboxDeleteCommand, bool>
{
    /// <summary>
    /// Receives the writable SystemContext; all Add, Remove and SaveChangesAsync calls in this
    /// class go through it.
    /// </summary>
    private readonly SystemContext dr;
    /// <summary>
    /// Receives the read-only context, which is used only for lookups (text definition properties
    /// and folders) and is also passed to the helper.
    /// </summary>
    private readonly Radix.Infrastructure.SystemContextReadOnly ds;
    private readonly IPackAcslib dt;
    private readonly JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService du;
    
    public InfoboxCommandHandler(SystemContext context, Radix.Infrastructure.SystemContextReadOnly contextReadOnly, IPackAcslib packAcslib, JalraRo.Core.BL.EntityFrameworkCore.Interfaces.ICurrentUserResolverService currentUserResolverService)
    {
        this.dr = context;
        this.ds = contextReadOnly;
        this.dt = packAcslib;
        du = currentUserResolverService;
    }
    /// <summary>
    /// Delete Infobox File
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    /// <exception cref="NotSupportedException"></exception>
    public async Task<bool> Handle(InfoboxDeleteCommand request, CancellationToken cancellationToken)
    {
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.Id, "Id", "Id is empty");
        
        // The lookup is given both contexts, the package library and the user resolver, so
        // whatever filtering it applies decides which ids can be deleted.
        var files = await BL.Common.Helpers.InfoboxHelper.GetInfoboxfilesWithDataByIds(dr, ds, dt, du, request.InfoboxTyp, new List<string> { request.Id }, cancellationToken);
        // Covers both a null result and a count other than one; this exception is thrown before
        // the try block, so callers see it unwrapped.
        if (files?.Count != 1)
        {
            throw new NotSupportedException("Infoboxfile not found");
        }
        
        try
        {
            var textdokDateienDb = await dr.TextdokDateien.Where(q => q.ID == files.FirstOrDefault().Id).FirstOrDefaultAsync(cancellationToken);
            var textdokumenteDb =
                await dr.Textdokumente.Where(q => q.ID == files.FirstOrDefault().Txdokid)
                    .FirstOrDefaultAsync(cancellationToken);
            // The property row is loaded now because it must be removed together with the document
            // if this turns out to be the document's last file.
            var textdokPropertiesDb = await dr.TextdokProperties.Where(q => q.TXDokID == textdokumenteDb.ID)
                .FirstOrDefaultAsync(cancellationToken);

            // Read before Remove so the external id is still available after the row is gone.
            var extFileId = textdokDateienDb.ExtFileID;
            // delete document acslib
            dr.TextdokDateien.Remove(textdokDateienDb);
            // This query runs against the database, where the pending removal is not yet applied,
            // so the file being deleted is excluded by its ID; without that condition the document
            // would never look empty.
            if (!await dr.TextdokDateien.AnyAsync(q => q.TXDokID == textdokumenteDb.ID && q.ID != textdokDateienDb.ID, cancellationToken))
            {
                dr.TextdokProperties.Remove(textdokPropertiesDb);
                dr.Textdokumente.Remove(textdokumenteDb);
            }

            // The rows are committed before the external file is deleted, so a failed database
            // save leaves the external file in place.
            await dr.SaveChangesAsync(cancellationToken);

            if (!string.IsNullOrWhiteSpace(extFileId))
            {
                await Common.Helpers.InfoboxHelper.DeleteInfoboxfile(dr, dt, du, extFileId, cancellationToken: cancellationToken);
            }

            return true;
        }
        catch (Exception e)
        {
            // Every failure inside the try, including a failed save or external delete, is
            // rethrown as InvalidOperationException whose message joins the original message and
            // the inner exception's text.
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }
    }
    
    /// <summary>
    /// Define new Infoboxfile
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    /// <exception cref="NotSupportedException"></exception>
    public async Task<InfoboxfileResult> Handle(InfoboxPostCommand request, CancellationToken cancellationToken)
    {
        var companyId = du.GetCompanyID();
        var lang = du.GetUserLanguage();
        var userId = du.GetUserID();

        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.Filename, "Filename", "Filename is empty");
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
        
        // For example "report.pdf" gives ".pdf" and then "PDF", and any request with a Url gives
        // "URL"; a name without an extension such as "README" yields an empty string and is
        // rejected by the next guard.
        var fileExtension = string.IsNullOrWhiteSpace(request.Url) ? Path.GetExtension(request.Filename) : ".url";
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(fileExtension, "file extension", "File extension is empty");
        fileExtension = fileExtension.TrimStart('.').ToUpper();

        // Create at start
        if (request.Foldernumber < 0)
        {
            // exception Not yet supported
            throw new NotSupportedException($"Not supported folder {request.Foldernumber} for new infoboxfile");
        }

        if (string.IsNullOrEmpty(companyId))
        {
            // exception no Company
            throw new NotSupportedException($"No company set");
        }

        byte[] inArr = null;
        
        if (!string.IsNullOrWhiteSpace(request.Url))
        {
            // A link is stored as an Internet shortcut file: the name gets ".url" appended, and
            // the extension is URL.
            request.Filename += ".url";
            // prepare property-StringList for .URL files
            using (var memoryStream = new MemoryStream())
            {
                using (var outputWriter = new StreamWriter(memoryStream))
                {
                    outputWriter.WriteLine("[InternetShortcut]");
                    outputWriter.WriteLine("URL=" + request.Url);
                }

                inArr = memoryStream.ToArray();
            }
        }
        else
        {
            // With no Url the payload must be Base64; invalid or missing text makes Convert throw
            // here, outside the try block, so that error is not wrapped.
            inArr = Convert.FromBase64String(request.File);
        }

        Ardalis.GuardClauses.Guard.Against.Null(inArr, "File", "File is empty");

        // Resolves the text definition for this company and infobox type; its properties row is
        // the TXDefID that links each document to the request Id.
        var txtDefId = await Common.Helpers.InfoboxHelper.GetTxDefId(ds, companyId, request.InfoboxTyp);
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(txtDefId, "TextDefProperties",  "TextDefProperties not found");
        
        var textDefProperties = await ds.TextDefProperties.Where(q => q.ID == txtDefId).FirstOrDefaultAsync(cancellationToken);

        InfoboxfolderDto folder = null;
        
        // Only the first folder returned for the user, folder number, language and type is used;
        // an empty list ends in "Folder not found".
        var folders = await InfoboxHelper.GetInfoboxfolders(ds, userId, request.Foldernumber, lang, request.InfoboxTyp,
            cancellationToken);
        if (folders.Any())
        {
            folder = folders.FirstOrDefault();
        }
        
        if (folder == null)
        {
            // exception folder not found
            throw new NotSupportedException("Folder not found");
        }
      
        // Only EditOnlyOwnDocuments and AllRights allow creating a file; every other right value
        // is refused.
        if (folder.Right != Common.Enums.InfoboxRightType.EditOnlyOwnDocuments && folder.Right != Common.Enums.InfoboxRightType.AllRights)
        {
            // exception no right to create files
            throw new NotSupportedException($"There is no right to create documents in this folder");
        }
        
        var result = new InfoboxfileResult();

        try
        {
            // Missing descriptions are filled in order DE, IT, EN: DE and IT fall back to EN and
            // then to the filename, and EN falls back to the already filled DE. With only EN
            // "Invoice", all three become "Invoice"; with none, all three become the filename,
            // including ".url" for links.
            if (string.IsNullOrWhiteSpace(request.DescriptionDE))
            {
                request.DescriptionDE = !string.IsNullOrWhiteSpace(request.DescriptionEN) ? request.DescriptionEN : request.Filename;
            }
            if (string.IsNullOrWhiteSpace(request.DescriptionIT))
            {
                request.DescriptionIT = !string.IsNullOrWhiteSpace(request.DescriptionEN) ? request.DescriptionEN : request.Filename;
            }
            if (string.IsNullOrWhiteSpace(request.DescriptionEN))
            {
                request.DescriptionEN = !string.IsNullOrWhiteSpace(request.DescriptionDE) ? request.DescriptionDE : request.Filename;
            }

            // load Textdokument if exists
            var textdokument = await dr.TextdokProperties
                .Where(q =>
                    q.Textdokumente.FirmaID == companyId
                    && q.Textdokumente.Typ == 1
                    && q.Textdokumente.TXDefOrdNummer == folder.Number
                    && q.Textdokumente.Herkunft == 1
                    && q.Textdokumente.Temporaer == false
                    && q.Textdokumente.Bezeichnung1 == request.DescriptionDE
                    && q.Wert == $"C{request.Id}"
                    && q.TXDefID == textDefProperties.ID)
                .Select(q => q.Textdokumente)
                .FirstOrDefaultAsync(cancellationToken);

            if (textdokument == null)
            {
                // create the TEXTDOKUMENT
                textdokument = new TextdokumenteDb
                {
                    FirmaID = companyId,
                    Bezeichnung1 = request.DescriptionDE,
                    Bezeichnung2 = request.DescriptionIT,
                    Bezeichnung3 = request.DescriptionEN,
                    Typ = 1,
                    Temporaer = false,
                    BenID = userId,
                    Datum = DateTime.Now,
                    Herkunft = 1,
                    Gedruckt = false,
                    TXDefOrdNummer = folder.Number,
                    TextVonDatei = 0,
                    ProtokollVergeben = false,
                    Protokollnummer = 0,
                    TextHTML = request.Note
                };
                dr.Textdokumente.Add(textdokument);

                // encode txte.Guid for Kode
                textdokument.Kode = "DOC_" + CommonHelper.DecodeFromBase36(textdokument.ID.Substring(3));
                // Keeps at most the first 100 characters, so a 104-character Kode is cut to 100.
                if (textdokument.Kode.Length > 100)
                {
                    textdokument.Kode = textdokument.Kode.Substring(0, 100);
                }
            }
                
            // create the Property-Id (Nicht IDB)
            var tdp = await dr.TextdokProperties
                .Where(q => 
                    q.TXDokID == textdokument.ID
                    && q.Wert == $"C{request.Id}"
                    && q.TXDefID == textDefProperties.ID)
                .FirstOrDefaultAsync(cancellationToken);
            if (tdp == null)
            {
                // create property-record
                tdp = new TextdokPropertiesDb
                {
                    FirmaID = companyId,
                    Wert = "C" + request.Id,
                    TXDokID = textdokument.ID,
                    TXDefID = textDefProperties.ID
                };
                dr.TextdokProperties.Add(tdp);
            }
            // load TEXTDOKUMENTEDATEIEN if exists
            var txtDocument = await dr.TextdokDateien
                .Where(q => q.TXDokID == textdokument.ID
                && q.Dateiname == request.Filename)
                .FirstOrDefaultAsync(cancellationToken);

            if (txtDocument == null)
            {
                // Length is taken from the byte array built above; an existing row keeps its
                // stored length, since only Datum is set on it before the data is handed over.
                txtDocument = new TextdokDateienDb
                {
                    FirmaID = companyId,
                    TXDokID = textdokument.ID,
                    Dateiname = request.Filename,
                    Extension = fileExtension,
                    Laenge = inArr?.Length ?? 0,
                    Extern = false,
                    Komprimiert = false
                };
                dr.TextdokDateien.Add(txtDocument);
            }

            txtDocument.Datum = DateTime.UtcNow;


            // The helper receives the file row, the folder's save target and the bytes; a false
            // result aborts before SaveChangesAsync, so none of the pending rows are written.
            var setDataResult =
                await BL.Common.Helpers.InfoboxHelper.SetInfoboxdata(dr, dt, du, txtDocument, folder.InfoboxSaveInto, inArr,
                    cancellationToken);
            if (!setDataResult)
            {
                // Exception File not saved
                throw new InvalidOperationException("File not saved!");
            }

            await dr.SaveChangesAsync(cancellationToken);
            
            // The result values are read after the save, returning both the file row ID and its
            // document ID.
            result.Id = txtDocument.ID;
            result.Txdokid = textdokument.ID;
            result.Filename = txtDocument.Dateiname;
            result.Extension = txtDocument.Extension;
        }
        catch (Exception e)
        {
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }
        return result;
    }
    
    /// <summary>
    /// Update Infoboxfile
    ///
    /// Only Filename, Description (not all)
    /// </summary>
    /// <param name="request"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    /// <exception cref="NotSupportedException"></exception>
    public async Task<bool> Handle(InfoboxPatchCommand request, CancellationToken cancellationToken)
    {
        Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.Id);
        // InfoboxTyp is checked for null because it is passed on to the file lookup below.
        Ardalis.GuardClauses.Guard.Against.Null(request.InfoboxTyp);

        var files = await BL.Common.Helpers.InfoboxHelper.GetInfoboxfilesWithDataByIds(dr, ds, dt, du, request.InfoboxTyp, new List<string> {request.Id}, cancellationToken);
        if (files?.Count != 1)
        {
            throw new NotSupportedException("Infoboxfile not found");
        }

        try
        {
            var txtDocument = await dr.TextdokDateien
                .Where(q => q.ID == files.FirstOrDefault().Id)
                .FirstOrDefaultAsync(cancellationToken);
            
            // A missing file row is skipped silently; the document can still be updated and the
            // save still runs.
            if (txtDocument != null)
            {
                // update filename only if set
                if (!string.IsNullOrWhiteSpace(request.Filename))
                {
                    txtDocument.Dateiname = request.Filename;
                }
            }
            
            // load TEXTDOKUMENTE if exists
            var txt = await dr.Textdokumente
                .Where(q => q.ID == files.FirstOrDefault().Txdokid)
                .FirstOrDefaultAsync(cancellationToken);

            if (txt != null)
            {
                // Descriptions are changed only if at least one language was sent; otherwise all
                // three stay as stored.
                if (!string.IsNullOrWhiteSpace(request.DescriptionDE)
                    || !string.IsNullOrWhiteSpace(request.DescriptionIT)
                    || !string.IsNullOrWhiteSpace(request.DescriptionEN))
                {
                    // to be sure the description's are not empty -> complete them with info
                    if (string.IsNullOrWhiteSpace(request.DescriptionDE))
                    {
                        // Gaps are filled in order DE, IT, EN from the other two languages. With
                        // only IT "Fattura", DE takes IT's value, IT stays, and EN takes the new
                        // DE, so all three become "Fattura".
                        request.DescriptionDE = !string.IsNullOrWhiteSpace(request.DescriptionEN) ? request.DescriptionEN : request.DescriptionIT;
                    }
                    if (string.IsNullOrWhiteSpace(request.DescriptionIT))
                    {
                        request.DescriptionIT = !string.IsNullOrWhiteSpace(request.DescriptionEN) ? request.DescriptionEN : request.DescriptionDE;
                    }
                    if (string.IsNullOrWhiteSpace(request.DescriptionEN))
                    {
                        request.DescriptionEN = !string.IsNullOrWhiteSpace(request.DescriptionDE) ? request.DescriptionDE : request.DescriptionIT;
                    }

                    // update only if set
                    if (!string.IsNullOrWhiteSpace(request.DescriptionDE))
                    {
                        txt.Bezeichnung1 = request.DescriptionDE;
                    }

                    if (!string.IsNullOrWhiteSpace(request.DescriptionIT))
                    {
                        txt.Bezeichnung2 = request.DescriptionIT;
                    }
                    
                    if (!string.IsNullOrWhiteSpace(request.DescriptionEN))
                    {
                        txt.Bezeichnung3 = request.DescriptionEN;
                    }
                }

                // An empty or whitespace Note leaves the stored HTML text unchanged, so a note
                // cannot be cleared through this command.
                if (!string.IsNullOrWhiteSpace(request.Note))
                {
                    txt.TextHTML = request.Note;
                }
            }

            await dr.SaveChangesAsync(cancellationToken);
            // Returns true whenever the save succeeds, even if neither row was found; failures
            // inside the try are wrapped as InvalidOperationException.
            return true;
        }
        catch (Exception e)
        {
            throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
        }
    }
}
