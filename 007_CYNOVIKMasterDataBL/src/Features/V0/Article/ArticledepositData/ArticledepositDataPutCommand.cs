/*
 * Adds only the target entry's ID to the inherited quantity fields.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticledepositData
{
    public class ArticledepositDataPutCommand : ArticledepositDataBaseCommand
    {
        public string Id { get; set; }
    }
}
