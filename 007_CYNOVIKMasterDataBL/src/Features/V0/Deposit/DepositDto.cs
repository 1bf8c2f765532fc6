/*
 * Plain data carrier for one deposit returned by DepositQuery, holding its identity, texts,
 * location and state flags, with no behaviour.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Deposit
{
    public class DepositDto
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        
        public bool IsStockpositionActive { get; set; }

        public bool Inactive { get; set; }
        /// <summary>
        /// Blocked is a nullable date, kept separate from the Inactive flag.
        /// </summary>
        public DateTime? Blocked { get; set; }
    }
}
