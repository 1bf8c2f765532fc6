/*
 * Defines three MediatR requests that share one set of article filters and paging values. They
 * differ only in the response: a list of ArticleDto, a list of IdCodeDescription, or a long count.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V1.Article
{
    public class ArticleBaseQuery
    {
        public string Id { get; set; }

        public string Code { get; set; }

        public string Model { get; set; }

        public string SearchText { get; set; }

        public bool? Active { get; set; }

        /// <summary>
        /// Take has no initializer, so it stays 0 unless the caller sets it.
        /// </summary>
        public int Skip { get; set; } = 0;

        public int Take { get; set; }

        public string AdditionalWhere { get; set; }
    }

    public class ArticleQuery : ArticleBaseQuery, IRequest<List<ArticleDto>>
    { 
        
    }

    public class ArticleListQuery : ArticleBaseQuery, IRequest<List<IdCodeDescription>>
    { 
    
    }

    public class ArticleCountQuery : ArticleBaseQuery, IRequest<long>
    { 
    
    }
}
