/*
 * Handles the two MediatR commands that store and remove graphic records in the Grafiken set of
 * SystemContext. The post path picks the company from the request or the current user. If an Id is
 * given, it only checks that the record exists and returns that Id, changing nothing. Otherwise it
 * validates the input, fills a new GrafikenDb with fixed defaults, derives the format from the
 * file extension and reads width and height by decoding the bytes. Only then does it save and
 * return the entity's ID. Delete loads the record by Id, removes it and saves, rethrowing any
 * failure as an InvalidOperationException.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.System.BL.Radix;
using CYNOVIK.System.BL.Radix.Infrastructure;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.System.BL.Features.Graphic
{
    /// <summary>
    /// Command to post graphic
    /// </summary>
    public class GraphicPostCommand : IRequest<string>
    {
        /// <summary>
        /// Company that owns a new graphic; when non-blank it replaces the company of the current
        /// user.
        /// </summary>
        public string CompanyId { get; set; }
        /// <summary>
        /// Graphic id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Graphic code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// Graphic file name
        /// </summary>
        public string Filename { get; set; }
        /// <summary>
        /// Type
        /// </summary>
        public int Typ { get; set; }
        /// <summary>
        /// Graphic
        /// </summary>
        public byte[] Graphic { get; set; }
    }

    /// <summary>
    /// Command that deletes one graphic by Id; the handler returns true on success and throws
    /// otherwise.
    /// </summary>
    public class GraphicDeleteCommand : IRequest<bool>
    {
        /// <summary>
        /// Graphic id
        /// </summary>
        public string Id { get; set; }
    }

    /// <summary>
    /// Serves both commands against one shared SystemContext instance.
    /// </summary>
    public class GraphicCommandHandler : IRequestHandler<GraphicPostCommand, string>, IRequestHandler<GraphicDeleteCommand, bool>
    {
        private readonly SystemContext _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public GraphicCommandHandler(SystemContext context, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
        }

        public async Task<string> Handle(GraphicPostCommand request, CancellationToken cancellationToken)
        {
            // The null-conditional yields a null company when no resolver service is present, so a
            // new graphic then needs CompanyId in the request or the guard below throws.
            string CompanyId = _CurrentUserResolverService?.GetCompanyID();

            if (!string.IsNullOrWhiteSpace(request.CompanyId)) CompanyId = request.CompanyId;

            // With an Id the request's content is ignored entirely; the call only confirms the
            // record exists, loading just the ID and Daten columns through the projection.
            if (!string.IsNullOrWhiteSpace(request.Id))
            {
                var queryable = _Context.Grafiken.Where(q => q.ID == request.Id)
                    .Select(q => new { q.ID, q.Daten });

                var existingGraphicDb = await queryable.FirstOrDefaultAsync(cancellationToken);

                if (existingGraphicDb == null) throw new InvalidOperationException("Grafic not found!");

                return existingGraphicDb.ID;
            }

            // These guards run only for new graphics, and the company is checked after the request
            // override has been applied.
            Guard.Against.NullOrWhiteSpace(CompanyId, nameof(CompanyId));
            Guard.Against.NullOrWhiteSpace(request.Code, nameof(request.Code));
            Guard.Against.NullOrWhiteSpace(request.Filename, nameof(request.Filename));

            // Path.GetExtension keeps the leading dot, e.g. "logo.Jpeg" gives ".Jpeg"; a name
            // without an extension gives an empty string and the next guard throws.
            string extension = Path.GetExtension(request.Filename);
            Guard.Against.NullOrWhiteSpace(extension, "File-Extension");

            // Counter, proportion, original and update flags always start at these fixed values
            // for a newly posted graphic.
            var graphicDb = new GrafikenDb();

            graphicDb.FirmaID = CompanyId;
            graphicDb.Daten = request.Graphic;
            graphicDb.DateiName = request.Filename;
            graphicDb.Kode = request.Code;
            graphicDb.Zaehler = 1;
            graphicDb.Proportion = 1;
            graphicDb.Original = true;
            graphicDb.Aktualisieren = true;
            graphicDb.Typ = request.Typ;

            // Comparison is case-insensitive through ToUpper, so ".Jpeg" becomes ".JPEG" and maps
            // to JPG; any extension other than JPG, JPEG or BMP, such as ".gif", is recorded as
            // PNG.
            if (extension.ToUpper() == ".JPG" || extension.ToUpper() == ".JPEG") graphicDb.Format = (int)EnumGrafikFormat.JPG;
            else if (extension.ToUpper() == ".BMP") graphicDb.Format = (int)EnumGrafikFormat.BMP;
            else graphicDb.Format = (int)EnumGrafikFormat.PNG;

            // Decoding happens before Add, so bytes that are not a readable image, or a null
            // Graphic that makes the MemoryStream constructor throw, leave nothing stored.
            try
            {
                Bitmap image = new Bitmap(new MemoryStream(request.Graphic)); //Read image dimensions
                graphicDb.Hoehe = image.Height;
                graphicDb.Breite = image.Width;
            }
            catch (Exception ex)
            {
                // The new exception carries only the text of the original message and inner
                // exception, not the original exception object.
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }

            _Context.Grafiken.Add(graphicDb);
            await _Context.SaveChangesAsync(cancellationToken);
            
            return graphicDb.ID;
        }

        public async Task<bool> Handle(GraphicDeleteCommand request, CancellationToken cancellationToken)
        {
            try
            {
                // Loads the full entity so that Remove can mark it for deletion.
                var graphicDb = await _Context.Grafiken.Where(q => q.ID == request.Id).FirstOrDefaultAsync(cancellationToken);

                // This throw is inside the try, so it is wrapped again, giving the message "Grafic
                // not found! - " because InnerException is null.
                if (graphicDb == null) throw new InvalidOperationException("Grafic not found!");

                _Context.Grafiken.Remove(graphicDb);

                await _Context.SaveChangesAsync(cancellationToken);

                // Failures never return false; every failure path ends in an exception.
                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
            }
        }
    }
}
