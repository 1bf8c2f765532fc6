/*
 * Request to create a price promotion. It carries a required code and price key code, optional
 * descriptions in three languages, and an optional validity period. The handler returns the new
 * promotion's ID.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.Promotion
{
    public class PromotionPostCommand : IRequest<string>
    {
        public string Code { get; set; }
        public string DescriptionDe { get; set; }
        public string DescriptionIt { get; set; }
        public string DescriptionEn { get; set; }
        public string PriceKey {  get; set; }
        public DateTime? ValidFrom { get; set; }
        public DateTime? ValidUntil { get; set; }
    }
}
