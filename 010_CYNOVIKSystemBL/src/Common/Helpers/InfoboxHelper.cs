/*
 * Reads, stores and removes documents attached to business records, filtered by company, by the
 * folders the current user may see and by a per-type property definition. GetInfoboxfolders is the
 * base step: it resolves the user's visible folders and their right levels. The listing methods
 * turn those folder numbers into a filter through GetQuery, project rows into DTOs and derive
 * CanDelete from each folder's right. Record types map to property codes through
 * GetTxDefKodeForType, which folder visibility, right lookup and property-definition lookup all
 * share. File bytes come from the database column or an external service, chosen by the
 * INFOBOX/InfoboxUeber setting and the folder's own setting. On read, XML and P7M files are
 * rendered to PDF and images get PNG thumbnails.
 */
using JalraRo.Common;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.System.BL.Common.Dtos;
using CYNOVIK.System.BL.Common.Enums;
using CYNOVIK.System.BL.Features.Infobox;
using CYNOVIK.System.BL.Features.RadixSetting;
using CYNOVIK.System.BL.Radix.Infrastructure;
using CYNOVIK.System.BL.Radix.Infrastructure.Packages;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.System.BL.Common.Helpers
{
    public static class InfoboxHelper
    {
        public static readonly List<int> DokumenteTypes = new List<int> { 1, 22, 32, 51 };

        /// <summary>
        /// Accepted numeric values for the InfoboxUeber setting; any other parsed number makes
        /// GetInfoboxSaveInto throw rather than cast to an undefined InfoboxSaveIntoType.
        /// </summary>
        private static readonly List<int> SaveIntoTypes = new List<int> { 0, 1, 2 };

        /// <summary>
        /// Resolves the company-wide storage target from the INFOBOX/InfoboxUeber setting. A
        /// missing setting, blank value or non-numeric text falls back to Database; a number
        /// outside SaveIntoTypes throws. For example "2" is cast to InfoboxSaveIntoType value 2,
        /// while "7" raises InvalidOperationException.
        /// </summary>
        private static async Task<InfoboxSaveIntoType> GetInfoboxSaveInto(SystemContext context, IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService, CancellationToken cancellationToken)
        {
            var queryHandler = new RadixSettingHandler(context, packAcslib, currentUserResolverService);
            var settings = await queryHandler.Handle(new RadixSettingQuery { Section = "INFOBOX", Label = "InfoboxUeber" }, cancellationToken);
            if (!string.IsNullOrWhiteSpace(settings?.Value) && int.TryParse(settings.Value, out var type))
            {
                if (!SaveIntoTypes.Contains(type))
                {
                    throw new InvalidOperationException("Unsupported setting for saving the documents");
                }

                return (InfoboxSaveIntoType)type;
            }

            return InfoboxSaveIntoType.Database;
        }

        /// <summary>
        /// Loads full file rows, bytes included, for the given IDs, limited to the caller's company
        /// and to folders visible for infoboxType. It then fills external bytes from the service
        /// and converts XML/P7M invoices to PDF. Results are ordered by Datum; IDs outside the
        /// visible folders are silently dropped, not reported.
        /// </summary>
        public static async Task<List<InfoboxfileWithDataDto>> GetInfoboxfilesWithDataByIds(SystemContext context, SystemContextReadOnly contextReadOnly, IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService, Infoboxtype infoboxType, IEnumerable<string> infoboxfileIds, CancellationToken cancellationToken)
        {
            // Passing null leaves the resolver to pick company and user from the current request
            // context.
            string firmaId = currentUserResolverService.GetCompanyID(null);
            string userId = currentUserResolverService.GetUserID(null);
            var language = currentUserResolverService.GetUserLanguage();

            //Ordner holen
            var infoBoxFolders = await GetInfoboxfolders(contextReadOnly, userId, null, language, infoboxType, cancellationToken);
            // The folder number list is used both as the query filter and, below, to look up each
            // file's folder right.
            List<int> foldernumbers = infoBoxFolders.Select(q => q.Number).ToList();

            var textdokdateien = GetQuery(contextReadOnly, firmaId, foldernumbers, q => infoboxfileIds.Contains(q.ID)).OrderBy(q => q.Datum);

            // The projection runs in the database except for GetLanguageDescription, which EF Core
            // evaluates on the client as part of the final Select. SizeKB treats a null Laenge as
            // 0 bytes, so 2048 bytes gives 2 and 1536 gives 1.5.
            var data = await textdokdateien.Select(q => new InfoboxfileWithDataDto
            {
                Txdokid = q.TXDokID,
                Id = q.ID,
                CreateUserId = q.CreateUser,
                Doctype = q.Textdokumente.Typ,
                Origin = q.Textdokumente.Herkunft,
                FolderNumber = q.Textdokumente.TXDefOrdNummer,
                Date = q.Datum,
                Filename = q.Dateiname,
                Extension = q.Extension,
                ExternalFileId = q.ExtFileID,
                Data = q.Datei,
                Description = CommonHelper.GetLanguageDescription(language, q.Textdokumente.Bezeichnung1, q.Textdokumente.Bezeichnung2, q.Textdokumente.Bezeichnung3),
                External = q.Extern,
                SizeKB = (q.Laenge ?? 0) / 1024M,
                CanDelete = false,
                Note = q.Textdokumente.TextHTML
            })
                .ToListAsync(cancellationToken);

            var result = data;
            // CanDelete starts false in the projection and is only raised here: AllRights grants
            // it for every file in the folder, EditOnlyOwnDocuments only when the file's
            // CreateUser equals the current user ID. Files whose folder is not found keep false.
            foreach (var infoboxfile in result)
            {
                var folder = infoBoxFolders.FirstOrDefault(x => x.Number == infoboxfile.FolderNumber);

                if (folder != null)
                {
                    if (folder.Right == InfoboxRightType.AllRights)
                    {
                        infoboxfile.CanDelete = true;
                    }
                    else if (folder.Right == InfoboxRightType.EditOnlyOwnDocuments && infoboxfile.CreateUserId == userId)
                    {
                        infoboxfile.CanDelete = true;
                    }
                }
            }

            //Daten aus Service holen
            foreach (var infoboxfile in result.Where(q => !string.IsNullOrWhiteSpace(q.ExternalFileId)))
            {
                // For externally stored files the database column is replaced by bytes fetched
                // from the service, one awaited call per file. This has to happen before the XML
                // step so conversion sees the real content.
                infoboxfile.Data = await InfoboxServiceHelper.GetInfoboxDatenFromService(context, packAcslib, currentUserResolverService, infoboxfile.ExternalFileId, cancellationToken);
            }

            //xml
            try
            {
                // The XSL stylesheet is an embedded resource of this assembly. Single throws when
                // no resource name (or more than one) ends with that file name; the outer catch
                // then swallows it and every file is returned unconverted.
                var assembly = Assembly.GetExecutingAssembly();
                var resourceName = assembly.GetManifestResourceNames().Single(str => str.EndsWith("XMLStyleSheet_FatturaElettr.xsl"));

                using (var reader = new StreamReader(assembly.GetManifestResourceStream(resourceName)))
                {
                    string xslstring = reader.ReadToEnd();
                    // Extension matching is on the trimmed, upper-cased file name, so "invoice.Xml
                    // " and "INVOICE.P7M" both qualify.
                    foreach (var infoboxfile in result.Where(q => q.Filename.Trim().ToUpper().EndsWith(".XML") || q.Filename.Trim().ToUpper().EndsWith(".P7M")))
                    {
                        try
                        {
                            string xml = "";
                            // P7M files are signed containers and go through
                            // CryptographyHelper.Decrypt to get the XML text; plain XML is decoded
                            // as UTF-8.
                            if (infoboxfile.Filename.Trim().ToUpper().EndsWith(".P7M"))
                            {
                                xml = CryptographyHelper.Decrypt(infoboxfile.Data);
                            }
                            else
                            {
                                xml = Encoding.UTF8.GetString(infoboxfile.Data);
                            }
                            // Strips the byte order mark character, which would otherwise sit in
                            // front of the XML declaration after UTF-8 decoding.
                            xml = xml.Replace("\uFEFF", "");

                            //temporäre Korrekturen
                            xml = FatturaElettronicaHelper.CorrectTemporaryXMLFile(xml);
                            
                            // An empty or whitespace HTML result leaves the file untouched, so the
                            // caller still receives the original bytes and name.
                            var html = XmlHelper.TransformXMLToHTML(xml, xslstring);
                            if (!string.IsNullOrWhiteSpace(html))
                            {
                                using (var stream = new MemoryStream())
                                {
                                    // Renders the HTML to a landscape A4 PDF with a margin of 5
                                    // and replaces Data with the PDF bytes.
                                    var pdfConfig = new HtmlRendererCore.PdfSharp.PdfGenerateConfig();
                                    pdfConfig.PageSize = PdfSharpCore.PageSize.A4;
                                    pdfConfig.SetMargins(5);
                                    pdfConfig.PageOrientation = PdfSharpCore.PageOrientation.Landscape;
                                    HtmlRendererCore.PdfSharp.PdfGenerator.GeneratePdf(html, pdfConfig, null, null).Save(stream);
                                    infoboxfile.Data = stream.ToArray();
                                    // Renaming replaces every case-insensitive occurrence of the
                                    // old extension, e.g. "Rechnung.P7M" becomes "Rechnung.pdf";
                                    // Extension is set to "pdf" without a dot to match how
                                    // extensions are stored.
                                    if (infoboxfile.Filename.Trim().ToUpper().EndsWith(".P7M"))
                                    {
                                        infoboxfile.Filename = infoboxfile.Filename.Replace(".p7m",".pdf",StringComparison.OrdinalIgnoreCase);
                                    }
                                    else
                                    {
                                        infoboxfile.Filename = infoboxfile.Filename.Replace(".xml", ".pdf", StringComparison.OrdinalIgnoreCase);
                                    }
                                    infoboxfile.Extension = "pdf";
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure in one file is logged and skipped; that file keeps
                            // whatever Data and Filename it had at the point of failure and the
                            // loop continues with the next one.
                            Serilog.Log.Error(e, "Fehler in XML File");
                        }
                    }
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Lists file metadata (no bytes) for one record type, optionally narrowed to one folder
        /// number and to record IDs. Image files also get a PNG thumbnail. Files qualify when their
        /// document carries a property of the type's definition; when ids is non-empty, that
        /// property's Wert must also match one of them.
        /// </summary>
        public static async Task<List<InfoboxfileDto>> GetInfoboxfiles(SystemContextReadOnly contextReadOnly, SystemContext context, IPackAcslib packAcslib, string firmaId, string userId, int? foldernumber, UserLanguage language, Infoboxtype infoboxType, IEnumerable<string> ids, Expression<Func<TextdokDateienDb, bool>> whereClause, ICurrentUserResolverService currentUserResolverService, CancellationToken cancellationToken)
        {
            //Ordner holen
            var infoBoxFolders = await GetInfoboxfolders(contextReadOnly, userId, foldernumber, language, infoboxType, cancellationToken);
            List<int> foldernumbers = infoBoxFolders.Select(q => q.Number).ToList();

            // whereClause is applied inside GetQuery together with the company and folder filters;
            // null means no extra condition.
            var textdokdateien = GetQuery(contextReadOnly, firmaId, foldernumbers, whereClause);

            var defid = await GetTxDefId(contextReadOnly, firmaId, infoboxType);
            // Properties are read through the writable context here, while GetInfoboxfilesIds uses
            // the read-only one; both restrict to the single property definition resolved for the
            // company and type.
            var textdokProperties = context.TextdokProperties.Where(prop => prop.TextDefProperties.ID == defid);

            if (ids.Any())
            {
                // Property values are compared with a "C" prefix added to each ID, e.g. ID "4711"
                // is matched against Wert "C4711". With an empty ids sequence no value filter is
                // applied and every document with a property of this definition qualifies.
                var idProperties = ids.Select(q => "C" + q).ToList();
                textdokProperties = textdokProperties.Where(prop => idProperties.Contains(prop.Wert));
            }

            // Materialises the matching document IDs so the file query below can use them in a
            // Contains filter.
            var txdokIds = await textdokProperties.Select(prop => prop.Textdokumente.ID).ToListAsync();

            var result = await textdokdateien.Where(q => txdokIds.Contains(q.Textdokumente.ID))
                .Select(q => new InfoboxfileDto
                {
                    Id = q.ID,
                    Txdokid = q.TXDokID,
                    CreateUserId = q.CreateUser,
                    Filename = q.Dateiname,
                    Date = q.Datum,
                    Description = CommonHelper.GetLanguageDescription(language, q.Textdokumente.Bezeichnung1, q.Textdokumente.Bezeichnung2, q.Textdokumente.Bezeichnung3),
                    Extension = q.Extension,
                    External = q.Extern,
                    FolderNumber = q.Textdokumente.TXDefOrdNummer,
                    SizeKB = (q.Laenge ?? 0) / 1024M,
                    ThumbImageAsPNG = null,
                    ThumbImageAsPNGError = false,
                    CanDelete = false,
                    Note = q.Textdokumente.TextHTML
                })
                .ToListAsync();

            //Berechtigungen auf die Dateien setzen
            foreach (var infoboxfile in result)
            {
                // Same CanDelete rule as in GetInfoboxfilesWithDataByIds: AllRights for everyone,
                // EditOnlyOwnDocuments only for the creator.
                var folder = infoBoxFolders.FirstOrDefault(x => x.Number == infoboxfile.FolderNumber);

                if (folder != null)
                {
                    if (folder.Right == InfoboxRightType.AllRights)
                    {
                        infoboxfile.CanDelete = true;
                    }
                    else if (folder.Right == InfoboxRightType.EditOnlyOwnDocuments && infoboxfile.CreateUserId == userId)
                    {
                        infoboxfile.CanDelete = true;
                    }
                }

                // Only png, bmp, jpg and jpeg extensions, compared lower-cased and without a dot,
                // get a thumbnail; other files keep ThumbImageAsPNG null.
                if (infoboxfile.Extension.ToLower() == "png" ||
                    infoboxfile.Extension.ToLower() == "bmp" ||
                    infoboxfile.Extension.ToLower() == "jpg" ||
                    infoboxfile.Extension.ToLower() == "jpeg")
                {
                    // Each image triggers a full GetInfoboxfilesWithDataByIds call for its own ID,
                    // which repeats the folder lookup and query and fetches the bytes from the
                    // service when stored externally.
                    var filedata = await GetInfoboxfilesWithDataByIds(context, contextReadOnly, packAcslib, currentUserResolverService, infoboxType, new List<string> { infoboxfile.Id }, cancellationToken);
                    if (filedata != null && filedata.Count > 0)
                    {
                        var file = filedata.FirstOrDefault();
                        if (file != null)
                        {
                            try
                            {
                                Image image;
                                using (var memstream = new MemoryStream(file.Data))
                                {
                                    // The image is turned upright from its EXIF orientation before
                                    // the thumbnail size is computed, so width and height below
                                    // are the displayed ones.
                                    image = Image.FromStream(memstream);
                                    //Rotation auflösen
                                    image.RotateFlip(GetRotation(image));
                                }

                                Image thumbnail;
                                // The shorter side becomes 120 pixels and the longer side scales
                                // in proportion using integer arithmetic. A 1600x1200 image gives
                                // 1600*120/1200 = 160, so 160x120; 1200x1600 gives 120x160. A
                                // square image takes the else branch and becomes 120x120.
                                if (image.Width > image.Height)
                                {
                                    thumbnail = image.GetThumbnailImage((int)Math.Round((double)(image.Size.Width * 120 / image.Size.Height)), 120, null, IntPtr.Zero);
                                }
                                else
                                {
                                    thumbnail = image.GetThumbnailImage(120, (int)Math.Round((double)(image.Size.Height * 120 / image.Size.Width)), null, IntPtr.Zero);
                                }
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    thumbnail.Save(ms, ImageFormat.Png);

                                    infoboxfile.ThumbImageAsPNG = ms.ToArray();
                                }
                                thumbnail.Dispose();
                                image.Dispose();
                            }
                            catch
                            {
                                // Any failure while decoding, rotating or encoding only sets the
                                // error flag; the file stays in the result without a thumbnail.
                                infoboxfile.ThumbImageAsPNGError = true;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Maps the EXIF Orientation tag (0x0112) to the rotation that makes the image upright. The
        /// tag is only used when it is stored as type 3 (unsigned short) with a length of 2 bytes.
        /// Values 3, 6 and 8 map to 180, 90 and 270 degrees; a missing tag, another format or any
        /// other value (including the mirrored orientations) gives no rotation.
        /// </summary>
        public static RotateFlipType GetRotation(Image img)
        {
            if (img.PropertyIdList.Contains(0x0112))
            {
                var prop = img.GetPropertyItem(0x0112);
                if (prop.Type == 3 && prop.Len == 2)
                {
                    ushort orientation = BitConverter.ToUInt16(prop.Value, 0);
                    switch (orientation)
                    {
                        case 8:
                            return RotateFlipType.Rotate270FlipNone;
                        case 3:
                            return RotateFlipType.Rotate180FlipNone;
                        case 6:
                            return RotateFlipType.Rotate90FlipNone;
                    }
                }
            }
            return RotateFlipType.RotateNoneFlipNone;
        }

        /// <summary>
        /// Same selection as GetInfoboxfiles across all visible folders of the type, but returns
        /// only the file IDs, without rights, bytes or thumbnails.
        /// </summary>
        public static async Task<List<InfoboxfileIdsDto>> GetInfoboxfilesIds(SystemContextReadOnly contextReadOnly, string companyId, string userId, UserLanguage language, Infoboxtype infoboxType, IEnumerable<string> ids, Expression<Func<TextdokDateienDb, bool>> whereClause, CancellationToken cancellationToken)
        {
            //Ordner holen
            var infoBoxFolders = await GetInfoboxfolders(contextReadOnly, userId, null, language, infoboxType, cancellationToken);
            List<int> foldernumbers = infoBoxFolders.Select(q => q.Number).ToList();

            var textdokdateien = GetQuery(contextReadOnly, companyId, foldernumbers, whereClause);

            var id = await GetTxDefId(contextReadOnly, companyId, infoboxType);
            var textdokProperties = contextReadOnly.TextdokProperties.Where(prop => prop.TextDefProperties.ID == id);

            if (ids.Any())
            {
                var idProperties = ids.Select(q => "C" + q).ToList();
                textdokProperties = textdokProperties.Where(prop => idProperties.Contains(prop.Wert));
            }

            var txdokIds = await textdokProperties.Select(prop => prop.Textdokumente.ID).ToListAsync();

            var result = await textdokdateien.Where(q => txdokIds.Contains(q.Textdokumente.ID)).Select(q => new InfoboxfileIdsDto { Id = q.ID }).ToListAsync(cancellationToken);

            return result;
        }

        /// <summary>
        /// Resolves the property definition ID for a record type in a company. Unmapped types throw
        /// NotSupportedException in GetTxDefKodeForType, and a code with no definition row throws
        /// in GetTxDefIdFromCode.
        /// </summary>
        public static async Task<string> GetTxDefId(SystemContextReadOnly context, string firmaID, Infoboxtype type)
        {
            var txDefKode = GetTxDefKodeForType(type);
            if (string.IsNullOrEmpty(txDefKode))
            {
                throw new NotSupportedException($"Not supported type[{type}]");
            }

            return await GetTxDefIdFromCode(context, firmaID, txDefKode);
        }

        /// <summary>
        /// Puts new file bytes either on the entity's Datei column or into the external service.
        /// External storage is used only when the company setting is Extern and the folder's
        /// setting is 0 or Extern. For example, company Extern with a folder set to Database keeps
        /// the bytes in the entity. The entity itself is not saved here, so the caller must persist
        /// the context; the method returns true whenever it does not throw.
        /// </summary>
        public static async Task<bool> SetInfoboxdata(SystemContext context, IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService, TextdokDateienDb textdokDateien, InfoboxSaveIntoType infoboxSaveIntoTypOfFolder, byte[] daten, CancellationToken cancellationToken)
        {
            //im Dateisystem
            var isExtern = await GetInfoboxSaveInto(context, packAcslib, currentUserResolverService, cancellationToken) == InfoboxSaveIntoType.Extern;
            if (isExtern)
            {
                isExtern = infoboxSaveIntoTypOfFolder == 0 || infoboxSaveIntoTypOfFolder == InfoboxSaveIntoType.Extern;
            }

            if (isExtern)
            {
                await InfoboxServiceHelper.SetInfoboxDatenFromService(context, packAcslib, currentUserResolverService, textdokDateien, daten, cancellationToken);
            }
            else
            {
                textdokDateien.Datei = daten;
            }
            return true;
        }

        /// <summary>
        /// Only the company-wide setting is consulted here, not the folder's own setting; with
        /// Extern the service copy is removed. No database row is touched, so removing the entity
        /// is left to the caller. Returns true unless the service call throws.
        /// </summary>
        public static async Task<bool> DeleteInfoboxfile(SystemContext context, IPackAcslib packAcslib, ICurrentUserResolverService currentUserResolverService, string id, CancellationToken cancellationToken)
        {
            //im Dateisystem
            if (await GetInfoboxSaveInto(context, packAcslib, currentUserResolverService, cancellationToken) == InfoboxSaveIntoType.Extern)
            {
                await InfoboxServiceHelper.DeleteInfoboxDatenFromService(context, packAcslib, currentUserResolverService, id, cancellationToken);
            }
            return true;
        }


        /// <summary>
        /// Builds an unexecuted query over the company's files. A null folder list skips the folder
        /// filter entirely, while an empty list matches no files, which is what happens when the
        /// user sees no folders.
        /// </summary>
        private static IQueryable<TextdokDateienDb> GetQuery(SystemContextReadOnly context, string firmaId, List<int> foldernumbers, Expression<Func<TextdokDateienDb, bool>> whereClause)
        {
            IQueryable<TextdokDateienDb> textdokdateien = context.TextdokDateien.Where(q => q.FirmaID == firmaId);

            if (whereClause != null)
            {
                textdokdateien = textdokdateien.Where(whereClause);
            }

            if (foldernumbers != null)
            {
                textdokdateien = textdokdateien.Where(q => foldernumbers.Contains(q.Textdokumente.TXDefOrdNummer));
            }

            return textdokdateien;
        }

        private static async Task<string> GetTxDefIdFromCode(SystemContextReadOnly context, string firmaID, string txDefKode)
        {
            // Both sides are trimmed so codes stored with padding still match; only the first
            // matching definition ID is taken.
            txDefKode = txDefKode.Trim();

            var id = await context.TextDefProperties.Where(q => q.FirmaID == firmaID && q.Kode.Trim() == txDefKode).Select(q => q.ID).FirstOrDefaultAsync();
            if (string.IsNullOrEmpty(id))
            {
                throw new NotSupportedException("Not supported Txdefkode[" + txDefKode + "]");
            }

            return id;
        }

        /// <summary>
        /// Returns the folders a user may see, each with its right level and per-type visibilities.
        /// Either a record type or a list of folder IDs must be given; with neither it throws. An
        /// unknown user ID yields an empty list rather than an error. When number is set, only
        /// folders with that Nummer are kept.
        /// </summary>
        public static async Task<List<InfoboxfolderDto>> GetInfoboxfolders(SystemContextReadOnly context, string benId, int? number, UserLanguage language, Infoboxtype infoboxTyp, CancellationToken cancellationToken, List<string> ids = null)
        {
            if (infoboxTyp == Infoboxtype.None && ids == null)
            {
                throw new NotSupportedException("Not supported empty infoboxtype");
            }

            var retVal = new List<InfoboxfolderDto>();
            string txdefkode = "";
            // The type code is only derived when no folder IDs are passed, so the ID path works
            // with Infoboxtype.None and later skips the right filtering.
            if (ids == null)
            {
                txdefkode = GetTxDefKodeForType(infoboxTyp);
            }

            //Anzeigeberechtigung des Users prüfen
            var user = await context.Benutzer.Where(q => q.ID == benId).Select(q => new { ID = q.ID, BenGrpID = q.BenGrpID }).FirstOrDefaultAsync(cancellationToken);

            if (user != null)
            {
                //aktive Ordnerliste
                IQueryable<TextDefOrdnerDb> txDefOrdner = context.TextDefOrdner;
                // A non-empty ID list selects those folders directly. Otherwise a folder qualifies
                // when its visibility string is empty, or when it contains the type code wrapped
                // in semicolons, e.g. ";KUNID;" for Customer. An empty (not null) ID list leaves
                // the code empty, so only folders with an empty visibility string come through.
                if (ids != null && ids.Count > 0)
                {
                    txDefOrdner = txDefOrdner.Where(q => ids.Contains(q.ID));
                }
                else
                {
                    txDefOrdner = txDefOrdner.Where(q =>
                        string.IsNullOrEmpty(q.TXDefPropertySichtbarkeiten) ||
                        (!string.IsNullOrWhiteSpace(txdefkode) && q.TXDefPropertySichtbarkeiten.Contains(string.Format(";{0};", txdefkode))));
                }

                // Folders come back in Reihenfolge order, which is kept in the result.
                // MappingVisibilities and GetLanguageDescription run on the client in this final
                // projection. The InfoboxUeber column is cast straight to InfoboxSaveIntoType.
                var txDefOrdnerResult = await txDefOrdner.OrderBy(q => q.Reihenfolge)
                    .Select(q => new InfoboxfolderDto
                    {
                        Id = q.ID,
                        Type = q.Typ,
                        Number = q.Nummer,
                        Order = q.Reihenfolge,
                        Description = CommonHelper.GetLanguageDescription(language, q.Bezeichnung1, q.Bezeichnung2, q.Bezeichnung3),
                        Visibilities = MappingVisibilities(q.TXDefPropertySichtbarkeiten),
                        InfoboxSaveInto = (InfoboxSaveIntoType)q.InfoboxUeber
                    })
                    .ToListAsync(cancellationToken);

                //Folderrights holen
                var txDefOrdIds = txDefOrdnerResult.Select(q => q.Id).ToList();
                // Loads right rows for the selected folders that apply to this user: rows for the
                // user ID, rows for the user's group when the user has one, and rows with neither
                // user nor group set, which apply to everyone.
                var txFolderRights = await context.TextDefOrdnerRechte
                        .Where(q => txDefOrdIds.Contains(q.TXDefOrdID) && ((q.BenID == user.ID || (user.BenGrpID != null && q.BenGrpID == user.BenGrpID)) || (q.BenID == null && q.BenGrpID == null)))
                        .Select(q => new
                        {
                            TXDefOrdID = q.TXDefOrdID,
                            Nummer = q.TextDefOrdner.Nummer,
                            BenGrpID = q.BenGrpID,
                            BenID = q.BenID,
                            TXDefKode = q.TXDefKode,
                            Stufe = q.Stufe
                        })
                        .ToListAsync(cancellationToken);

                //Nummmer filtern sollte Das Argument gesetzt sein
                if (number != null)
                {
                    // The number filter runs after the rights query, so rights are fetched for all
                    // selected folders even when only one is kept.
                    txDefOrdnerResult = txDefOrdnerResult.Where(q => q.Number == number.Value).ToList();
                }

                foreach (var infoBoxFolder in txDefOrdnerResult)
                {
                    if (!string.IsNullOrWhiteSpace(txdefkode))
                    {
                        // When several rows apply, the lowest Stufe wins. Example: a group row
                        // with Stufe 3 and a general row with Stufe 1 for the same code give Stufe
                        // 1.
                        var right = txFolderRights.Where(q => q.TXDefOrdID == infoBoxFolder.Id && q.TXDefKode == txdefkode).OrderBy(q => q.Stufe).FirstOrDefault();

                        if (right != null)
                        {
                            // A Stufe below 2 hides the folder. Otherwise Stufe is cast directly
                            // to InfoboxRightType.
                            if (right.Stufe >= 2)
                            {
                                infoBoxFolder.Right = (InfoboxRightType)right.Stufe;
                                retVal.Add(infoBoxFolder);
                            }
                        }
                        else
                        {
                            // No right row for this code means the folder is unrestricted and gets
                            // AllRights.
                            infoBoxFolder.Right = InfoboxRightType.AllRights;
                            retVal.Add(infoBoxFolder);
                        }
                    }
                    else
                    {
                        // On the folder-ID path there is no type code, so every selected folder is
                        // returned and Right keeps its default value.
                        retVal.Add(infoBoxFolder);
                    }

                    //Visibilities_RightTyp aus Db holen
                    if (infoBoxFolder.Visibilities != null)
                    {
                        // Each visibility starts at AllRights from MappingVisibilities and is
                        // lowered to the lowest Stufe found for its own type code. This runs for
                        // every folder, including ones just left out of retVal.
                        foreach (var visibility in infoBoxFolder.Visibilities)
                        {
                            var right = txFolderRights.Where(q => q.TXDefOrdID == infoBoxFolder.Id && q.TXDefKode == GetTxDefKodeForType(visibility.Type)).OrderBy(q => q.Stufe).FirstOrDefault();

                            if (right != null)
                            {
                                visibility.Right = (InfoboxRightType)right.Stufe;
                            }
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Maps a record type to the code used in folder visibility strings, folder right rows and
        /// property definitions. Article and SMArticle share ARTID, and Tasks and
        /// ProjectCheckListDetail share PRJCHKDETID. Any type not listed, including None, throws
        /// NotSupportedException.
        /// </summary>
        private static string GetTxDefKodeForType(Infoboxtype type)
        {
            switch (type)
            {
                case Infoboxtype.Activity: return "AKTID";
                case Infoboxtype.Offer: return "ANGID";
                case Infoboxtype.Article: return "ARTID";
                case Infoboxtype.SMArticle: return "ARTID";
                case Infoboxtype.Order: return "AUFID";
                case Infoboxtype.Ordermovement: return "AUFBEWID";
                case Infoboxtype.OrderPartlist: return "AUFSTUID";
                case Infoboxtype.PurchaseOrdermovement: return "BESTBEWID";
                case Infoboxtype.PurchaseOrder: return "BESTID";
                case Infoboxtype.Call: return "CALLID";
                case Infoboxtype.Purchase: return "EINKAUFID";
                case Infoboxtype.Customer: return "KUNID";
                case Infoboxtype.CustomerNote: return "KUNNOTIZID";
                case Infoboxtype.DeliveryAddress: return "KZUSADRID";
                case Infoboxtype.Supplier: return "LIEFID";
                case Infoboxtype.Tasks: return "PRJCHKDETID";
                case Infoboxtype.SafetyDataSheet: return "SDBID";
                case Infoboxtype.Serialnumber: return "SNID";
                case Infoboxtype.Ticket: return "TCKID";
                case Infoboxtype.PurchaseBillofDelivery: return "EKID";
                case Infoboxtype.Sales: return "VERKAUFID";
                case Infoboxtype.Producer: return "HERSTELLID";
                case Infoboxtype.Classification: return "KLAID";
                case Infoboxtype.CorrespondenceAddress: return "KORRADRID";
                case Infoboxtype.CustomersContract: return "KUNVERTRID";
                case Infoboxtype.ExpensesMovement: return "MASPBEWID";
                case Infoboxtype.Employee: return "MITARBID";
                case Infoboxtype.Project: return "PRJID";
                case Infoboxtype.Production: return "PRODID";
                case Infoboxtype.SmNote: return "SMNOTIZID";
                case Infoboxtype.Fee: return "HONORARID";
                case Infoboxtype.ProjectCheckListDetail: return "PRJCHKDETID";
            }

            throw new NotSupportedException($"Not supported type[{type}]");
        }

        /// <summary>
        /// Expands a folder's visibility string into one entry per type, each starting with
        /// AllRights. An empty or null string means all 29 listed types. Otherwise a type is
        /// included only when its code appears wrapped in semicolons, so ";KUNID;LIEFID;" yields
        /// Customer and Supplier. SMArticle, Fee and ProjectCheckListDetail are not in this list,
        /// so they never appear as visibilities.
        /// </summary>
        private static List<InfoboxfolderVisibility> MappingVisibilities(string visibilities)
        {
            var retVal = new List<InfoboxfolderVisibility>();

            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";AKTID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Activity, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";ANGID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Offer, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";ARTID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Article, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";AUFID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Order, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";AUFBEWID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Ordermovement, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";AUFSTUID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.OrderPartlist, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";BESTBEWID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.PurchaseOrdermovement, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";BESTID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.PurchaseOrder, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";CALLID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Call, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";EINKAUFID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Purchase, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";KUNID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Customer, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";KUNNOTIZID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.CustomerNote, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";KZUSADRID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.DeliveryAddress, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";LIEFID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Supplier, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";PRJCHKDETID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Tasks, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";SDBID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.SafetyDataSheet, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";SNID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Serialnumber, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";TCKID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Ticket, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";EKID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.PurchaseBillofDelivery, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";VERKAUFID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Sales, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";HERSTELLID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Producer, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";KLAID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Classification, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";KORRADRID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.CorrespondenceAddress, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";KUNVERTRID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.CustomersContract, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";MASPBEWID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.ExpensesMovement, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";MITARBID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Employee, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";PRJID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Project, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";PRODID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.Production, Right = InfoboxRightType.AllRights });
            if (string.IsNullOrEmpty(visibilities) || visibilities.Contains(";SMNOTIZID;")) retVal.Add(new InfoboxfolderVisibility { Type = Infoboxtype.SmNote, Right = InfoboxRightType.AllRights });

            return retVal;
        }
    }
}
