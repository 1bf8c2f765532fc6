/*
 * Adds the target call Id and an optional Recall flag to CallCommand.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Call
{
    public class CallPatchCommand : CallCommand
    {
        public string Id { get; set; }
        public bool? Recall { get; set; }
    }
}
