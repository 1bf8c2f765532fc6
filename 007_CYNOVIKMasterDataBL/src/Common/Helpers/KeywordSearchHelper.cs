/*
 * Finds keyword matches for a firm, but only when the program module with code "STI" is active;
 * otherwise it returns an empty list or an empty string. KeywordSearch normalizes each term and
 * collects the FkID values of keyword links whose active keyword, of the requested origin, has
 * search text starting with that term. KeywordSearchWhere asks packStichwoerter for a match list
 * and wraps it in an SQL "in (...)" condition on artid or adrid.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.Article;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public class KeywordSearchHelper
{
	/// <summary>
	/// origin is required, since origin.Value throws when it is null before any query runs.
	/// </summary>
	public static async Task<List<string>> KeywordSearch(ArticleContextReadOnly context, UserContextReadOnly userContext, string firmaId, List<string> terms, KeywordOrigin? origin, bool? setDummyIdIfNotFound, CancellationToken cancellationToken)
	{
		var result = new List<string>();

		var originValue = (int)origin.Value;

		// FirstOrDefaultAsync yields false when no STI module row exists, so a missing module
		// counts as inactive.
		var sti = await userContext.ProgrammModule.Where(q => q.Kode.Trim() == "STI").Select(q => q.Aktiv).FirstOrDefaultAsync(cancellationToken);
		if (!sti) return result;

		foreach (var term in terms)
		{
			// Terms are trimmed and upper-cased before matching, so " abc " searches for the
			// prefix "ABC".
			var termToSearch = term.Trim().ToUpper().ReplaceGermanSpecialCharacters();
			// Ids from every matching keyword are appended as they come, so duplicates across
			// terms or keywords are kept.
			var results = await context.StichwortVerbindung
													 .Join(context.Stichwortliste,
															  sv => sv.StichwortID,
															  sl => sl.ID,
														(sv, sl) => new
														{
															FkID = sv.FkID,
															FirmaID = sv.FirmaID,
															Herkunft = sl.Herkunft,
															Inaktiv = sl.Inaktiv,
															Suchtext = sl.Suchtext
														})
													 .Where(q => q.FirmaID == firmaId && !q.Inaktiv &&
																	 q.Herkunft == originValue &&
																	 q.Suchtext.StartsWith(termToSearch))
													 .Select(q => q.FkID)
													 .ToListAsync(cancellationToken);

			if (results?.Count > 0)
			{
				result.AddRange(results);
			}
			else if (setDummyIdIfNotFound.GetValueOrDefault(false))
			{
				result.Add("dummy");
			}
		}
		return result;
	}

	public async static Task<string> KeywordSearchWhere(DbContext context, UserContextReadOnly userContext, IPackStichwoerter packStichwoerter, string firmaId, string searchtext, KeywordOrigin? origin, CancellationToken cancellationToken)
	{
		var sti = await userContext.ProgrammModule.Where(q => q.Kode.Trim() == "STI").Select(q => q.Aktiv).FirstOrDefaultAsync(cancellationToken);
		if (!sti) return "";

		string stichwwhere;
		// Any origin other than Article, including null, takes the address variant with an empty
		// last argument.
		if (origin == KeywordOrigin.Article)
			stichwwhere = await packStichwoerter.GetstichwortwherestringartikelAsync(context, firmaId, searchtext);
		else
			stichwwhere = await packStichwoerter.GetstichwortwherestringAsync(context, firmaId, searchtext, "");
		if (string.IsNullOrWhiteSpace(stichwwhere)) return "";

		// The same origin test picks the column, so a returned "1,2" becomes "artid in (1,2)" for
		// articles.
		if (origin == KeywordOrigin.Article)
			stichwwhere = "artid in (" + stichwwhere + ")";
		else
			stichwwhere = "adrid in (" + stichwwhere + ")";

		return stichwwhere;
	}
}
