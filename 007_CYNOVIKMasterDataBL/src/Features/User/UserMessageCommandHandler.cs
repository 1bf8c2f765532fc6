/*
 * Sends a message from the current user to another user through the message-packing service,
 * optionally with a macro that opens a search on a matched record. The handler reads the sender
 * and company from the current-user resolver, checks the required values, turns any macro text
 * into a script fragment and passes everything on with the shared user context. Macro text is
 * accepted only when it names one of two recognised view fields; anything else yields an empty
 * macro, and the message is still sent.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using CYNOVIK.MasterData.BL;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.Tip;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Repositories;
using CYNOVIK.MasterData.BL.Common.Enums;
using Microsoft.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Common.Extensions;
using JalraRo.Core.BL.EntityFrameworkCore.Entities;


namespace CYNOVIK.MasterData.BL.Features.User
{
    /// <summary>
    /// The sender is not part of the request, because it is always taken from the current user.
    /// </summary>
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

        public UserMessageCommandHandler(UserContext context, IPackMessages packMessages, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _CurrentUserResolverService = currentUserResolverService;
            _PackMessages = packMessages;
        }

        public async Task<bool> Handle(UserMessagePostCommand request,
            CancellationToken cancellationToken)
        {

            // The company id is only checked here and is not passed to the send call.
            var r_CompanyId = _CurrentUserResolverService.GetCompanyID();
            var r_UserId = _CurrentUserResolverService.GetUserID();
            Guard.Against.NullOrWhiteSpace(r_CompanyId, "companyId");
            Guard.Against.NullOrWhiteSpace(r_UserId, "userId");
            // Each guard throws before anything is sent, so a missing receiver or empty message
            // never reaches the service.
            Guard.Against.NullOrWhiteSpace(request.UserIdReceiver, "request.UserIdReceiver");
            Guard.Against.NullOrWhiteSpace(request.Message, "request.Message");
            var r_Macro = string.Empty;
            if (string.IsNullOrWhiteSpace(request.Macro) == false)
            {
                r_Macro = CreateMacroMessage(request.Macro);
            }

            try
            {
                // The icon is the numeric value of the message type, and no function name is ever
                // supplied.
                await _PackMessages.Sendmessage2user2Async(
                    context: _Context,
                    recipientUserId: request.UserIdReceiver,
                    senderUserId: r_UserId,
                    message: request.Message,
                    icon: (int)request.MessageType,
                    func: "",
                    macros: r_Macro
                    );

                // The handler never returns false; every failure ends in an exception.
                return true;
            }
            catch (Exception _error)
            {
                // Errors are rethrown as InvalidOperationException, with the outer and inner
                // messages joined into one text.
                throw new InvalidOperationException("Error: " + _error.Message + " - Detail:" + _error.InnerException?.Message);
            }
        }

        internal static string BuildSearchMacro(string macroValue, string dta)
        {
            // A quote or line break in the value could close the quoted literal or start a new
            // script line, so such values yield no macro.
            if (macroValue.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0)
            {
                return string.Empty;
            }
            // For "VIEWAKTIVITAETEN.AKTID = 7" with #DTAAKTIVITAETEN, the first line sets
            // cWhereActualRec to that quoted text and the second passes it to SearchShowChildEx.
            return
                "cWhereActualRec := " + "\"" + macroValue + "\"" + Environment.NewLine +
                "odta := GetShell():SearchShowChildEx (" + dta + ", nil, nil, nil, #EditMsg, cWhereActualRec, nil)"
                ;
        }

        internal static string CreateMacroMessage(string macroValue)
        {
            var r_return = "";
            if (string.IsNullOrWhiteSpace(macroValue) == false)
            {
                // This prefix check is case-sensitive, and only the quoted part is kept before it
                // goes through the branch below again.
                if (macroValue.StartsWith("cWhereActualRec") == true)
                {
                    // Only the text between the first pair of quotes is kept, and it must pass the
                    // same checks as any other value; without such a pair there is no macro.
                    var start = macroValue.IndexOf('"');
                    var end = start < 0 ? -1 : macroValue.IndexOf('"', start + 1);
                    r_return = end < 0 ? "" : CreateMacroMessage(macroValue.Substring(start + 1, end - start - 1));
                }
                else
                {
                    // The value is upper-cased before it is embedded, so the macro always carries
                    // the upper-case form, and both prefix checks then match input of any case.
                    macroValue = macroValue.Trim().ToUpper();
                    if (macroValue.StartsWith("VIEWUserMessageS.TCKID", StringComparison.OrdinalIgnoreCase))
                    {
                        r_return = BuildSearchMacro(macroValue, "#DTAUserMessageS");
                    }
                    else if (macroValue.StartsWith("VIEWAKTIVITAETEN.AKTID"))
                    {
                        r_return = BuildSearchMacro(macroValue, "#DTAAKTIVITAETEN");
                    }
                }
            }
            // An empty result means the send call gets no macro.
            return r_return;
        }


    }
}
