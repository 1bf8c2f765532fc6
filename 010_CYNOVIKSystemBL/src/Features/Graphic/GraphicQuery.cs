/*
 * Request for the stored byte content of a single graphic, which is selected by its Id.
 */
using CYNOVIK.System.BL.Radix;
using CYNOVIK.System.BL.Radix.Infrastructure;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.System.BL.Features.Graphic
{
    /// <summary>
    /// Query for single Graphic
    /// </summary>
    public class GraphicQuery : IRequest<byte[]>
    {
        public string Id { get; set; }
    }
}
