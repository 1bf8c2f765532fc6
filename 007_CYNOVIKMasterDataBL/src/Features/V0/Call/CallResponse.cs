/*
 * Result of a call command: the call's identifier, its code and a warning text.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Call
{
    public class CallResponse
    {
        public string CallId { get; set; }
        public string Code { get; set; }
        public string Warning { get; set; }
    }
}
