/*
 * MediatR request answered with a string that carries the changes for the one activity named by
 * Id. Every property is nullable, so a caller may leave any of them unset. Signature data travels
 * as three separate strings: the image data, the pen colour and the signer's name.
 */
using MediatR;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    public class SMActivityPatchCommand : IRequest<string>
    {
        #region Atributes

        public string? Id { get; set; }

        /// <summary>
        /// State and StateId are separate properties; both may be set, or either one alone.
        /// </summary>
        public SMState? State { get; set; }

        public string? StateId { get; set; }

        public string? EmployeeId { get; set; }

        public string? InvoiceTypeId { get; set; }

        public string? ActivityTypeId { get; set; }

        public string? CustomerDescription { get; set; }

        public string? TechnicalDescription { get; set; }

        public string? NextActivityDescription { get; set; }

        public bool? UnitUp { get; set; }

        public DateTime? UnitUpDateTime { get; set; }

        public List<string>? ReportEmails { get; set; }

        public string? SignatureImageData { get; set; }
        public string? SignaturePenColor { get; set; }
        public string? SignatureName { get; set; }

        /// <summary>
        /// These two fields describe a following activity rather than the one being patched.
        /// </summary>
        public string? NextActivityTechnicalDescription { get; set; }
        public string? NextActivityEmployeeId { get; set; }

        #endregion Atributes
    }
}
