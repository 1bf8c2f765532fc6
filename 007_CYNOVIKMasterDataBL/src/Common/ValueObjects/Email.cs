/*
 * E-mail address with its Emailtyp kind and an optional description.
 */
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Common.ValueObjects
{
    public class Email
    {
        public Emailtyp Type { get; set; }
        public string Address { get; set; } = null!;
        public string? Description { get; set; }
    }
}
