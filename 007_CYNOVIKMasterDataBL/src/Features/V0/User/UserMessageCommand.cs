/*
 * Sends a message from the current user to another user through the messages package. The handler
 * reads company and user ids from the current-user resolver and rejects blank ids, a blank
 * receiver or a blank message. It then turns the optional macro into a script snippet and passes
 * everything, with the user context, to Sendmessage2user2Async. Any failure in that call is
 * rethrown as an InvalidOperationException that carries the original message and its inner
 * message.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.User
{
    public class UserMessagePostCommand : IRequest<bool>
    {
        public string UserIdReceiver { get; set; }
        public string Message { get; set; }
        public Messagetype MessageType { get; set; }
        public string Macro { get; set; }
    }

    public class UserMessageCommandHandler : IRequestHandler<UserMessagePostCommand, bool>
    {
        private readonly UserContext _Context;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;
        private readonly IPackMessages _PackMessages;

        public UserMessageCommandHandler(UserContext context, IPackMessages packMessages,
            ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
            _PackMessages = packMessages;
        }

        public async Task<bool> Handle(UserMessagePostCommand request, CancellationToken cancellationToken)
        {
            var companyId = _CurrentUserResolverService.GetCompanyID();
            var userId = _CurrentUserResolverService.GetUserID();

            Guard.Against.NullOrWhiteSpace(companyId, nameof(companyId));
            Guard.Against.NullOrWhiteSpace(userId, nameof(userId));

            Guard.Against.NullOrWhiteSpace(request.UserIdReceiver, "request.UserIdReceiver");
            Guard.Against.NullOrWhiteSpace(request.Message, "request.Message");
            // The macro is processed before the send, and any unusable macro becomes an empty
            // string that is still sent along.
            var processedMacroValue = ProcessMacroValue(request.Macro);
            try
            {
                // The message type enum is passed as its int value, and the remaining literal
                // arguments are passed unchanged on every call.
                await _PackMessages.Sendmessage2user2Async(_Context, request.UserIdReceiver, userId, request.Message,
                    (int)request.MessageType, "", processedMacroValue, 0, 1);
                return true;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Error: {ex.Message} - Detail:{ex.InnerException?.Message}");
            }
        }

        /// <summary>
        /// Returns an empty string for a blank macro, for one containing quotes or line breaks, and
        /// for any prefix it does not recognise. For example, "viewaktivitaeten.aktid = 5" is
        /// uppercased to "VIEWAKTIVITAETEN.AKTID = 5" and builds the #DTAAKTIVITAETEN call.
        /// </summary>
        private static string ProcessMacroValue(string macroValue)
        {
            var processedMacro = "";
            if (!string.IsNullOrWhiteSpace(macroValue))
            {
                // A macro that is already a built call is cut back to its quoted condition, so it
                // can be rebuilt instead of being nested.
                if (macroValue.StartsWith("cWhereActualRec"))
                    macroValue = ExtractWhereActualRec(macroValue);

                macroValue = macroValue.Trim().ToUpper();
                // The value is embedded in a double-quoted script string and the snippet uses a
                // newline between its statements, so quotes and line breaks are refused.
                if (macroValue.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0)
                    return processedMacro;

                // The value is uppercase by now, so this mixed-case prefix can only match with
                // OrdinalIgnoreCase. The all-uppercase prefix below matches with the default
                // comparison.
                if (macroValue.StartsWith("VIEWUserMessageS.TCKID", StringComparison.OrdinalIgnoreCase))
                    processedMacro = BuildSearchShowChildCall(macroValue, "#DTAUserMessageS");
                else if (macroValue.StartsWith("VIEWAKTIVITAETEN.AKTID"))
                    processedMacro = BuildSearchShowChildCall(macroValue, "#DTAAKTIVITAETEN");
            }

            return processedMacro;
        }

        /// <summary>
        /// Returns the text between the first two double quotes, or an empty string if there are
        /// fewer than two. For example, cWhereActualRec := "X=1" gives X=1.
        /// </summary>
        private static string ExtractWhereActualRec(string macroValue)
        {
            var start = macroValue.IndexOf('"');
            if (start < 0)
                return "";
            var end = macroValue.IndexOf('"', start + 1);
            return end < 0 ? "" : macroValue.Substring(start + 1, end - start - 1);
        }

        /// <summary>
        /// Builds a two-line script: it assigns the condition to cWhereActualRec, then opens a
        /// child search for the given object with that condition.
        /// </summary>
        private static string BuildSearchShowChildCall(string macroValue,
            string dtaObject)
        {
            return
                $"cWhereActualRec := \"{macroValue}\"{Environment.NewLine}" +
                "odta := GetShell():SearchShowChildEx (" + dtaObject + ", nil, nil, nil, #EditMsg, cWhereActualRec, nil)";
        }
    }
}
