/*
 * Text number kinds numbered from zero, so an unset value reads as Article.
 */
namespace CYNOVIK.MasterData.BL.Common.Enums;

public enum TextnumberType
{
    Article = 0,
    Offer = 1,
    Order = 2,
    Deliverynote = 3,
    Invoice = 4
}
