/*
 * Request to delete one price promotion, by its ID, within the current user's company.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.Promotion
{
    public class PromotionDeleteCommand : IRequest<bool>
    {
        public string Id {get; set;} 
    }
}
