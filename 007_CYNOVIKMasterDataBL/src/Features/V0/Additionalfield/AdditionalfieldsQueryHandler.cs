/*
 * Loads the additional-field definitions for a record type and fills them with the values stored
 * for one or more keys, serving three MediatR request types. Each request first gets the caller's
 * company and language, then asks AdditionalfieldDefinitionQueryHandler for the definitions of the
 * type and builds one Additionalfield per definition. It then reads the stored values through
 * AdditionalfieldHelper.ReadList and copies each value onto the entry with the same definition id.
 * Definitions are read through the read-only context, while ReadList receives both contexts and
 * the RTF packer. Entries with no stored value keep only their definition data and leave the value
 * fields unset.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;

using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield
{
    /// <summary>
    /// A single instance answers a single-key query with one dto, and ticket or activity key lists
    /// with one dto per key.
    /// </summary>
    public class AdditionalfieldsQueryHandler : IRequestHandler<AdditionalfieldsQuery, AdditionalfieldsDto>, IRequestHandler<AdditionalfieldsTicketsQuery, List<AdditionalfieldsDto>>, IRequestHandler<AdditionalfieldsActivitiesQuery, List<AdditionalfieldsDto>>
    {
        /// <summary>
        /// ReadList receives both contexts, but the definition lookup uses only _ContextReadOnly.
        /// </summary>
        private readonly MasterDataContext _Context;
        private readonly MasterDataContextReadOnly _ContextReadOnly;
        private readonly IPackRtf _PackRtf;
        private readonly ICurrentUserResolverService _CurrentUserResolverService;

        #region Constructors

        public AdditionalfieldsQueryHandler(MasterDataContext context, MasterDataContextReadOnly contextReadOnly, IPackRtf packRtf, ICurrentUserResolverService currentUserResolverService)
        {
            _Context = context;
            _ContextReadOnly = contextReadOnly;
            _PackRtf = packRtf;
            _CurrentUserResolverService = currentUserResolverService;
        }

        #endregion Constructors

        /// <summary>
        /// Guard.Against throws when a check fails, so a missing company, a null Type or an empty
        /// FkId stops the request before any data is read.
        /// </summary>
        public async Task<AdditionalfieldsDto> Handle(AdditionalfieldsQuery request, CancellationToken cancellationToken)
        {
            // 1. Ermittle CompanyID
            var companyId = this._CurrentUserResolverService.GetCompanyID();
            var language = this._CurrentUserResolverService.GetUserLanguage();
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId);

            // Initialisiere die Basisparameter
            Ardalis.GuardClauses.Guard.Against.Null(request.Type);
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(request.FkId);

            var result = new AdditionalfieldsDto()
                {
                    FkId = request.FkId
                ,
                    Type = request.Type
                ,
                    Additionalfields = new List<Additionalfield>()
                };

            //Ermittle zunächst die freien Felder. Davon abhängig werden die Werte ermittelt.
            var feDefHandler = new AdditionalfieldDefinitionQueryHandler(_ContextReadOnly, _CurrentUserResolverService);
            // The definition handler is created directly rather than sent through MediatR, so it
            // shares this handler's read-only context and user resolver.
            var definitionen = await feDefHandler.Handle(
                new AdditionalfieldDefinitionQuery
                {
                    Type = request.Type
                    ,
                    OnlyForApp = request.OnlyForApp
                }, cancellationToken
            );

            // Field order in the result follows the order in which the definitions are returned.
            result.Additionalfields = definitionen.Select(q => new Additionalfield
            {
                DefinitionId = q.Id
                ,
                DefinitionCode = q.Code
                ,
                DefinitionDescription = q.Description
                ,
                DefinitionFeldFieldspec = q.FieldSpecification
                ,
                DefinitionFeldType = q.FieldType
                ,
                DefinitionIsMandatory = q.IsMandatory
                ,
                DefinitionFieldDecimal = q.FieldDecimal
                ,
                DefinitionFieldLength = q.FieldLength
            }).ToList();

            // If no definition exists, ReadList is not called and the dto is returned with an
            // empty field list.
            if (result.Additionalfields != null && result.Additionalfields.Count > 0)
            {
                var aHelper = await AdditionalfieldHelper.ReadList(_Context, _ContextReadOnly, companyId, request.Type, null, new List<string> { request.FkId }, _PackRtf);
                if (aHelper != null && aHelper.Count > 0)
                {
                    foreach (var additionalfieldValue in aHelper)
                    {
                        // Values whose DefId is not among the loaded definitions are dropped, for
                        // example values of fields excluded by OnlyForApp.
                        var element = result.Additionalfields.Find(q => q.DefinitionId == additionalfieldValue.DefId);
                        if (element != null)
                        {
                            element.Id = additionalfieldValue.Id;
                            element.StringValue = additionalfieldValue.StringValue;
                            element.DateValue = additionalfieldValue.DateValue;
                            element.LogicValue = additionalfieldValue.LogicValue;
                            element.NumberValue = additionalfieldValue.NumberValue;
                            // The description comes in German, Italian and English, and the user's
                            // language picks which one is shown.
                            element.Description = CommonHelper.GetLanguageDescription(language, additionalfieldValue.DescriptionDE, additionalfieldValue.DescriptionIT, additionalfieldValue.DescriptionEN);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// For tickets, onlyForApp is always true, so only definitions selected by that flag are
        /// returned.
        /// </summary>
        public async Task<List<AdditionalfieldsDto>> Handle(AdditionalfieldsTicketsQuery request, CancellationToken cancellationToken)
        {
            //Handle wird wieder bis auf den letzten Schritt an den GetItems() delegiert!
            var companyId = this._CurrentUserResolverService.GetCompanyID();
            var language = this._CurrentUserResolverService.GetUserLanguage();
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId);

            //Ermittle die Additionalfield-Informationen
            var result = await GetItems(companyId, language, request.FkIds, true, Common.Enums.AdditionalfieldType.Ticket, cancellationToken);
            return result;
        }

        /// <summary>
        /// Same path as the ticket query, with the activity field type instead.
        /// </summary>
        public async Task<List<AdditionalfieldsDto>> Handle(AdditionalfieldsActivitiesQuery request, CancellationToken cancellationToken)
        {
            //Handle wird wieder bis auf den letzten Schritt an den GetItems() delegiert!
            var companyId = this._CurrentUserResolverService.GetCompanyID();
            var language = this._CurrentUserResolverService.GetUserLanguage();
            Ardalis.GuardClauses.Guard.Against.NullOrWhiteSpace(companyId);

            //Ermittle die Additionalfield-Informationen
            var result = await GetItems(companyId, language, request.FkIds, true, Common.Enums.AdditionalfieldType.Activity, cancellationToken);
            return result;
        }

        #region Private Methoden

        /// <summary>
        /// Returns an empty list when the definition handler returns null. Otherwise it returns one
        /// dto per entry of fkIds, in the same order.
        /// </summary>
        private async Task<List<AdditionalfieldsDto>> GetItems(string companyId, JalraRo.Core.Base.Common.UserLanguage language, List<string> fkIds, bool onlyForApp, Common.Enums.AdditionalfieldType type, CancellationToken cancellationToken)
        {
            var result = new List<AdditionalfieldsDto>();

            //Ermittle zunächst die freien Felder. Davon abhängig werden die Werte ermittelt.
            var feDefHandler = new AdditionalfieldDefinitionQueryHandler(_ContextReadOnly, _CurrentUserResolverService);
            var definitionen = await feDefHandler.Handle(
                new AdditionalfieldDefinitionQuery
                {
                    Type = type
                    ,
                    OnlyForApp = onlyForApp
                }, cancellationToken
            );
            if (definitionen != null)
            {
                // Each key gets its own freshly built Additionalfield list, so no field objects
                // are shared between dtos.
                foreach (var i in fkIds)
                {
                    var item = new AdditionalfieldsDto()
                    {
                        FkId = i
                        ,
                        Type = type
                        ,
                        Additionalfields = new List<Additionalfield>()
                    };

                    item.Additionalfields = definitionen.Select(q => new Additionalfield
                    {
                        DefinitionId = q.Id
                        ,
                        DefinitionCode = q.Code
                        ,
                        DefinitionDescription = q.Description
                        ,
                        DefinitionFeldFieldspec = q.FieldSpecification
                        ,
                        DefinitionFeldType = q.FieldType
                        ,
                        DefinitionIsMandatory = q.IsMandatory
                        ,
                        DefinitionFieldDecimal = q.FieldDecimal
                        ,
                        DefinitionFieldLength = q.FieldLength
                    }).ToList();

                    result.Add(item);

                    // ReadList is called on every pass with the whole fkIds list, and the values
                    // are applied only to dtos already in result. Example with fkIds [A, B]: the
                    // first pass adds A and fills only A, because B is not in result yet. The
                    // second pass adds B and fills both A and B again. So each dto is filled at
                    // the latest in the pass that adds it.
                    var addFieldDtos = await AdditionalfieldHelper.ReadList(_Context, _ContextReadOnly, companyId, type, null, fkIds, _PackRtf);
                    if (addFieldDtos != null && addFieldDtos.Count > 0)
                    {
                        foreach (var additionalfieldValue in addFieldDtos)
                        {
                            // Find returns the first match, so when an id appears twice in fkIds,
                            // only the first of its dtos gets values.
                            var element = result.Find(q => q.FkId == additionalfieldValue.FkId);
                            if (element != null)
                            {
                                var field = element.Additionalfields.Find(q => q.DefinitionId == additionalfieldValue.DefId);
                                if (field != null)
                                {
                                    field.Id = additionalfieldValue.Id;
                                    field.StringValue = additionalfieldValue.StringValue;
                                    field.DateValue = additionalfieldValue.DateValue;
                                    field.LogicValue = additionalfieldValue.LogicValue;
                                    field.NumberValue = additionalfieldValue.NumberValue;
                                    // Same language choice as in the single-key handler.
                                    field.Description = CommonHelper.GetLanguageDescription(language, additionalfieldValue.DescriptionDE, additionalfieldValue.DescriptionIT, additionalfieldValue.DescriptionEN);
                                }
                            }
                        }
                    }
                }
            }
            // Keys without stored values still appear in the list, with definition data only.
            return result;
        }

        #endregion Private Methoden
    }
}
