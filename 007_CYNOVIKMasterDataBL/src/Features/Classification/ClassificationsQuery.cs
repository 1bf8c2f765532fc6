/*
 * Builds, for one record (FkId) of a given type, a list holding one entry for every active
 * definition of that type. Each entry is filled with the record's assigned value where one exists.
 * The definitions come from ClassificationDefinitionQueryHandler, which is built in place and
 * shares this handler's contexts and user service. Its sequence and code order carries into the
 * result. The record's values are then read with ClassificationHelper.ReadList and copied onto the
 * entries by definition id. Definitions without a value keep null value fields, so callers always
 * see every definition slot.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Classification;

public class ClassificationsQuery : IRequest<ClassificationsDto>
{
    public ClassificationFkType Type { get; set; }
    public string FkId { get; set; } = null!;
}

public class ClassificationsQueryHandler : IRequestHandler<ClassificationsQuery, ClassificationsDto>
{
    private readonly MasterDataContextReadOnly _Context;
    private readonly ViewContext _ViewContext;
    private readonly ICurrentUserResolverService _CurrentUserResolverService;

    public ClassificationsQueryHandler(MasterDataContextReadOnly context, ViewContext viewContext, ICurrentUserResolverService currentUserResolverService)
    {
        _Context = context;
        _ViewContext = viewContext;
        _CurrentUserResolverService = currentUserResolverService;
    }

    public async Task<ClassificationsDto> Handle(ClassificationsQuery request, CancellationToken cancellationToken)
    {
        var companyId = _CurrentUserResolverService.GetCompanyID();
        var language = _CurrentUserResolverService.GetUserLanguage();

        Guard.Against.Null(request.Type);
        Guard.Against.NullOrWhiteSpace(request.FkId);

        ClassificationsDto classificationsDto = new ClassificationsDto { FkId = request.FkId, Type = request.Type, Classifications = new List<Classification>() };
        // The handler is constructed directly rather than sent through MediatR, so it reuses the
        // same context instances within this request.
        ClassificationDefinitionQueryHandler classificationDefinitionQueryHandler = new ClassificationDefinitionQueryHandler(_Context, _ViewContext, _CurrentUserResolverService);
        var classificationDefinitionDtos = await classificationDefinitionQueryHandler.Handle(new ClassificationDefinitionQuery { Type = request.Type }, cancellationToken);
        // At this point each entry holds only definition data, and Id and the value fields are
        // still null.
        classificationsDto.Classifications = classificationDefinitionDtos.Select(q => new Classification
        {
            Type = request.Type,
            DefinitionId = q.Id,
            DefinitionCode = q.Code,
            DefinitionDescription = q.Description
        }).ToList();

        // With no definitions of this type, the value read is skipped and an empty Classifications
        // list is returned.
        if (classificationsDto.Classifications != null && classificationsDto.Classifications.Count > 0)
        {
            // The definition filter is null here, so values are limited only by company, type and
            // this single FkId.
            var classificationDtoList = await ClassificationHelper.ReadList(_Context, _ViewContext, firmaId: companyId, type: request.Type, null, new() { request.FkId }, language: language);
            if (classificationDtoList != null && classificationDtoList.Count > 0)
            {
                foreach (var classificationValue in classificationDtoList)
                {
                    // A value whose definition is not among the active definitions is dropped. If
                    // two values share a definition id, the one read later overwrites the earlier
                    // one.
                    var classification = classificationsDto.Classifications.FirstOrDefault(q => q.DefinitionId == classificationValue.DefinitionId);
                    if (classification != null)
                    {
                        classification.Id = classificationValue.Id;
                        classification.ClassificationId = classificationValue.ClassificationId;
                        classification.ClassificationCode = classificationValue.ClassificationCode;
                        classification.ClassificationDescription = classificationValue.ClassificationDescription;
                    }
                }
            }
        }

        return classificationsDto;
    }
}

/// <summary>
/// Holds the result for one record: the type and FkId as requested, and one entry per definition in
/// definition order.
/// </summary>
public class ClassificationsDto
{
    public ClassificationFkType Type { get; set; }
    public string FkId { get; set; } = null!;
    public List<Classification> Classifications { get; set; } = null!;
}

public class Classification
{
    public string? Id { get; set; }
    public string DefinitionId { get; set; } = null!;
    public string DefinitionCode { get; set; } = null!;
    public string DefinitionDescription { get; set; } = null!;
    public ClassificationFkType Type { get; set; }
    public string? ClassificationId { get; set; }
    public string? ClassificationCode { get; set; }
    public string? ClassificationDescription { get; set; }
}
