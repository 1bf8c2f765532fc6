/*
 * MediatR request types for adding, patching, replacing and deleting an article measurement unit;
 * the three write commands inherit one shared field set and return a string, while delete returns
 * a bool.
 */
using System;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V1.ArticleMeasurementUnit;

/// <summary>
/// Apart from MeasurementUnit, every field here is nullable, so a caller can leave it unset.
/// </summary>
public class ArticleMeasurementUnitBaseCommand
{
	public IdCode MeasurementUnit { get; set; }
	public MeasurementUnittype? Type { get; set; }
	public decimal? Conversation { get; set; }
	public double? NetWeight { get; set; }
	public decimal? Capacity { get; set; }
	public double? Length { get; set; }
	public double? Width { get; set; }
	public double? Height { get; set; }
}

public class ArticleMeasurementUnitPostCommand
	: ArticleMeasurementUnitBaseCommand, IRequest<string>
{
	/// <summary>
	/// Post names the owning article, while patch, put and delete name an existing record by Id.
	/// </summary>
	public string ArticleId { get; set; }
}

public class ArticleMeasurementUnitPatchCommand
	: ArticleMeasurementUnitBaseCommand, IRequest<string>
{
	public string Id { get; set; }
}

public class ArticleMeasurementUnitPutCommand
	: ArticleMeasurementUnitBaseCommand, IRequest<string>
{
	public string Id { get; set; }
}

public class ArticleMeasurementUnitDeleteCommand : IRequest<bool>
{
	public string Id { get; set; }
}
