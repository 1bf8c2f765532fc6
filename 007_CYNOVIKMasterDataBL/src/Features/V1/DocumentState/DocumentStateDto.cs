/*
 * Read model of one document state, filled by DocumentStateQueryHandler with trimmed code,
 * language-chosen description and enum status.
 */
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V1.DocumentState
{
    public class DocumentStateDto
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public DocumentStateType State { get; set; }
    }
}
