using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.RxPlusService.BL.Feature.Activity
{
    /// <summary>
    /// DTO for Activity State
    /// </summary>
    public class SMActivityStateDto
    {
        /// <summary>
        /// Id of Activity State
        /// </summary>
        public string Id { get; set; }


        /// <summary>
        /// Code of Activity State
        /// </summary>
        public string Code { get; set; }


        /// <summary>
        /// Description of Activity State
        /// </summary>
        public string Description { get; set; }


        /// <summary>
        /// Unique State Code
        /// </summary>
        public SMState State { get; set; }

        /// <summary>
        /// Flag shows that Item is default (set in config)
        /// </summary>
        public bool? IsDefault { get; set; }

    }
}
