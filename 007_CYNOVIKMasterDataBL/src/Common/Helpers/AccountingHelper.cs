/*
 * Works out which articles and quantities a booking of one article should post. When no serial
 * number is given and the article's additional field for the given definition has Logisch set, it
 * expands the article into the detail rows of its active main-variant bill of materials.
 * Otherwise, or when that expansion finds no rows, it returns a single entry for the article
 * itself in its base unit. All reads go through the read-only context.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using Ardalis.GuardClauses;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

public static class AccountingHelper
{
	/// <summary>
	/// One line to post: the article or part, its serial number and unit, and the quantity to book.
	/// </summary>
	public class ArticleSnAccounting 
	{
		public string? ArticleId { get; set; }
		public string? ArticleIdMatrix { get; set; }
		public bool IsSerialnumberOnlyForHistory { get; set; }
		public string? SerialNumberId { get; set; }
		public string? UnitId { get; set; }
		public int UnitDecimalPlaces { get; set; }
		public decimal QuantityPart { get; set; }
		public decimal QuantityToAccounting { get; set; }
	}


	#region FUNCTIONS

	/// <summary>
	/// Always returns at least one entry, because the fallback adds the article itself whenever the
	/// bill-of-materials step adds nothing.
	/// </summary>
	public static async Task<List<ArticleSnAccounting>> GetArticleSnAccountingList(MasterDataContextReadOnly contextReadOnly, string? articleId, string? articleIdMatrix, string? serialNumberId, string? unitId, decimal quantity, string? additionalFieldDefinitionIdReadArticleParts, CancellationToken cancellationToken)
	{
		string articleIdToUse = articleId;
		string articleIdMatrixToUse = articleIdMatrix;
		string? additionalFieldDefinitionIdReadArticleParts1 = additionalFieldDefinitionIdReadArticleParts;
		string unitId1 = unitId;
		// Blank IDs are replaced by the literal before they are used in the bill-of-materials and
		// unit queries.
		if (string.IsNullOrWhiteSpace(articleIdMatrixToUse))
			articleIdMatrixToUse = "DUMMYID";
		if (string.IsNullOrWhiteSpace(articleIdToUse))
			articleIdToUse = "DUMMYID";
		var articleSnAccountingList = new List<ArticleSnAccounting>();


		if (string.IsNullOrWhiteSpace(serialNumberId))
		{
			if (string.IsNullOrWhiteSpace(additionalFieldDefinitionIdReadArticleParts1) == false)
			{
				var additionalFieldReadArticleParts = await contextReadOnly.ZusatzFelder
					.Where(q => q.ArtID == articleId && q.ZusatzFelderDef.ID == additionalFieldDefinitionIdReadArticleParts1)
					.Select(q => new { q.ArtID, q.ID, q.Logisch }).FirstOrDefaultAsync(cancellationToken);

				// ist Logisch
				if (additionalFieldReadArticleParts is {Logisch: true})
				{
					// Keeps details of bill-of-materials headers matching the article or matrix ID
					// that are not inactive, are the main variant, and have no block date, the
					// MinValue default, or a block date later than today.
					var records = await contextReadOnly.StuecklistenDetail
						.Where(sd => (sd.Stuecklisten.ArtID == articleIdToUse || sd.Stuecklisten.ArtMatrixID == articleIdMatrixToUse) &&
									sd.Stuecklisten.Inaktiv == false &&
									sd.Stuecklisten.HauptVariante == true &&
									((sd.Stuecklisten.Gesperrt == null || // ist nicht mehr gesperrt
									sd.Stuecklisten.Gesperrt == DateTime.MinValue) ||         // ist nicht mehr gesperrt (Alter Wert, bevor es auf Datetime? umgestellt wurde)
									sd.Stuecklisten.Gesperrt > DateTime.Today))               // ist bis zum heutigen Tag gesperrt
						.Select(sd => new
						{
							sd.Stuecklisten.ID,
							sd.Stuecklisten.ExplosionsEbene,
							sd.ArtID,
							sd.ArtMatrixID,
							sd.Artikel.SNHistory,
							sd.Snid,
							sd.Menge,
							sd.MengeArt,
							sd.MengeFaktor,
							sd.MassID,
							sd.Masseinheiten.Dezimalstellen
						}).ToListAsync(cancellationToken);

					// Each part's quantity to book is the requested quantity times its
					// MengeFaktor, e.g. quantity 2 with factor 3 gives 6.
					if (records.Count > 0)
						articleSnAccountingList.AddRange(
							records.Select(r => new ArticleSnAccounting
							{
								ArticleId = r.ArtID,
								ArticleIdMatrix = r.ArtMatrixID,
								IsSerialnumberOnlyForHistory = r.SNHistory,
								SerialNumberId = r.Snid,
								UnitId = r.MassID,
								UnitDecimalPlaces = r.Dezimalstellen,
								QuantityPart = r.Menge,
								QuantityToAccounting = quantity * r.MengeFaktor
							})
						);
				}
			}
		}

		// Reached when a serial number is given, the additional field is missing or not set, or
		// the bill of materials has no matching rows.
		if (articleSnAccountingList.Count==0)
		{
			// ist physisch
			var articleSnAccountingItem = new ArticleSnAccounting
			{
				ArticleId = articleId,
				ArticleIdMatrix = articleIdMatrix,
				IsSerialnumberOnlyForHistory = false,
				SerialNumberId = serialNumberId,
				UnitDecimalPlaces = 0,
				QuantityPart = 0,
				QuantityToAccounting = quantity
			};

			// Finds the row for the article's own base unit; if there is none, UnitId stays null
			// and the decimal places stay 0.
			var articleItem = await contextReadOnly.ArtikelMasseinheiten
				.Where(q => q.Artikel.ID == articleIdToUse && q.MassID == q.Artikel.MassID)
				.Select(q => new { q.ArtID, q.Artikel.SNHistory, q.MassID, q.Masseinheiten.Dezimalstellen })
				.FirstOrDefaultAsync(cancellationToken);

			if (articleItem != null)
			{
				articleSnAccountingItem.IsSerialnumberOnlyForHistory = articleItem.SNHistory;
				articleSnAccountingItem.UnitId = articleItem.MassID;
				articleSnAccountingItem.UnitDecimalPlaces = articleItem.Dezimalstellen;

				// Conversion applies only when a unit is passed and no serial number is set; a
				// serialized booking keeps the quantity as passed.
				if (string.IsNullOrWhiteSpace(unitId1) == false && string.IsNullOrWhiteSpace(serialNumberId))
				{
					var articleItemUnit = await contextReadOnly.ArtikelMasseinheiten
						.Where(q => q.Artikel.ID == articleIdToUse && q.MassID == unitId1)
						.Select(q => new { q.MassID, q.Masseinheiten.Dezimalstellen, q.Umrechnung })
						.FirstOrDefaultAsync(cancellationToken);

					if (articleItemUnit != null)
					{
						articleSnAccountingItem.UnitId = articleItem.MassID;
						articleSnAccountingItem.UnitDecimalPlaces = articleItem.Dezimalstellen;
						// The quantity is multiplied by the given unit's Umrechnung, e.g. 3 with
						// factor 12 gives 36, while the unit fields stay the base unit.
						articleSnAccountingItem.QuantityToAccounting *= Convert.ToDecimal(articleItemUnit.Umrechnung);
					}
				}
			}

			articleSnAccountingList.Add(articleSnAccountingItem);
		}

		return articleSnAccountingList;
	}
	#endregion FUNCTIONS

}
