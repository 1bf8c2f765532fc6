/*
 * Adds register, optional receiving date, article and serial number fields to CallCommand, with
 * the serial number given both as an identifier and as text.
 */
using System;

namespace CYNOVIK.MasterData.BL.Features.V0.Call
{
    public class CallPostCommand : CallCommand
    {
        public string RegisterId { get; set; }
        public DateTime? ReceivingDate { get; set; }
        public string ArticleId { get; set; }
        public string SerialnumberId { get; set; }
        public string Serialnumber { get; set; }
    }
}
