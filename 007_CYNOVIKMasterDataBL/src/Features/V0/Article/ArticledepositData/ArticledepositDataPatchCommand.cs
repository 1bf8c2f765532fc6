namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticledepositData
{
    /// <summary>
    /// Identifies an existing entry by Id and can also move it to another warehouse or storage
    /// place.
    /// </summary>
    public class ArticledepositDataPatchCommand : ArticledepositDataBaseCommand
    {
        public string Id { get; set; }
        /// <summary>
        /// Warehouse ID
        /// </summary>
        public string DepositId { get; set; }
        /// <summary>
        /// Storage Place ID
        /// </summary>
        public string StoringPositionId { get; set; }
    }
}
