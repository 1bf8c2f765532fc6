/*
 * Patch request for a price promotion. It inherits the post fields and adds the target ID and the
 * blocked and inactive values, where null means unchanged.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.Promotion
{
    public class PromotionPatchCommand : PromotionPostCommand
    {
        public string Id { get; set; }
        public DateTime? Blocked { get; set; }
        public bool? Inactive { get; set; }
    }
}
