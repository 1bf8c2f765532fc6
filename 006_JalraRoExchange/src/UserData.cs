/*
 * Holds the sign-in settings read by EwsService; the two GetUserData factories build it for
 * password sign-in or application-token sign-in, and the private JSON constructor lets Json.NET
 * create it from serialized data.
 */
using Newtonsoft.Json;

namespace JalraRo.Exchange
{
    public class UserData : IUserData
    {
        public string     LoginAccount     { get; set; }
        public string     Password         { get; set; }
        public string     AutodiscoverUrl  { get; set; }
        public string     EmailAddress     { get; set; }
        public bool       IsImpersonation  { get; set; }
        public IOAuthApplicationCredentials OAuthApplicationCredentials { get; set; }

        /// <summary>
        /// Private, so other code can build instances only through the factories; the attribute
        /// still lets Json.NET use it.
        /// </summary>
        [JsonConstructor]
        private UserData() { }

        public static UserData GetUserData(
            string    loginAccount,
            string    password,
            string    emailAddress,
            string    autodiscoverUrl,
            bool      impersonate)
        {
            // A null or empty email falls back to the untrimmed login account, so impersonation
            // and autodiscovery still have an address.
            if (string.IsNullOrEmpty(emailAddress)) emailAddress = loginAccount;

            // loginAccount must not be null, because Trim is called on it; the password is stored
            // as given.
            UserData lData = new UserData
            {
                LoginAccount    = loginAccount.Trim (),
                Password        = password,
                EmailAddress    = emailAddress,
                IsImpersonation = impersonate
            };

            // A blank URL leaves AutodiscoverUrl null, which makes ConnectToServiceAsync run
            // autodiscovery.
            if (!string.IsNullOrWhiteSpace(autodiscoverUrl))
            {
                lData.AutodiscoverUrl = autodiscoverUrl;
            }

            return lData;
        }

        /// <summary>
        /// Token-based sign-in with an application id, tenant id and client secret; the
        /// application acts for the mailbox emailAddress, so impersonation is on. The connect
        /// code in EwsService reads only LoginAccount and Password, so these credentials are
        /// kept but not used there.
        /// </summary>
        public static UserData GetUserData(
            string    appId,
            string    tenantId,
            string    clientSecret,
            string    emailAddress,
            string    autodiscoverUrl)
        {
            // LoginAccount stays null here, so autodiscovery relies on EmailAddress alone.
            UserData lData = new UserData
            {
                OAuthApplicationCredentials = new OAuthApplicationCredentials
                {
                    AppId        = appId,
                    TenantId     = tenantId,
                    ClientSecret = clientSecret
                },
                EmailAddress    = emailAddress,
                IsImpersonation = true
            };

            // As with the password factory, a blank URL means autodiscovery will be used.
            if (!string.IsNullOrWhiteSpace(autodiscoverUrl))
            {
                lData.AutodiscoverUrl = autodiscoverUrl;
            }

            return lData;
        }
    }
}
