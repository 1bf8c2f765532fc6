/*
 * Language id and description pair returned by LanguageQueryHandler.
 */
namespace CYNOVIK.System.BL.Features.Language;

public class LanguageDto
{
    public string Id { get; set; }

    public string Description { get; set; }
}
