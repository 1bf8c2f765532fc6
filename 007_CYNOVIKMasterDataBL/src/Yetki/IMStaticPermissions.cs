namespace CYNOVIK.MasterData.BL.Yetki;

/// <summary>
/// Permission names used with CheckAuthorizationsAttribute, grouped by entity and action.
/// </summary>
public static class IMStaticPermissions
{
    public static class EntityPermissions
    {
        public static class ArticleAlternate
        {
            public const string POST = "ArticleAlternate.Post";
            public const string PATCH = "ArticleAlternate.Patch";
            public const string DELETE = "ArticleAlternate.Delete";
        }

        public static class ArticleBarcode
        {
            public const string LISTE = "ArticleBarcode.List";
        }
    }
}
