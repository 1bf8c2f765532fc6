namespace JalraRo.Api.Security;

public static class SecurityConstants
{
    public const string NAME = "name";
    public const string FIRMA_ID = "firmaId";
    public const string CODE = "code";
    public const string CODES = "codes";
    public const string USER_ID = "userId";
    public const string LANGUAGE = "language";

    public const string ACCESS_LEVEL = "accessLevel";
    public const string USER_GROUP = "userGroup";
    public const string USER_NAME = "userName";

    public const string LICENSE_ID = "licenseId";

    public const string META_DATA = "metaData";
}
