/*
 * Handles the MediatR classification commands: single and bulk post, single put, bulk put, and
 * delete. Each handler validates its request, hands the write to ClassificationHelper with the
 * writable, read-only and view contexts, then saves the writable context once. Every handler wraps
 * any failure, guard failures included, in a new InvalidOperationException, so callers only ever
 * see that exception type.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Features.V0.Classification;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Classification
{
    public class ClassificationCommandHandler : IRequestHandler<ClassificationPostCommand, string>,
                                                IRequestHandler<ClassificationsPostCommand, bool>,
                                                IRequestHandler<ClassificationPutCommand, string>,
                                                IRequestHandler<ClassificationsPutCommand, bool>,
                                                IRequestHandler<ClassificationDeleteCommand, bool>
    {
        /// <summary>
        /// The only context that is saved; it is passed to every helper call, and SaveChangesAsync
        /// on it ends each handler.
        /// </summary>
        private readonly MasterDataContext _Context;
        private readonly MasterDataContextReadOnly _ContextReadOnly;
        private readonly ViewContext _ViewContext;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        public ClassificationCommandHandler(
            MasterDataContext context,
            MasterDataContextReadOnly contextReadOnly,
            ViewContext viewContext,
            ICurrentUserResolverService currentUserResolverService
        )
        {
            _Context = context;
            _ContextReadOnly = contextReadOnly;
            _ViewContext = viewContext;
            _CurrentUserResolverService = currentUserResolverService;
        }


        public async Task<string> Handle(ClassificationPostCommand request, CancellationToken cancellationToken)
        {
            try
            {
                Guard.Against.NullOrWhiteSpace(request.FkId, "request.FkId");
                // A post needs either a ClassificationId or both a ClassificationDefinitionId and
                // a Value. For example, a DefinitionId with a blank Value and no ClassificationId
                // throws here, before any helper call.
                if (string.IsNullOrWhiteSpace(request.ClassificationId))
                {
                    if (string.IsNullOrWhiteSpace(request.ClassificationDefinitionId) ||
                        string.IsNullOrWhiteSpace(request.Value))
                    {
                        throw new InvalidOperationException("ClassificationDefinitionId and value must be passed");
                    }
                }
                else
                {
                    Guard.Against.NullOrWhiteSpace(request.ClassificationId, nameof(request.ClassificationId));
                }

                // The first id argument is an empty string and FkId fills the next one; the single
                // put handler swaps these. The helper's result is returned unchanged after the
                // save.
                var res = await Common.Helpers.ClassificationHelper.SetClassification(
                    _Context,
                    _ContextReadOnly,
                    _ViewContext,
                    "",
                    request.FkId,
                    request.ClassificationId,
                    request.ClassificationDefinitionId,
                    request.Value,
                    cancellationToken: cancellationToken);

                // The save comes after the helper returns, so a helper exception skips it.
                await _Context.SaveChangesAsync(cancellationToken);
                return res;
            }
            catch (Exception e)
            {
                // The new message is the original message, then " - ", then the text of the inner
                // exception, which is empty when there is none. The original exception itself is
                // not attached, and every handler wraps errors this way.
                throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
            }
        }

        public async Task<bool> Handle(ClassificationsPostCommand request, CancellationToken cancellationToken)
        {
            try
            {
                Guard.Against.NullOrWhiteSpace(request.FkId, "request.FkId");
                // Entries are not rejected like the single post. An entry lacking a
                // ClassificationId and either a definition id or a value is silently skipped, so a
                // batch made only of such entries still returns true.
                foreach (var classification in request.Classifications)
                {
                    if (!string.IsNullOrWhiteSpace(classification.ClassificationId) ||
                        (!string.IsNullOrWhiteSpace(classification.ClassificationDefinitionId) && !string.IsNullOrWhiteSpace(classification.Value))
                     )
                    {
                        await Common.Helpers.ClassificationHelper.SetClassification(
                            _Context,
                            _ContextReadOnly,
                            _ViewContext,
                            "",
                            request.FkId,
                            classification.ClassificationId,
                            classification.ClassificationDefinitionId,
                            classification.Value,
                            cancellationToken: cancellationToken);
                    }
                }

                // There is one save for the whole batch, and it is never reached if any entry's
                // helper call throws.
                await _Context.SaveChangesAsync(cancellationToken);
                return true;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
            }
        }

        public async Task<string> Handle(ClassificationPutCommand request, CancellationToken cancellationToken)
        {
            try
            {
                // A put is keyed by request.Id instead of an owner FkId, but the same rule
                // applies: a ClassificationId, or a definition id plus a value.
                Guard.Against.NullOrWhiteSpace(request.Id, "request.Id");
                if (string.IsNullOrWhiteSpace(request.ClassificationId))
                {
                    if (string.IsNullOrWhiteSpace(request.ClassificationDefinitionId) ||
                        string.IsNullOrWhiteSpace(request.Value))
                    {
                        throw new InvalidOperationException("ClassificationDefinitionId and value must be passed");
                    }
                }
                else
                {
                    Guard.Against.NullOrWhiteSpace(request.ClassificationId, nameof(request.ClassificationId));
                }

                // Here the record id fills the first position and the owner position gets an empty
                // string, the reverse of the single post.
                var res = await Common.Helpers.ClassificationHelper.SetClassification(
                    _Context,
                    _ContextReadOnly,
                    _ViewContext,
                    request.Id,
                    "",
                    request.ClassificationId,
                    request.ClassificationDefinitionId,
                    request.Value,
                    cancellationToken: cancellationToken);

                await _Context.SaveChangesAsync(cancellationToken);
                return res;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
            }
        }

        public async Task<bool> Handle(ClassificationDeleteCommand request, CancellationToken cancellationToken)
        {
            try
            {
                Guard.Against.NullOrWhiteSpace(request.Id, "request.Id");
                // Type is the first argument the helper receives, ahead of the id. The owner
                // argument is empty, and the last argument before the token is the default of its
                // parameter type.
                Guard.Against.Null(request.Type, "request.Type");

                await Common.Helpers.ClassificationHelper.Delete(
                    _Context,
                    _ContextReadOnly,
                    request.Type,
                    request.Id,
                    "",
                    default,
                    cancellationToken);

                await _Context.SaveChangesAsync(cancellationToken);
                return true;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
            }
        }


        public async Task<bool> Handle(ClassificationsPutCommand request, CancellationToken cancellationToken)
        {
            try
            {
                Guard.Against.NullOrWhiteSpace(request.FkId, "request.FkId");
                // Type is checked up front even though only the removal branch uses it, so a batch
                // with no removals still fails without it.
                Guard.Against.Null(request.Type, "request.Type");
                foreach (var classification in request.Classifications)
                {
                    // Each entry takes one of three paths. With a ClassificationId, or a
                    // definition id plus a value, it is set, passing both its own Id and the
                    // request FkId. Otherwise, if it has an Id, it is removed. An entry with
                    // neither is ignored. Example: {Id="a"} with a blank Value and no
                    // ClassificationId goes to Delete.
                    if (!string.IsNullOrWhiteSpace(classification.ClassificationId) ||
                        (!string.IsNullOrWhiteSpace(classification.ClassificationDefinitionId) && !string.IsNullOrWhiteSpace(classification.Value))
                     )
                    {
                        await Common.Helpers.ClassificationHelper.SetClassification(
                            _Context,
                            _ContextReadOnly,
                            _ViewContext,
                            classification.Id,
                            request.FkId,
                            classification.ClassificationId,
                            classification.ClassificationDefinitionId,
                            classification.Value,
                            cancellationToken: cancellationToken);
                    }
                    else if (!string.IsNullOrWhiteSpace(classification.Id))
                    {
                        // This removal passes the owner FkId alongside the entry Id, whereas the
                        // single delete passes an empty owner.
                        await Common.Helpers.ClassificationHelper.Delete(
                            _Context,
                            _ContextReadOnly,
                            request.Type,
                            classification.Id,
                            request.FkId,
                            null,
                            cancellationToken);
                    }
                }

                // All sets and removals in the batch are saved together.
                await _Context.SaveChangesAsync(cancellationToken);
                return true;
            }
            catch (Exception e)
            {
                throw new InvalidOperationException($"{e.Message} - {e.InnerException}");
            }
        }
    }
}
