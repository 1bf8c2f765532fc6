/*
 * Defines a plain data carrier for one promotion list entry, holding an identifier, code and
 * description as strings with no behavior or validation.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using Microsoft.EntityFrameworkCore;
using MediatR;
using CYNOVIK.MasterData.BL.Common.Helpers;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Features.V0.Price
{
    /// <summary>
    /// A promotion list entry
    /// </summary>
    public class PromotionListDto
    {
        /// <summary>
        /// All three properties start as null until a caller sets them.
        /// </summary>
        public string Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
