using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Article.ArticleBarcode
{
  /// <summary>
  /// Article Barcode POST Command - Creates an article barcode
  /// </summary>
  public class ArticleBarcodePostCommand : IRequest<string>
  {
    /// <summary>
    /// Article Id
    /// </summary>
    public string ArticleId { get; set; }
    
    /// <summary>
    /// Barcode value
    /// </summary>
    public string Barcode { get; set; }
    
    /// <summary>
    /// Position (optional)
    /// </summary>
    public int? Position { get; set; }
  }

  /// <summary>
  /// Article Barcode PATCH Command - Updates an existing article barcode
  /// </summary>
  public class ArticleBarcodePatchCommand : IRequest<string>
  {
    /// <summary>
    /// Barcode row id to update
    /// </summary>
    public string Id { get; set; }
    
    /// <summary>
    /// New barcode value
    /// </summary>
    public string Barcode { get; set; }
    
    /// <summary>
    /// New position (optional)
    /// </summary>
    public int? Position { get; set; }
  }

  /// <summary>
  /// Article Barcode DELETE Command - Deletes an article barcode
  /// </summary>
  public class ArticleBarcodeDeleteCommand : IRequest<bool>
  {
    /// <summary>
    /// Barcode row id to delete
    /// </summary>
    public string Id { get; set; }
  }
}
