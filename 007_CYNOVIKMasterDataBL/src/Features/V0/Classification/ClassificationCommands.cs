/*
 * MediatR request types for creating, replacing, patching and deleting classification values.
 * Single-item commands derive from ClassificationBase and expect a string response. Batch commands
 * expect a bool and wrap a list of items under one shared FkId and ClassificationFkType.
 */
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Classification;

/// <summary>
/// Because the base itself implements IRequest&lt;string&gt;, every derived single-item command
/// inherits that response type.
/// </summary>
public class ClassificationBase : IRequest<string>
{
    /// <summary>
    /// Id of a classification by classification setting
    /// </summary>
    public string ClassificationId { get; set; }
    
    /// <summary>
    /// Classification definition id 
    /// </summary>
    public string ClassificationDefinitionId { get; set; }

    /// <summary>
    /// Actual value
    /// </summary>
    public string Value { get; set; }
    
    
}

public class ClassificationPutCommand : ClassificationBase
{
    public string Id { get; set; }
    
}

public class ClassificationPatchCommand : ClassificationBase
{
    public string Id { get; set; }
    
}

public class ClassificationPostCommand : ClassificationBase
{
    public string FkId { get; set; }
    
}

public class ClassificationsPostCommand : IRequest<bool>
{
    public string FkId { get; set; }
    public ClassificationFkType Type { get; set; }
    /// <summary>
    /// Items here are plain ClassificationBase, so they carry no Id or FkId of their own.
    /// </summary>
    public List<ClassificationBase> Classifications { get; set; }
}
public class ClassificationsPutCommand : IRequest<bool>
{
    public string FkId { get; set; }
    public ClassificationFkType Type { get; set; }
    /// <summary>
    /// Each item also carries its own Id alongside the wrapper's shared FkId.
    /// </summary>
    public List<ClassificationPutCommand> Classifications { get; set; }
}
public class ClassificationsPatchCommand : IRequest<bool>
{
    public string FkId { get; set; }
    public ClassificationFkType Type { get; set; }
    public List<ClassificationPatchCommand> Classifications { get; set; }
}
public class ClassificationDeleteCommand : IRequest<bool>
{
    /// <summary>
    /// Deletion takes an Id and a Type but no FkId.
    /// </summary>
    public string Id { get; set; }
    
    public ClassificationFkType Type { get; set; }
}
